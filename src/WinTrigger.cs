using UnityEngine;

public class WinTrigger : MonoBehaviour {
	/// <summary>
	/// Ensures the win is reported only once, even if several colliders enter.
	/// </summary>
	private bool trigged = false;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(!trigged)
		{
			trigged = true;
			
			GameMainLogic logic = FindObjectOfType(typeof(GameMainLogic)) as GameMainLogic;
			
			logic.OnPlayerWin();
		}
	}
	
}
