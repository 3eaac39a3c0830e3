/// <summary>
/// Handles the player's enemy, end and ground contacts the same way Movement does, but without the
/// level-based nitro set-up, and keeps its own static dead flag, separate from Movement.dead. An
/// Enemy entry with no ready shield in ProgresBar kills the player, greys the shared materials and
/// shows retry after 0.7 s. Inclined platforms push the body right, and Update stores a brake level
/// from the number keys.
/// </summary>
[System.Serializable]
public class h : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject shild;
    public bool isgrounded;
    public float mainspeed = 3;
    public float speed = 3;
    public float animspeed = 1;
    public UnityEngine.GameObject disc;
    public UnityEngine.GameObject lighty;
    public int jumpforce = 4;
    public UnityEngine.Material box1;
    public UnityEngine.Material box2;
    public UnityEngine.Material box3;
    public UnityEngine.Material box4;
    public UnityEngine.Material box5;
    public UnityEngine.Material box6;
    public UnityEngine.Material box7;
    public UnityEngine.Material box77;
    public UnityEngine.Texture2D box7tex;
    public UnityEngine.Texture2D box7tex2;
    public bool nitro;
    public UnityEngine.GUITexture retry;
    public UnityEngine.GUITexture jumpGUI;
    /// <summary>
    /// Static, so it is shared by all h instances; Start clears it, and the Enemy and End triggers
    /// set it.
    /// </summary>
    [System.NonSerializedAttribute]
    public static bool dead;
    public UnityEngine.AudioSource[] sounds;
    public UnityEngine.AudioSource shilddisable;
    public UnityEngine.AudioSource jumpsound;
    public UnityEngine.AudioSource disablesound;
    public bool breaks;
    public bool alredyin;
    public bool stuffdone;

    /// <summary>
    /// Runs as a coroutine. The colours are restored on the first frame because the death path
    /// greys these material objects, and stuffdone is cleared 1.1 s later.
    /// </summary>
    public System.Collections.IEnumerator Start()
    {
        dead = false;
        box1.color = UnityEngine.Color.cyan;
        box2.color = UnityEngine.Color.yellow;
        box3.color = UnityEngine.Color.green;
        box4.color = new UnityEngine.Color(1, 0, 0.4f);
        box5.color = UnityEngine.Color.red;
        box6.color = UnityEngine.Color.white;
        box7.mainTexture = box7tex;
        box77.color = new UnityEngine.Color(1, 0.7f, 0);
        yield return new UnityEngine.WaitForSeconds(1.1f);
        stuffdone = false;
    }

    public void Update()
    {
        // The checks run in order, so when several digits are held the later one wins, and 0 beats
        // all the others.
        if (UnityEngine.Input.GetKey("1"))
            UnityEngine.PlayerPrefs.SetFloat("BrakeLvl", 1);
        if (UnityEngine.Input.GetKey("2"))
            UnityEngine.PlayerPrefs.SetFloat("BrakeLvl", 2);
        if (UnityEngine.Input.GetKey("3"))
            UnityEngine.PlayerPrefs.SetFloat("BrakeLvl", 3);
        if (UnityEngine.Input.GetKey("4"))
            UnityEngine.PlayerPrefs.SetFloat("BrakeLvl", 4);
        if (UnityEngine.Input.GetKey("0"))
            UnityEngine.PlayerPrefs.SetFloat("BrakeLvl", 0);
    }

    public System.Collections.IEnumerator OnTriggerEnter(UnityEngine.Collider col)
    {
        if (col.gameObject.tag == "Enemy")
        {
            UnityEngine.Debug.Log(ProgresBar.shildready);

            // alredyin comes from OnTriggerStay, which runs only after Enter, so the first contact
            // passes and overlaps with further enemies are skipped.
            if (!dead&&!alredyin)
            {
               
                shilddisable.Play();
                
                // Reads the shield state ProgresBar last set in OnGUI; a ready shield means only
                // the sound plays.
                if(!ProgresBar.shildready)
                {
                rigidbody.velocity = new UnityEngine.Vector3(speed, rigidbody.velocity.y, rigidbody.velocity.z);
                dead = true;
                disc.animation.Play("Dead");

                box1.color = UnityEngine.Color.gray;
                box2.color = UnityEngine.Color.gray;
                box3.color = UnityEngine.Color.gray;
                box4.color = UnityEngine.Color.gray;
                box5.color = UnityEngine.Color.gray;
                box6.color = new UnityEngine.Color(0.3f, 0.3f, 0.3f, 1);
                box7.mainTexture = box7tex2;
                box77.color = UnityEngine.Color.grey;
                nitro = false;
                rigidbody.AddForce(UnityEngine.Vector3.right * 50);
                // The coroutine pauses here, so retry appears 0.7 s after death while physics
                // keeps moving the body.
                yield return new UnityEngine.WaitForSeconds(0.7f);
                retry.animation.Play();
                UnityEngine.Debug.Log("Boom");
                }
            }
        }

        // Not gated by dead: reaching End always sets it and plays retry.
        if (col.gameObject.tag == "End")
        {
            dead = true;
            retry.animation.Play();
        }
    }

    public void OnTriggerStay(UnityEngine.Collider col)
    {
        if (col.gameObject.tag == "Enemy")
            alredyin = true;
    }

    public void OnTriggerExit(UnityEngine.Collider col)
    {
        if (col.gameObject.tag == "Enemy")
            alredyin = false;
    }

    public void OnCollisionStay(UnityEngine.Collision coll)
    {
        // While the body touches an inclined platform, each physics step adds a force of 50 to the
        // right; first contact adds 100.
        if (coll.gameObject.tag == "inclinedplatform")
        {
            rigidbody.velocity = new UnityEngine.Vector3(rigidbody.velocity.x, rigidbody.velocity.y, rigidbody.velocity.z);
            rigidbody.AddForce(UnityEngine.Vector3.right * 50);
        }
    }

    public void OnCollisionEnter(UnityEngine.Collision coll)
    {
        if (coll.gameObject.tag == "Ground")
        {
            isgrounded = true;
            UnityEngine.Debug.Log("Ground");

            if (!dead)
                disc.animation.Play("DiscRotate");
        }

        if (coll.gameObject.tag == "inclinedplatform")
        {
            rigidbody.velocity = new UnityEngine.Vector3(rigidbody.velocity.x, rigidbody.velocity.y, rigidbody.velocity.z);
            rigidbody.AddForce(UnityEngine.Vector3.right * 100);
        }
    }

    public void OnCollisionExit(UnityEngine.Collision coll)
    {
        // The flag tracks the latest Ground enter or exit, so leaving one Ground piece clears it
        // even while touching another.
        if (coll.gameObject.tag == "Ground")
        {
            isgrounded = false;
            UnityEngine.Debug.Log("!Ground");
        }
    }

    /// <summary>
    /// Assigns the sounds by component order on this object: jump, then disable, then shield sound;
    /// fewer than three AudioSources make the indexing throw.
    /// </summary>
    public void Main()
    {
        sounds=GetComponents<UnityEngine.AudioSource>();
        jumpsound=sounds[0];
        disablesound=sounds[1];
        shilddisable=sounds[2];
    }
}
