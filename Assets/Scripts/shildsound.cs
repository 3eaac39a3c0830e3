using UnityEngine;


public class shildsound : MonoBehaviour
{


		public AudioClip diskshild;
		public GameObject player;

	// Use this for initialization
	public void Start ()
		{

		}

		// Update is called once per frame
		public void Update ()
		{
				// The position is copied every frame so this trigger follows the player.
				transform.position = player.transform.position;
		}

		public void OnTriggerEnter (Collider col)
		{
				if (col.gameObject.tag == "Enemy")
						Debug.Log ("coll");
		}
}
