using UnityEngine;

public class ForkLift_ModeScript : MonoBehaviour {
    public GameObject Race;
    public GameObject Brake;
    public GameObject HB;
    public GameObject Left;
    public GameObject Right;

    public bool FL_Mode_Check = false;

    /// <summary>
    /// Toggles forklift mode: turning it on hides the drive controls, turning it off shows them again.
    /// </summary>
    public void FL_Mode()
    {
        FL_Mode_Check = !FL_Mode_Check;
        Race.SetActive(!FL_Mode_Check);
        Brake.SetActive(!FL_Mode_Check);
        HB.SetActive(!FL_Mode_Check);
        Left.SetActive(!FL_Mode_Check);
        Right.SetActive(!FL_Mode_Check);
    }
}
