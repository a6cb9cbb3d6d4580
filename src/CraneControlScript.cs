/*
 * Drives a crane model from on-screen buttons and switches the screen between crane controls and
 * driving controls. Each motion has a press method that sets a flag and plays the beep, and a
 * release method that clears the flag and stops the beep. Update reads the flags every frame and
 * nudges the crane transforms, so a motion lasts as long as its flag stays set. The flags are
 * independent, so several motions can run in the same frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class CraneControlScript : MonoBehaviour {	
	public GameObject Left;
	public GameObject Right;
	public GameObject Race;
	public GameObject Break;
    public GameObject Crane;
    public GameObject CraneBase;
    public GameObject CraneBeam;
    public GameObject CraneVertical;
    public GameObject In_UI;
    public GameObject Out_UI;
    public GameObject RL_UI;
    public GameObject RR_UI;
    public GameObject Up_UI;
    public GameObject Down_UI;
    public GameObject Circle;
    public GameObject Rectangle;

    /// <summary>
    /// Motion flags: the _1 methods set them, the _2 methods clear them, and Update reads them
    /// every frame.
    /// </summary>
    public bool RotateLeftBool = false;
    public bool RotateRightBool = false;
    public bool In_Bool = false;
    public bool Out_Bool = false;
    public bool Up_Bool = false;
    public bool Down_Bool = false;

    public GameObject CraneMode;
    /// <summary>
    /// False means the driving controls are showing and true means the crane controls are;
    /// CraneModeSwitch flips it.
    /// </summary>
    public bool CraneModeBool = false;

    public bool SideCamBool = false;
    public GameObject MC;
    public GameObject SideCam;
    public GameObject Beep;
	
	void Start () 
	{
	}
	void Update()
	{
            // Steps are a fixed amount per frame and are not scaled by Time.deltaTime. At 60
            // frames per second a held rotate turns the base 30 degrees a second.
            if(RotateLeftBool == true)
            {
                // Only the Y angle changes. If left and right are both held, the two half-degree
                // steps cancel in the same frame.
                CraneBase.transform.localEulerAngles = new Vector3(CraneBase.transform.localEulerAngles.x, CraneBase.transform.localEulerAngles.y - 0.5f, CraneBase.transform.localEulerAngles.z);
            }	
            if(RotateRightBool == true)
            {
                CraneBase.transform.localEulerAngles = new Vector3(CraneBase.transform.localEulerAngles.x, CraneBase.transform.localEulerAngles.y + 0.5f, CraneBase.transform.localEulerAngles.z);                
            }
            if(In_Bool == true)
            {
                // Retracting stops once x is 0.15 or below. Each step also lowers y by 0.00125, a
                // twentieth of the x step, so the beam slides along a slight slope.
                if(CraneBeam.transform.localPosition.x > 0.15f)
                {
                    CraneBeam.transform.localPosition = new Vector3(CraneBeam.transform.localPosition.x - 0.025f, CraneBeam.transform.localPosition.y - 0.00125f, CraneBeam.transform.localPosition.z);
                }

            }
            if(Out_Bool == true)
            {
                // The <= test runs before the add, so the beam can end one step past the limit:
                // from x = 1.8 it moves to 1.825 and then stops.
                if(CraneBeam.transform.localPosition.x <= 1.8f)
                {
                    CraneBeam.transform.localPosition = new Vector3(CraneBeam.transform.localPosition.x + 0.025f, CraneBeam.transform.localPosition.y + 0.00125f, CraneBeam.transform.localPosition.z);
                }

            }
            if(Up_Bool == true)
            {
                if(CraneVertical.transform.localEulerAngles.z < 10f)
                {
                    CraneVertical.transform.localEulerAngles = new Vector3(CraneVertical.transform.localEulerAngles.x, CraneVertical.transform.localEulerAngles.y, CraneVertical.transform.localEulerAngles.z + 0.075f);
                }
            }
            if(Down_Bool == true)
            {
                // Lowering stops at 0.5 or below, which keeps z from wrapping to values near 360.
                // The Up check would treat such values as already past its 10-degree limit.
                if(CraneVertical.transform.localEulerAngles.z > 0.5f)
                {
                    CraneVertical.transform.localEulerAngles = new Vector3(CraneVertical.transform.localEulerAngles.x, CraneVertical.transform.localEulerAngles.y, CraneVertical.transform.localEulerAngles.z - 0.075f);
                }
            }
	}
    /// <summary>
    /// The flag stays set from this call until the matching _2 call arrives.
    /// </summary>
    public void In_1()
    {
        In_Bool = true;
        Beep.audio.Play();
    }
    public void Out_1()
    {
        Out_Bool = true;
        Beep.audio.Play();
    }    
    public void In_2()
    {
        Beep.audio.Stop();
        In_Bool = false;
    }
    public void Out_2()
    {
        Beep.audio.Stop();
        Out_Bool = false;
    }
	
	public void RL_1()
	{
        Beep.audio.Play();
        RotateLeftBool = true;
	}
	
	public void RR_1()
	{
        Beep.audio.Play();
        RotateRightBool = true;
	}
	
	public void RL_2()
	{
        Beep.audio.Stop();
        RotateLeftBool = false;
	}

	public void RR_2()
	{
        Beep.audio.Stop();
        RotateRightBool = false;
	}

    public void Up_1()
    {
        Beep.audio.Play();
        Up_Bool = true;
    }
    public void Up_2()
    {
        Beep.audio.Stop();
        Up_Bool = false;
    }

    public void Down_1()
    {
        Beep.audio.Play();
        Down_Bool = true;
    }
    public void Down_2()
    {
        Beep.audio.Stop();
        Down_Bool = false;
    }

    /// <summary>
    /// Shows one control set and hides the other, then flips CraneModeBool. The motion flags are
    /// left as they are.
    /// </summary>
    public void CraneModeSwitch()
    {
        if (CraneModeBool == false)
        {
            In_UI.SetActive(true);
            Out_UI.SetActive(true);
            Up_UI.SetActive(true);
            Down_UI.SetActive(true);
            RL_UI.SetActive(true);
            RR_UI.SetActive(true);
            Circle.SetActive(true);
            Rectangle.SetActive(true);

            Race.SetActive(false);
            Break.SetActive(false);
            Left.SetActive(false);
            Right.SetActive(false);

            CraneModeBool = true;
        }
        else if (CraneModeBool == true)
        {
            In_UI.SetActive(false);
            Out_UI.SetActive(false);
            Up_UI.SetActive(false);
            Down_UI.SetActive(false);
            RL_UI.SetActive(false);
            RR_UI.SetActive(false);
            Circle.SetActive(false);
            Rectangle.SetActive(false);

            Race.SetActive(true);
            Break.SetActive(true);
            Left.SetActive(true);
            Right.SetActive(true);

            CraneModeBool = false;
        }
    }

    /// <summary>
    /// Keeps SideCamBool matching SideCam's active state; MC is not touched here.
    /// </summary>
    public void CamButton()
    {
        if(SideCamBool == false)
        {
            SideCamBool = true;
            SideCam.SetActive(true);
        }
        else if(SideCamBool == true)
        {
            SideCamBool = false;
            SideCam.SetActive(false);
        }
    }
}
