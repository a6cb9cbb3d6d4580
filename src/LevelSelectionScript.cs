/*
 * Drives the level selection menu. Start reads the saved unlock keys to disable locked level
 * buttons and, after one second, starts sliding the Worlds panel in. Update then animates the
 * panel and the background fade from flags that the click handlers set. Clicking a world opens its
 * level list, raises the panel and disables the other buttons, and a second click reverses all of
 * that, while each level button shows a loading screen and loads its scene.
 */
using UnityEngine;
using System.Collections;

public class LevelSelectionScript : MonoBehaviour {
	
	public GameObject Worlds;
	
	public GameObject Amazon;
	public GameObject Alps;
	public GameObject CS1;
	public GameObject CS2;
	
	public GameObject LevelsBG;
	public GameObject AmazonLevels;
	public GameObject AlpsLevels;
	public UnityEngine.UI.Image LevelsBgAlpha;
	
	/// <summary>
	/// Read every frame by Update; Update clears each one itself when its target position is
	/// reached.
	/// </summary>
	public bool moveWorldsBool;
	public bool moveWorld_UP;
	public bool moveWorld_DOWN;
	
	public bool LevelsBgAlphaBool;
	public bool AmazonClick;
	public bool AlpsClick;
	
	public float tempVar;

	public GameObject ClickSound;
	public GameObject ClickSound2;
	
	public GameObject LoadingScreen;
	
	public GameObject Amazon_Attach_UI;
	public GameObject Amazon_ForkLift_UI;
	public GameObject Amazon_Crane_UI;
	public GameObject Amazon_Trailer_UI;
	
	public GameObject Alps_Attach_UI;
	public GameObject Alps_Forklift_UI;
	public GameObject Alps_Crane_UI;
	public GameObject Alps_Trailer_UI;
	
	
	
	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt ("ChartBoastPart", 1);
		
		StartCoroutine (MoveWorlds ());
		tempVar = 0;
		LevelLockCheck ();
		
	}
	
	void LevelLockCheck()
	{
		// GetInt returns 0 for a key that was never set, so levels 2 to 4 of each world stay
		// disabled until LevelCompleteScript stores 1 for them. The first level of each world is
		// never disabled here.
		if (PlayerPrefs.GetInt ("Amazon2") == 0)
		{
			Amazon_ForkLift_UI.GetComponent<UnityEngine.UI.Button>().interactable = false;
		}
		
		if (PlayerPrefs.GetInt ("Amazon3") == 0)
		{
			Amazon_Crane_UI.GetComponent<UnityEngine.UI.Button>().interactable = false;
		}
		
		if (PlayerPrefs.GetInt ("Amazon4") == 0)
		{
			Amazon_Trailer_UI.GetComponent<UnityEngine.UI.Button>().interactable = false;
		}
		
		//Alps
		if (PlayerPrefs.GetInt ("Alps2") == 0)
		{
			Alps_Forklift_UI.GetComponent<UnityEngine.UI.Button>().interactable = false;
		}
		
		if (PlayerPrefs.GetInt ("Alps3") == 0)
		{
			Alps_Crane_UI.GetComponent<UnityEngine.UI.Button>().interactable = false;
		}
		
		if (PlayerPrefs.GetInt ("Alps4") == 0)
		{
			Alps_Trailer_UI.GetComponent<UnityEngine.UI.Button>().interactable = false;
		}
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			Application.LoadLevel ("MainMenuScene");
		}

		// Runs every frame, fading toward alpha 1 while a level list is open and toward 0
		// otherwise, over 0.5 s.
		if (LevelsBgAlphaBool)
		{
			LevelsBgAlpha.CrossFadeAlpha (1, 0.5f, false);
		}
		else
		{
			LevelsBgAlpha.CrossFadeAlpha (0, 0.5f, false);
		}

		if (moveWorldsBool)
		{
			// Steps x by 10 per frame and stops only on exactly 0, so x must start at a negative
			// multiple of 10. For example, -300 arrives after 30 frames.
			if (Worlds.GetComponent<RectTransform>().localPosition.x != 0)
			{
				Worlds.GetComponent<RectTransform>().anchoredPosition3D = new Vector3 (Worlds.GetComponent<RectTransform>().localPosition.x + 10, 0, 0);
			}
			else if (Worlds.GetComponent<RectTransform>().localPosition.x == 0)
			{
				moveWorldsBool = false;
			}
		}
		
		if (moveWorld_UP)
		{
			// Same exact-match rule: y moves up by 5 per frame to exactly 100, so it must start on
			// a multiple of 5 below 100. For example, 0 reaches 100 in 20 frames.
			if (Worlds.GetComponent<RectTransform>().localPosition.y != 100)
			{
				Worlds.GetComponent<RectTransform>().anchoredPosition3D = new Vector3 (Worlds.GetComponent<RectTransform>().localPosition.x, Worlds.GetComponent<RectTransform>().localPosition.y + 5, Worlds.GetComponent<RectTransform>().localPosition.z);
			}
			else if (Worlds.GetComponent<RectTransform>().localPosition.y == 100)
			{
				moveWorld_UP = false;
			}
		}
		
		if (moveWorld_DOWN)
		{
			// Reverse of the upward slide, stepping y down by 5 until it is exactly 0.
			if (Worlds.GetComponent<RectTransform>().localPosition.y != 0)
			{
				Worlds.GetComponent<RectTransform>().anchoredPosition3D = new Vector3 (Worlds.GetComponent<RectTransform>().localPosition.x, Worlds.GetComponent<RectTransform>().localPosition.y - 5, Worlds.GetComponent<RectTransform>().localPosition.z);
			}
			else if (Worlds.GetComponent<RectTransform>().localPosition.y == 0)
			{
				moveWorld_DOWN = false;
			}
		}
	}
	
	IEnumerator MoveWorlds()
	{
		// Uses scaled time, so it does not finish while Time.timeScale is 0.
		yield return new WaitForSeconds(1);
		moveWorldsBool = true;
	}
	
	public void Amazon_OnClick()
	{
		// The first click opens this world: it shows its levels, starts the upward slide, cancels
		// any downward one and disables the other world and the CS1 and CS2 buttons. The next
		// click undoes each step, and clearing the opposite slide flag keeps both slides from
		// running at once.
		if (!AmazonClick)
		{
			ClickSound2.audio.Play ();
			AmazonLevels.SetActive (true);
			LevelsBgAlphaBool = true;
			moveWorld_UP = true;
			moveWorld_DOWN = false;
			AmazonClick = true;
			Alps.GetComponent<UnityEngine.UI.Button>().interactable = false;
			CS1.GetComponent<UnityEngine.UI.Button>().interactable = false;
			CS2.GetComponent<UnityEngine.UI.Button>().interactable = false;
		}
		else if (AmazonClick)
		{
			ClickSound2.audio.Play ();
			AmazonLevels.SetActive (false);
			LevelsBgAlphaBool = false;
			moveWorld_DOWN = true;
			moveWorld_UP = false;
			AmazonClick = false;
			Alps.GetComponent<UnityEngine.UI.Button>().interactable = true;
			CS1.GetComponent<UnityEngine.UI.Button>().interactable = true;
			CS2.GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
	}
	
	public void Alps_OnClick()
	{
		// Mirror of Amazon_OnClick for the Alps world, disabling the Amazon button instead.
		if (!AlpsClick)
		{
			ClickSound2.audio.Play ();
			AlpsLevels.SetActive (true);
			LevelsBgAlphaBool = true;
			moveWorld_UP = true;
			moveWorld_DOWN = false;
			AlpsClick = true;
			Amazon.GetComponent<UnityEngine.UI.Button>().interactable = false;
			CS1.GetComponent<UnityEngine.UI.Button>().interactable = false;
			CS2.GetComponent<UnityEngine.UI.Button>().interactable = false;
		}
		else if (AlpsClick)
		{
			ClickSound2.audio.Play ();
			AlpsLevels.SetActive (false);
			LevelsBgAlphaBool = false;
			moveWorld_DOWN = true;
			moveWorld_UP = false;
			AlpsClick = false;
			Amazon.GetComponent<UnityEngine.UI.Button>().interactable = true;
			CS1.GetComponent<UnityEngine.UI.Button>().interactable = true;
			CS2.GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
	}
	
	
	public void Amazon_Attach()
	{
		// Activates the click sound object and the loading screen before starting the load; the
		// seven handlers below follow the same steps with their own scene.
		ClickSound.SetActive (true);
		
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("AmazonAttach");
	}
	
	public void Amazon_ForkLift()
	{
		ClickSound.SetActive (true);
		
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("AmazonForklift");
	}
	
	public void Amazon_Crane()
	{
		ClickSound.SetActive (true);
		
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("AmazonCrane");
	}
	
	public void Amazon_Trailer()
	{
		ClickSound.SetActive (true);
		
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("AmazonLogTrailer");
	}
	
	public void Alps_Attach()
	{
		ClickSound.SetActive (true);
		
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("AlpsAttach");
	}
	
	public void Alps_ForkLift()
	{
		ClickSound.SetActive (true);
		
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("AlpsForklift");
	}
	
	public void Alps_Crane()
	{
		ClickSound.SetActive (true);
		
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("AlpsCrane");
	}
	
	public void Alps_Trailer()
	{
		ClickSound.SetActive (true);
		
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("AlpsLogTrailer");
	}

	public void Back_Click()
	{
		ClickSound2.audio.Play ();
		// The 0.5 s delay lets the click sound start before the scene changes; it runs on scaled
		// time.
		StartCoroutine (DelayBack ());
	}
	IEnumerator DelayBack()
	{
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel ("MainMenuScene");
	}
}
