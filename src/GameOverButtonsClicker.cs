using UnityEngine;

public class GameOverButtonsClicker : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnClick () {

		// The button's GameObject name picks the action: scene 2 replays and scene 1 is the main
		// menu.
		if(name=="btnReplay")
			{
				
				Application.LoadLevel(2);
			}
			else if(name=="btnMainMenu")
			{
				Application.LoadLevel(1);
			}
			else if(name=="btnLeaderBoard")
			{
				print("LeaderBoard");
			}
			

	}
}
