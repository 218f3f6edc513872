using UnityEngine;

public class TemplateManager : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// Hides the template holder on start, so its children stay inactive in the scene.
		gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
