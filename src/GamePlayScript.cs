using UnityEngine;

public class GamePlayScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Written on every scene start, always with 1. LevelSelectionScript writes the same key.
		PlayerPrefs.SetInt ("ChartBoastPart", 1);
		
	}

	// Update is called once per frame
	void Update () {
		
	}
}
