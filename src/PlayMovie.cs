using UnityEngine;

[System.Serializable]
public class PlayMovie : MonoBehaviour {

	// Use this for initialization
	public void Start () {
		// Loads "showlogo" as soon as this scene starts.
		Application.LoadLevel("showlogo");
	}
	
}
