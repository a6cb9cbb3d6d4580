/*
 * Shows an instruction screen that closes after eight seconds or when OK is pressed, revealing the
 * timer objects as it hides itself.
 */
using UnityEngine;
using System.Collections;

public class CraneInstructionScript : MonoBehaviour {
    public GameObject Obj;
    public GameObject ObjText;

    public GameObject TimerObj;
    public GameObject TimerCount;

	// Use this for initialization
	void Start () {
        StartCoroutine(ShowScreen());
	}

    /// <summary>
    /// Deactivating this GameObject stops its coroutines, so after an early OK click this wait
    /// never resumes.
    /// </summary>
    IEnumerator ShowScreen()
    {
        yield return new WaitForSeconds(8f);
        TimerObj.SetActive(true);
        TimerCount.SetActive(true);
        gameObject.SetActive(false);
    }

	
	// Update is called once per frame
	void Update () {
	}

    public void OK_Click()
    {
        TimerObj.SetActive(true);
        TimerCount.SetActive(true);
        gameObject.SetActive(false);
    }
}
