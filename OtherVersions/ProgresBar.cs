/*
 * Shows a shield charge bar and shield icon with the immediate-mode GUI, and spends charge when
 * the object touches an enemy. Start picks the bar and icon textures from the saved "selectdisk"
 * value. Update rereads the saved shield level every frame, and OnGUI refills the charge from
 * forward speed, decides readiness and draws. OnTriggerEnter spends charge through the static
 * shildready and triggered flags, which every instance shares.
 */
using UnityEngine;

[System.Serializable]
public class ProgresBar : MonoBehaviour {
	[System.NonSerialized]
	static public bool shildready;
	public float progress = 1;

	public float posx;
	public float posy;
	public float sizex;
	public float sizey;
	public Texture2D progressBarEmpty;
	public Texture2D progressBarFull;
	public Texture2D progressBarFull1;
	public Texture2D progressBarFull2;
	public Texture2D progressBarFull3;
	public Texture2D progressBarFull4;
	public Texture2D progressBarFull5;
	public Texture2D progressBarFull6;
	public Texture2D progressBarFull7;
	public Texture2D shildactive;
	public Texture2D shildactive1;
	public Texture2D shildactive2;
	public Texture2D shildactive3;
	public Texture2D shildactive4;
	public Texture2D shildactive5;
	public Texture2D shildactive6;
	public Texture2D shildactive7;
	public Texture2D shildinactive;
	public Texture2D shildinactive1;
	public Texture2D shildinactive2;
	public Texture2D shildinactive3;
	public Texture2D shildinactive4;
	public Texture2D shildinactive5;
	public Texture2D shildinactive6;
	public Texture2D shildinactive7;
	public Texture2D shildplus;
	public Texture2D shildlevel;

	public object shild;
	/// <summary>
	/// Read from PlayerPrefs every Update. Each hit costs 1/lvl of the bar, so lvl 4 gives four
	/// hits from a full bar.
	/// </summary>
	public float lvl;
	public int price;
	public int coins;
	[System.NonSerialized]
	static public bool triggered;
	public Texture2D lvl2;
	public Texture2D lvl3;
	public Texture2D lvl4;
	public GUITexture levelupgrater;
	public GUITexture coolguianim;
	
	// Use this for initialization
	public void Start () {
		progress = 1;

		// Values 1 to 7 swap in the matching texture set; any other value keeps the textures
		// assigned in the Inspector.
		if (PlayerPrefs.GetInt("selectdisk") == 1) {
						progressBarFull = progressBarFull1; 
			                    shildactive = shildactive1;
								shildinactive = shildinactive1;
				}

		if (PlayerPrefs.GetInt ("selectdisk") == 2) { 
						progressBarFull = progressBarFull2; 
			                    shildactive = shildactive2;
								shildinactive = shildinactive2;}

		if (PlayerPrefs.GetInt ("selectdisk") == 3) { 
						progressBarFull = progressBarFull3; 
			                    shildactive = shildactive3;
								shildinactive = shildinactive3;}

		if (PlayerPrefs.GetInt ("selectdisk") == 4) { 
						progressBarFull = progressBarFull4; 
			                    shildactive = shildactive4;
								shildinactive = shildinactive4;}

		if (PlayerPrefs.GetInt ("selectdisk") == 5) { 
						progressBarFull = progressBarFull5; 
			                    shildactive = shildactive5;
								shildinactive = shildinactive5;}

		if (PlayerPrefs.GetInt ("selectdisk") == 6) { 
						progressBarFull = progressBarFull6; 
			                    shildactive = shildactive6;
								shildinactive = shildinactive6;}

		if (PlayerPrefs.GetInt ("selectdisk") == 7) { 
						progressBarFull = progressBarFull7; 
			                    shildactive = shildactive7;
								shildinactive = shildinactive7;}
	}

	public void OnTriggerEnter(Collider col) {

		if (col.gameObject.tag == "Enemy") {


                if (triggered == true)
					triggered = false;
				else 
                    if (triggered == false  && shildready == true) 
					        { 
								((Animator) this.GetComponent (typeof(Animator))).SetBool("ShildActive", false);
								// With lvl 2 and a full bar, progress drops from 1 to 0.5, which
								// still meets 1/lvl, so the next OnGUI marks the shield ready
								// again.
								progress-=1/lvl; 
								triggered = true;
								coolguianim.animation.Play();
							}

								                   
		}
	}

	public void Update() {
		coins = PlayerPrefs.GetInt ("coins");

		lvl = PlayerPrefs.GetFloat ("ShildLvl");

		if (lvl == 2) shildlevel = lvl2;
		if (lvl == 3) shildlevel = lvl3;
		if (lvl == 4) shildlevel = lvl4;
		// At level 0 the charge is forced back to 0 every frame.
		if (lvl == 0) progress = 0;

	}

	public void OnGUI() {
		//Texture
		GUI.DrawTexture(new Rect(Screen.width * posx/100, Screen.height * posy/100, Screen.width * sizex / 100, Screen.height * sizey / 100), progressBarEmpty);
		// Only the width scales with charge. On an 800 pixel wide screen with posx 10 and sizex
		// 50, the bar starts at x 80 and at progress 0.5 fills 200 of its 400 pixels.
		GUI.DrawTexture(new Rect(Screen.width * posx/100, Screen.height * posy/100, Screen.width * sizex/100 * Mathf.Clamp01(progress), Screen.height * sizey/100), progressBarFull); 
		GUI.DrawTexture(new Rect(Screen.width * posx/100, Screen.height * posy/100, Screen.width * sizex / 100, Screen.height * sizey / 100), shildlevel);
		
		// OnGUI can run more than once per frame, so the charge gains 0.006 times the x velocity
		// a second on the repaint event only. Moving backward drains the charge, down to 0.
		if (Event.current.type == EventType.Repaint) progress+=0.006f * rigidbody.velocity.x * Time.deltaTime;
		if (progress >= 1) { progress = 1; }
		if (progress < 0) { progress = 0; }

		// Readiness is recomputed on every OnGUI call, which also resets the animator flag that
		// OnTriggerEnter cleared.
		if (progress >= 1/lvl) { shildready = true; }
		if (progress < 1/lvl) shildready = false;

		if(shildready){ 
						shild = shildactive;
			            ((Animator) this.GetComponent (typeof(Animator))).SetBool("ShildActive", true);
			            			}   
 
		if(shildready == false){ 
						shild = shildinactive;
						((Animator) this.GetComponent (typeof(Animator))).SetBool("ShildActive", false); 
						}

		// The icon sits at a fixed spot, 74% across at the top and 8% by 13% of the screen,
		// whatever posx and posy are.
		GUI.DrawTexture(new Rect(Screen.width * 74 / 100, Screen.height * 0 / 100, Screen.width * 8 / 100, Screen.height * 13 / 100),(Texture) shild);
	}
}
