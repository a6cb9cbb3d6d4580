using UnityEngine;

/// <summary>
/// Button callbacks for driving, steering, camera and ToggleSF. MC and Trailer are inspector
/// references.
/// </summary>
public class GamePlayButtonScript : MonoBehaviour {
	
	public GameObject MC;
	public GameObject Trailer;
	
	
	public void LeftDown()
	{
		
	}
	
	public void LeftUp()
	{
		
	}
	
	public void RightDown()
	{
		
	}
	
	public void RightUp()
	{
		
	}
	
	public void RaceDown()
	{
		
	}
	
	public void RaceUp()
	{
		
	}
	
	public void BrakeDown()
	{
		
	}
	
	public void BrakeUp()
	{
		
		
	}
	
	public void ToggleSF()
	{
		
	}
	
	public void CamButton()
	{
		
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
