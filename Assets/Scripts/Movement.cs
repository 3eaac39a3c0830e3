/// <summary>
/// Handles the player's contacts. An Enemy entry passes harmlessly when ProgresBar reports a ready
/// shield; otherwise it kills the player, greys the shared materials and shows retry. An End entry
/// ends the run. Start runs as a coroutine that lights nitro on certain levels and restores the
/// live material colours, the collision callbacks track grounding and push the body right on
/// inclined platforms, and Update stores a brake level from the number keys.
/// </summary>
[System.Serializable]
public class Movement : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject shild;
    public bool isgrounded;
    public float mainspeed = 3;
    public float speed = 3;
    public float animspeed = 1;
    public UnityEngine.GameObject disc;
    public UnityEngine.GameObject lighty;
    public int jumpforce =4;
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
    public bool alternativecontrl;
    public UnityEngine.GUITexture retry;
    public UnityEngine.GUITexture jumpGUI;
    public UnityEngine.GUITexture brakesgui;
    /// <summary>
    /// Static, so every Movement instance shares one flag; Start clears it, and the Enemy and End
    /// triggers set it.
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
    /// Unity runs this as a coroutine: the set-up happens on the first frame, and stuffdone is
    /// cleared 1.1 s later.
    /// </summary>
    public System.Collections.IEnumerator Start()
    {
        alternativecontrl=true;
        nitro =false;
        // Only level indices 3, 5, 8, 11, 16 and 20 turn nitro on; on any other level the light
        // sprite is hidden.
        if (UnityEngine.Application.loadedLevel == 3)
            nitro = true;
        if (UnityEngine.Application.loadedLevel == 5)
            nitro = true;
        if (UnityEngine.Application.loadedLevel == 8)
            nitro = true;
        if (UnityEngine.Application.loadedLevel == 11)
            nitro = true;
        if (UnityEngine.Application.loadedLevel == 16)
            nitro = true;
        if (UnityEngine.Application.loadedLevel == 20)
            nitro = true;
        if (!nitro)
            ((UnityEngine.SpriteRenderer)lighty.GetComponent(typeof(UnityEngine.SpriteRenderer))).enabled = false;
        dead = false;
        // The death path greys these same material objects, so their live colours are set back
        // here.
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
        // The checks run in order, so with several digits held the later one wins: holding 1 and 0
        // stores 0.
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

            // alredyin is raised by OnTriggerStay, which follows Enter, so the first contact
            // passes this test. Entering another enemy while still overlapping one is skipped.
            if (!dead&&!alredyin)
            {

                shilddisable.Play();

                // Reads the value ProgresBar last set in OnGUI; with a ready shield only the sound
                // plays.
                if (!ProgresBar.shildready)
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
                    // As a coroutine the handler pauses here, so retry shows 0.7 s after death
                    // without stalling the frame.
                    yield return new UnityEngine.WaitForSeconds(0.7f);
                    retry.animation.Play();
                    UnityEngine.Debug.Log("Boom");
                }
            }
        }

        // Not gated by dead, so reaching End always sets it and plays retry.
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

    /// <summary>
    /// Each physics step spent touching an inclined platform adds a rightward force of 50, half the
    /// push that OnCollisionEnter gives on first contact.
    /// </summary>
    public void OnCollisionStay(UnityEngine.Collision coll)
    {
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

    /// <summary>
    /// The flag follows the latest Ground enter or exit, not a count of contacts, so leaving one
    /// Ground piece clears it even while touching another.
    /// </summary>
    public void OnCollisionExit(UnityEngine.Collision coll)
    {
        if (coll.gameObject.tag == "Ground")
        {
            isgrounded = false;
            UnityEngine.Debug.Log("!Ground");
        }
    }
    public UnityEngine.Vector2 fp = new UnityEngine.Vector2();
    public UnityEngine.Vector2 lp = new UnityEngine.Vector2();
    public bool braking;

    /// <summary>
    /// Takes this object's AudioSources in component order as the jump, disable and shield sounds;
    /// fewer than three makes the indexing throw.
    /// </summary>
    public void Main()
    {
        sounds = GetComponents<UnityEngine.AudioSource>();
        jumpsound = sounds[0];
        disablesound = sounds[1];
        shilddisable = sounds[2];

    }
}
