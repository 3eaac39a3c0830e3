/*
 * Turns the straight-line distance between punctzero and the player into a score capped at
 * goldsilverbronze.maxscore. It keeps a best score for each level in PlayerPrefs under "L" plus
 * the loaded level index. Every frame it updates the labels and passes the score to the camera's
 * Animator.
 */
using UnityEngine;

[System.Serializable]
public class LevelHighScore : MonoBehaviour {
	

	public GameObject punctzero;
	public GameObject player;
	public object distance;
	public GUIText distancegui;
	public int rdist;
    public  int record;
	public GUIText recordgui;
	public int score;
	public GUIText distancegui2;
	public static int best;
	public string RecordLevel;
    public GameObject camara;

	// Use this for initialization
	public  void Start () {
		RecordLevel = ("L" + Application.loadedLevel);
		record = PlayerPrefs.GetInt(RecordLevel);
	}
	
	// Update is called once per frame
	public  void Update () {
		distance = Vector3.Distance(punctzero.transform.position, player.transform.position);
		// The score is 210% of the rounded distance in integer arithmetic: a distance of 10 units
		// gives 10*210/100 = 21.
		rdist = System.Convert.ToInt32(distance);
		// Once the score reaches maxscore it is no longer recomputed, so moving back does not
		// lower it.
		if(score < goldsilverbronze.maxscore)
			score = (rdist*210)/100;
		
			
		distancegui.text = string.Empty + score;
      
      // The camera Animator is switched on once the score passes 45, and nothing here switches it
      // off again.
      if(score > 45)
            camara.GetComponent<Animator>().enabled=true;
            
        camara.GetComponent<Animator>().SetInteger("Scorepos", score);    
         
         
         
        if(score > goldsilverbronze.maxscore)
score=goldsilverbronze.maxscore;


		
		// record holds only the value read at Start, so the current score is saved on every frame
		// it beats that value; best then re-reads the stored value.
		if(score > record)
			PlayerPrefs.SetInt(RecordLevel, score);
			
			
		best = PlayerPrefs.GetInt(RecordLevel);
            recordgui.text = "best>>" + best;

		
		distancegui2.text = "Score>>" + score;
		
	}
}
