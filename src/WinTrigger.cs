using UnityEngine;

public class WinTrigger : MonoBehaviour {
	/// <summary>
	/// Ensures the win is reported only once, even if several colliders enter.
	/// </summary>
	private bool triggered = false;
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
		if(!triggered)
		{
			triggered = true;
			
			GameMainLogic logic = FindObjectOfType(typeof(GameMainLogic)) as GameMainLogic;
			
			logic.OnPlayerWin();
		}
	}
	
}
