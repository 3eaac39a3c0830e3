/*
 * Handles a player object in a Unity scene. Number keys store a brake level in PlayerPrefs,
 * trigger callbacks handle enemy hits and the level end, and collision callbacks track ground
 * contact and push the body rightwards on inclined platforms. An enemy hit while
 * ProgresBar.shildready is false sets the shared dead flag, greys the materials and plays the
 * death and then the retry animation. Main fills the audio fields from the object's AudioSource
 * components in component order.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Movement : MonoBehaviour
{
	
	public GameObject shild;
	public bool isgrounded;
	public float mainspeed = 3;
	public float speed = 3f;
	public float animspeed = 1f;
	public GameObject disc;
	public GameObject lighty;
	public int jumpforce = 4;
	public Material box1;
	public Material box2;
	public Material box3;
	public Material box4;
	public Material box5;
	public Material box6;
	public Material box7;
	public Material box77;
	public Texture2D box7tex;
	public Texture2D box7tex2;
	
	
	public bool nitro;
	public bool alternativecontrl;
	
	public GUITexture retry;
	public GUITexture jumpGUI;
	public GUITexture brakesgui;
	
	/// <summary>
	/// Static, so one value is shared by every Movement instance and by any code reading
	/// Movement.dead.
	/// </summary>
	[System.NonSerialized]
	public static bool dead;
	
	public AudioSource[] sounds;
	public AudioSource shilddisable;
	public AudioSource jumpsound;
	public AudioSource disablesound;
	
	public bool breaks;
	public bool alredyin;
	public bool stuffdone;
	public bool AdLaunch;
	public int timesdead;
	public Vector2 fp;
	public Vector2 lp;
	
	public bool braking;
	
	public IEnumerator Start() 
	{
		yield return new WaitForSeconds(1f);
	}
	
	
	public void Update()
	{
        // Each key writes its number as the float BrakeLvl on every frame it is held; with several
        // held, the later check wins, so 0 overrides 1 to 4.
        if (Input.GetKey("1"))
            PlayerPrefs.SetFloat("BrakeLvl", 1);
        if (Input.GetKey("2"))
            PlayerPrefs.SetFloat("BrakeLvl", 2);
        if (Input.GetKey("3"))
            PlayerPrefs.SetFloat("BrakeLvl", 3);
        if (Input.GetKey("4"))
            PlayerPrefs.SetFloat("BrakeLvl", 4);
        if (Input.GetKey("0"))
            PlayerPrefs.SetFloat("BrakeLvl", 0);
    }
	
	public IEnumerator OnTriggerEnter (Collider col)
	{
		if ( col.gameObject.tag == "Enemy")
		{

            Debug.Log(ProgresBar.shildready);

            // alredyin is set while the overlap lasts and cleared on exit, so only the first enemy
            // entry is handled.
            if (dead == false && alredyin == false)
            {
                // This sound plays on every counted hit, whether or not the shield absorbs it.
                shilddisable.Play();

                if (ProgresBar.shildready == false)
                {
                    // Sets horizontal velocity to speed (3 by default) and keeps y and z.
                    Vector3 velocity = rigidbody.velocity;
                    velocity.x = speed;
                    rigidbody.velocity = velocity;
                    dead = true;
                    disc.animation.Play("Dead");
                    // These are the assigned Material assets, so every renderer sharing them turns
                    // grey too.
                    box1.color = Color.gray;
                    box2.color = Color.gray;
                    box3.color = Color.gray;
                    box4.color = Color.gray;
                    box5.color = Color.gray;
                    box6.color = new Color(0.3f, 0.3f, 0.3f, 1f);
                    box7.mainTexture = box7tex2;
                    box77.color = Color.grey;
                    nitro = false;
                    rigidbody.AddForce(Vector3.right * 50);

                    // OnTriggerEnter runs as a coroutine here, so retry appears 0.7 seconds after
                    // the crash.
                    yield return new WaitForSeconds(0.7f);

                    retry.animation.Play();
                    Debug.Log("Boom");
                }
			
			}
		}
        if (col.gameObject.tag == "End")

        {
            // Ending the level sets dead with no grey-out and shows retry at once.
            dead = true;
            retry.animation.Play();
        }
    }

	public void OnTriggerStay (Collider col)
	{
		if ( col.gameObject.tag == "Enemy")
			alredyin =true;
	}
	public void OnTriggerExit (Collider col)
	{
		if ( col.gameObject.tag == "Enemy")
			alredyin = false;
	}
	
	public void OnCollisionStay(Collision coll)
	{
		if (coll.gameObject.tag == "inclinedplatform")
		{
			rigidbody.velocity = new Vector3(rigidbody.velocity.x, rigidbody.velocity.y, rigidbody.velocity.z);
			// Entering an incline adds a one-off push of 100, and each physics step in contact
			// adds 50.
			rigidbody.AddForce(Vector3.right * 50);
		}
	}
	
	public void OnCollisionEnter(Collision coll)
	{
		if (coll.gameObject.tag == "Ground")
		{
			isgrounded = true;
			Debug.Log("Ground");
			if (dead == false)
				disc.animation.Play ("DiscRotate");
		}
		if (coll.gameObject.tag == "inclinedplatform")
		{
			rigidbody.velocity = new Vector3(rigidbody.velocity.x, rigidbody.velocity.y, rigidbody.velocity.z);
			rigidbody.AddForce(Vector3.right * 100);
		}
	}
	public void OnCollisionExit(Collision coll)
	{
		if (coll.gameObject.tag == "Ground")
		{
			isgrounded = false;
			Debug.Log("!Ground");
		}
	}

    public void Main()
    {
        // Needs at least three AudioSources, mapped by index 0 to jump, 1 to disable and 2 to
        // shield-disable; fewer throws IndexOutOfRangeException.
        sounds = GetComponents<AudioSource>();
        jumpsound = sounds[0];
        disablesound = sounds[1];
        shilddisable = sounds[2];
    }
}
