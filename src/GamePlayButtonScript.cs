/*
 * Handlers for the on-screen driving buttons. The Race and Brake Down handlers raise a flag and
 * their Up handlers lower it, so each flag stays true only while its button is held; the steering,
 * toggle and camera handlers do nothing.
 */
using UnityEngine;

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
		trailer.Race = true;
	}
	
	public void RaceUp()
	{
		trailer.Race = false;
	}
	
	public void BrakeDown()
	{
		trailer.Brake = true;
	}
	
	public void BrakeUp()
	{
		trailer.Brake = false;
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
