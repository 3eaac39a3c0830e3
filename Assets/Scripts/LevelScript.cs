/*
 * Represents one level tile on the level-select screen. Start waits, reads the best score stored
 * under levelrecord, adds to the static LevelUnlock counters, and then decides from those counters
 * whether this level is locked. Update repaints the tile each frame by medal tier. When a tap is
 * released over an unlocked tile, it fills the shared detail panel and Play.level with this
 * level's data. Every tile adds to the same counters after the same delay, so the second wait
 * gives all tiles time to count before any of them checks its lock.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class LevelScript : MonoBehaviour
{
	public GameObject leveldetail;

	public int level;

	public string levelrecord;

	public GUIText ScoreGuiText;

	public int score;

	public GUITexture golddiskguitexture;

	public Texture2D golddisk;

	public Texture2D silverdisk;

	public Texture2D bronzedisk;

	public Texture2D incompletedisk;

	public int goldscore;

	public int silverscore;

	public int bronzescore;

	public string ModeText;

	public string LenghtText;

	public GUIText mode;

	public GUIText lenght;

	public GUIText goldgui;

	public GUIText silvergui;

	public GUIText bronzegui;

	public GUIText leveltext;

	public GUIText circletext;

	public Texture2D completegold;

	public Texture2D completesilver;

	public Texture2D completebronze;

	public Texture2D normal;

	public Texture2D lockedlevel;

	public bool locked;

	public LevelScript()
	{
		levelrecord = "1";
		locked = true;
	}

	public virtual IEnumerator Start()
	{
		// The first wait lets LevelUnlock.Start reset the counters before any tile adds to them.
		yield return new WaitForSeconds(0.5f);
		score = PlayerPrefs.GetInt(levelrecord);
		if (score == goldscore) LevelUnlock.levelsunlockedongold++;
		// levelsunlocked starts at 1. With three levels scored at bronze or above it reaches 4, which
		// unlocks levels 1 to 4.
		if (score >= bronzescore) LevelUnlock.levelsunlocked++;
		yield return new WaitForSeconds(0.5f);
		// Levels 19 and 20 are kept out of the ordinary rule. With levelsunlocked at 4, levels 1
		// to 4 unlock, but 19 and 20 need at least 18 gold scores.
		if (LevelUnlock.levelsunlocked >= level && level != 19 && level != 20) locked = false;
		if (LevelUnlock.levelsunlockedongold >= 18 && level == 19) locked = false;
		if (LevelUnlock.levelsunlockedongold >= 18 && level == 20) locked = false;
		// A tile that is unlocked but not yet passed writes its data into the shared detail panel
		// and Play.level. When several such tiles exist, whichever runs last decides what is
		// shown.
		if (score < bronzescore && !locked)
		{
			ScoreGuiText.text = "Best:" + score;
			Play.level = level;
			goldgui.text = "GOLD  >>" + goldscore;
			silvergui.text = "SILVER>>" + silverscore;
			bronzegui.text = "BRONZE>>" + bronzescore;
			mode.text = "Mode>>" + ModeText;
			lenght.text = "Lenght>>" + LenghtText;
			golddiskguitexture.texture = incompletedisk;
			leveltext.text = "level:" + level;
		}
		circletext.text = string.Empty + level;
		if (score >= goldscore) circletext.guiText.color = Color.yellow;
		if (goldscore > score && score >= silverscore) circletext.guiText.color = Color.gray;
		// The tiers are exclusive ranges that assume goldscore >= silverscore >= bronzescore. For
		// example, with 100/70/40, a score of 70 is gray and 55 gets the bronze tone.
		if (silverscore > score && score >= bronzescore) circletext.guiText.color = new Color(0.64f, 0.302f, 0.018f, 1);
		if (score < bronzescore) golddiskguitexture.texture = incompletedisk;
		// Playing the close animation and then the open one after 0.8 seconds shows the detail
		// panel with whatever data the last writer left.
		leveldetail.animation.Play("LevelDetailclose");
		yield return new WaitForSeconds(0.8f);
		leveldetail.animation.Play("LevelDetail");
	}

	/// <summary>
	/// Later checks override earlier ones, so a locked tile always shows lockedlevel and blank
	/// circle text whatever its score.
	/// </summary>
	public virtual void Update()
	{
		if (score >= goldscore) guiTexture.texture = completegold;
		if (goldscore > score && score >= silverscore) guiTexture.texture = completesilver;
		if (silverscore > score && score >= bronzescore) guiTexture.texture = completebronze;
		if (!locked && score < bronzescore)
		{
			guiTexture.texture = normal;
			circletext.guiText.color = Color.cyan;
		}
		if (locked)
		{
			guiTexture.texture = lockedlevel;
			circletext.text = string.Empty;
		}
		// Only a touch that ends over an unlocked tile opens its details. The disk image uses the
		// same tier ranges as the colors in Start.
		if (Input.touchCount > 0)
			if (guiTexture.HitTest(Input.GetTouch(0).position))
				if (Input.GetTouch(0).phase == TouchPhase.Ended && !locked)
				{
					ScoreGuiText.text = "Best:" + score;
					Play.level = level;
					leveldetail.animation.Play("LevelDetail");
					goldgui.text = "GOLD  >>" + goldscore;
					silvergui.text = "SILVER>>" + silverscore;
					bronzegui.text = "BRONZE>>" + bronzescore;
					leveltext.text = "level:" + level;
					mode.text = "Mode>>" + ModeText;
					lenght.text = "Lenght>>" + LenghtText;
					if (score >= goldscore) golddiskguitexture.texture = golddisk;
					if (goldscore > score && score >= silverscore) golddiskguitexture.texture = silverdisk;
					if (silverscore > score && score >= bronzescore) golddiskguitexture.texture = bronzedisk;
					if (score < bronzescore) golddiskguitexture.texture = incompletedisk;
				}
	}

	public virtual void OnMouseDown()
	{
	}
}
