using UnityEngine;
using System.Collections;

public class LiftDownIndicator : MonoBehaviour {
	
	public GameObject Indicator;
	
	/// <summary>
	/// Blinks the indicator six times, 0.5 s shown and 0.5 s hidden, and leaves it hidden.
	/// </summary>
	public void showBlinking()
	{
		StartCoroutine (Blink ());
	}
	
	IEnumerator Blink()
	{
		for (int i = 0; i < 6; i++)
		{
			Indicator.SetActive (true);
			yield return new WaitForSeconds(0.5f);
			Indicator.SetActive (false);
			yield return new WaitForSeconds(0.5f);
		}
	}
}
