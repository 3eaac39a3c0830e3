using UnityEngine;

/// <summary>
/// This behaviour is empty, so attaching it has no effect.
/// </summary>
public class PlayDiskAnim : MonoBehaviour {
	
	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	
	}
}
