using UnityEngine;

[System.Serializable]
public class CamaraXfollow : MonoBehaviour {

	public Transform player;
	
	// Update is called once per frame
	public void Update () {
		// The camera tracks the player on x only, 0.5 units ahead.
		Vector3 pos = transform.position;
		pos.x = player.position.x+0.5f;
		transform.position = pos;
	}
}
