/// <summary>
/// Keeps the shield charge in progress and publishes, in the static shildready, whether it has
/// reached the 1/lvl threshold that Movement and h read on enemy contact. OnGUI grows the charge
/// from the body's horizontal velocity, clamps it to 0..1, draws the bar, the level overlay and the
/// shield icon, and updates the Animator. OnTriggerEnter spends one threshold's worth of charge
/// when an enemy is met with the shield ready. Start picks the textures for the selected disc, and
/// Update reloads coins and level from PlayerPrefs each frame.
/// </summary>
[System.Serializable]
public class ProgresBar : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Static, so it is shared by every instance and read directly by the player scripts; it is
    /// recomputed on each OnGUI call.
    /// </summary>
    [System.NonSerializedAttribute]
    public static bool shildready;
    public float progress = 1.0f;
    public float posx;
    public float posy;
    public float sizex;
    public float sizey;
    public UnityEngine.Texture2D progressBarEmpty;
    public UnityEngine.Texture2D progressBarFull;
    public UnityEngine.Texture2D progressBarFull1;
    public UnityEngine.Texture2D progressBarFull2;
    public UnityEngine.Texture2D progressBarFull3;
    public UnityEngine.Texture2D progressBarFull4;
    public UnityEngine.Texture2D progressBarFull5;
    public UnityEngine.Texture2D progressBarFull6;
    public UnityEngine.Texture2D progressBarFull7;
    public UnityEngine.Texture2D shildactive;
    public UnityEngine.Texture2D shildactive1;
    public UnityEngine.Texture2D shildactive2;
    public UnityEngine.Texture2D shildactive3;
    public UnityEngine.Texture2D shildactive4;
    public UnityEngine.Texture2D shildactive5;
    public UnityEngine.Texture2D shildactive6;
    public UnityEngine.Texture2D shildactive7;
    public UnityEngine.Texture2D shildinactive;
    public UnityEngine.Texture2D shildinactive1;
    public UnityEngine.Texture2D shildinactive2;
    public UnityEngine.Texture2D shildinactive3;
    public UnityEngine.Texture2D shildinactive4;
    public UnityEngine.Texture2D shildinactive5;
    public UnityEngine.Texture2D shildinactive6;
    public UnityEngine.Texture2D shildinactive7;
    public UnityEngine.Texture2D shildplus;
    public UnityEngine.Texture2D shildlevel;
    public System.Object shild;
    public float lvl;
    public int price;
    public int coins;
    /// <summary>
    /// Static and never reset in Start, so its value carries over between instances and scene
    /// loads.
    /// </summary>
    [System.NonSerializedAttribute]
    public static bool triggered;
    public UnityEngine.Texture2D lvl2;
    public UnityEngine.Texture2D lvl3;
    public UnityEngine.Texture2D lvl4;
    public UnityEngine.GUITexture levelupgrater;
    public UnityEngine.GUITexture coolguianim;

    public void Start()
    {
        progress = 1.0f;
        // A selectdisk value of 1 to 7 swaps in that disc's bar and shield textures; any other
        // value keeps the ones set in the inspector.
        if (UnityEngine.PlayerPrefs.GetInt("selectdisk") == 1)
        {
            progressBarFull = progressBarFull1;
            shildactive = shildactive1;
            shildinactive = shildinactive1;
        }
        if (UnityEngine.PlayerPrefs.GetInt("selectdisk") == 2)
        {
            progressBarFull = progressBarFull2;
            shildactive = shildactive2;
            shildinactive = shildinactive2;
        }
        if (UnityEngine.PlayerPrefs.GetInt("selectdisk") == 3)
        {
            progressBarFull = progressBarFull3;
            shildactive = shildactive3;
            shildinactive = shildinactive3;
        }
        if (UnityEngine.PlayerPrefs.GetInt("selectdisk") == 4)
        {
            progressBarFull = progressBarFull4;
            shildactive = shildactive4;
            shildinactive = shildinactive4;
        }
        if (UnityEngine.PlayerPrefs.GetInt("selectdisk") == 5)
        {
            progressBarFull = progressBarFull5;
            shildactive = shildactive5;
            shildinactive = shildinactive5;
        }
        if (UnityEngine.PlayerPrefs.GetInt("selectdisk") == 6)
        {
            progressBarFull = progressBarFull6;
            shildactive = shildactive6;
            shildinactive = shildinactive6;
        }
        if (UnityEngine.PlayerPrefs.GetInt("selectdisk") == 7)
        {
            progressBarFull = progressBarFull7;
            shildactive = shildactive7;
            shildinactive = shildinactive7;
        }
    }

    public void OnTriggerEnter(UnityEngine.Collider col)
    {
        // After a spend sets triggered, the next Enemy entry only clears it and spends nothing, so
        // charge is spent on every other entry.
        if (col.gameObject.tag == "Enemy")
            if (triggered)
                triggered = false;
            else if (!triggered && shildready)
            {
                ((UnityEngine.Animator)GetComponent(typeof(UnityEngine.Animator))).SetBool("ShildActive", false);
                // With lvl 2, progress 0.8 drops to 0.3, below the 0.5 threshold, so the next
                // OnGUI marks the shield not ready.
                progress -= 1 / lvl;
                triggered = true;
                coolguianim.animation.Play();
            }
    }

    public void Update()
    {
        coins = UnityEngine.PlayerPrefs.GetInt("coins");
        // ShildLvl is read every frame; only 2, 3 and 4 have overlays, and any other value leaves
        // shildlevel as it was.
        lvl = UnityEngine.PlayerPrefs.GetFloat("ShildLvl");
        if (lvl == 2)
            shildlevel = lvl2;
        if (lvl == 3)
            shildlevel = lvl3;
        if (lvl == 4)
            shildlevel = lvl4;
        // At level 0 the charge is held at 0; 1/lvl is then float infinity, so shildready stays
        // false as well.
        if (lvl == 0)
            progress = 0;
    }

    public void OnGUI()
    {
        // Positions and sizes are percentages of the screen. On a 1280-wide screen, posx 10 and
        // sizex 30 give x 128 and width 384, and progress 0.5 fills 192 of that width.
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * posx / 100, UnityEngine.Screen.height * posy / 100, UnityEngine.Screen.width * sizex / 100, UnityEngine.Screen.height * sizey / 100), progressBarEmpty);
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * posx / 100, UnityEngine.Screen.height * posy / 100, (UnityEngine.Screen.width * sizex / 100) * UnityEngine.Mathf.Clamp01(progress), UnityEngine.Screen.height * sizey / 100), progressBarFull);
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * posx / 100, UnityEngine.Screen.height * posy / 100, UnityEngine.Screen.width * sizex / 100, UnityEngine.Screen.height * sizey / 100), shildlevel);
        // Charge grows on the repaint pass of OnGUI, which Unity makes once a frame among other GUI
        // events, by 0.006 × velocity.x a second. At velocity.x 5 a second adds 0.03, so going from
        // 0 to 0.5 takes about 17 s; moving left drains charge, down to 0.
        if (UnityEngine.Event.current.type == UnityEngine.EventType.Repaint)
            progress += 0.006f * (rigidbody.velocity.x) * UnityEngine.Time.deltaTime;
        // The clamping runs on every GUI event, not only on repaint, which keeps progress within
        // 0..1.
        if (!(progress < 1))
            progress = 1;
        if (progress < 0)
            progress = 0;

        // The threshold is 1/lvl: lvl 2 needs 0.5, lvl 4 needs 0.25 and lvl 1 needs a full bar.
        // The two tests are complements, so each call sets shildready one way or the other.
        if (!(progress < 1 / lvl))
            shildready = true;

        if (!(progress >= 1 / lvl))
            shildready = false;

        if (shildready)
        {
            shild = shildactive;
            ((UnityEngine.Animator)GetComponent(typeof(UnityEngine.Animator))).SetBool("ShildActive", true);
        }

        if (!shildready)
        {
            shild = shildinactive;
            ((UnityEngine.Animator)GetComponent(typeof(UnityEngine.Animator))).SetBool("ShildActive", false);
        }
        // The shield icon sits at a fixed 74% across the top of the screen, 8% wide and 13% high,
        // whatever posx and posy are.
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * 74 / 100, UnityEngine.Screen.height * 0 / 100, UnityEngine.Screen.width * 8 / 100, UnityEngine.Screen.height * 13 / 100), (UnityEngine.Texture)shild);
    }

    public void Main()
    {
    }
}
