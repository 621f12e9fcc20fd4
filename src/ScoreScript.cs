using UnityEngine;

/// <summary>
/// The round's counts. It shows the reload bar again after each shot, and when the round's time
/// has run out it saves the totals for the game-over scene and loads it.
/// </summary>
public class ScoreScript : MonoBehaviour {
	public int gameScore;
	public int bullsEye;
	public int NoOfHits;
	public int normalHit;
	public int shotMissed;
	public int noOfFire;
	// Cleared by each shot; the bar stays hidden until the first one.
	public bool isProgressBarRun=true;
	// Seconds of scaled time, so a pause holds the round.
	public float gameTime=60;
	private GameObject bulletReloadingBar;
	// Use this for initialization
	void Start () {
	bulletReloadingBar=GetComponent<GamePlayHandl>().bulletReloadingBar;
	}
	
	// Update is called once per frame
	void Update () {
		if(!isProgressBarRun){
			bulletReloadingBar.SetActive(true);
			isProgressBarRun=true;
		}
		gameTime=gameTime-Time.deltaTime;
		if(gameTime<=0){
			PlayerPrefs.SetInt("TotalHits",NoOfHits);
			PlayerPrefs.SetInt("TotalBullsEye",bullsEye);
			PlayerPrefs.SetInt("TotalFire",noOfFire);
			Application.LoadLevel(3);
		}
	}
}
