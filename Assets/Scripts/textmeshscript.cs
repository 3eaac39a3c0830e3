using UnityEngine;


public class textmeshscript : MonoBehaviour {


	// Use this for initialization
	public void Start () {
	
		// Shows the loaded scene's build index over 20, so scene 3 reads "3/20".
		GetComponent<TextMesh> ().text = "" + Application.loadedLevel + "/20";
	}
	
	// Update is called once per frame
	public void Update () {
	
	}
}
