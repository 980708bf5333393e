using UnityEngine;

public class LvlSelectionBack : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			// Scene name must match a scene in the build settings.
			Application.LoadLevel("aMainMenu");
		}
	}
}
