/*
 * Handles the pause menu buttons, telling them apart by the clicked object's name and reaching the
 * HUD and pause panels through GamePlayHandl.
 */
using UnityEngine;

public class GamePlayClickButtons : MonoBehaviour {
	private GameObject HudPanel;
	private GameObject PausePanel;
	private GameObject GamePlayHandlerFinder;
	// Use this for initialization
	void Start () {
				GamePlayHandlerFinder=GameObject.Find("GamePlayHandler");
	HudPanel=GamePlayHandlerFinder.GetComponent<GamePlayHandl>().HUDPanel;
	PausePanel=GamePlayHandlerFinder.GetComponent<GamePlayHandl>().PauseGamePanel;
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnClick () {
				if(name=="btnPause")
			{
				// RotateCamera turns by mouse offset and does not use Time, so setting timeScale
				// alone would not stop it.
				Camera.main.GetComponent<RotateCamera>().enabled=false;
				HudPanel.SetActive(false);
				PausePanel.SetActive(true);
				Time.timeScale=0;
		ConsoliAds.Instance.ShowAd(2);

			}
			else if(name=="btnResume")
			{
			Time.timeScale=1;
				HudPanel.SetActive(true);
				PausePanel.SetActive(false);
				Camera.main.GetComponent<RotateCamera>().enabled=true;


			}
			else if(name=="btnMainMenuPause")
			{
				// timeScale is global and survives a scene load, so it is restored before leaving,
				// or the next scene would start frozen.
				Time.timeScale=1;
				Camera.main.GetComponent<RotateCamera>().enabled=true;
				Application.LoadLevel(1);
		ConsoliAds.Instance.ShowAd(0);

			}
			else if(name=="btnReplayP")
			{
				Time.timeScale=1;
								Camera.main.GetComponent<RotateCamera>().enabled=true;

				// Scene index 2 is gameplay and 1 is the main menu, the same indices the menu and
				// game-over buttons use.
				Application.LoadLevel(2);
		ConsoliAds.Instance.ShowAd(0);

						
				
			}
	}
}
