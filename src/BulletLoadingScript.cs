/*
 * Animates the reload bar held by GamePlayHandl by adding 0.01 to its slider each frame, then
 * hides its own object once the bar is full.
 */
using UnityEngine;

public class BulletLoadingScript : MonoBehaviour {
	private GameObject progressBar;
	private GameObject gameHandlerObj;
	private GameObject hudPanel;
	private ScoreScript scoreScObj;
	float fillValue=0.01f;
	// Use this for initialization
	void Start () {
	 gameHandlerObj=GameObject.Find("GamePlayHandler");
	progressBar= gameHandlerObj.GetComponent<GamePlayHandl>().bulletReloadingBar;
	scoreScObj=gameHandlerObj.GetComponent<ScoreScript>();
	}
	
	// Update is called once per frame
	void Update () {
		fillValue=fillValue+0.01f;
		progressBar.GetComponent<UISlider>().sliderValue=fillValue;
		// Starting at 0.01, the bar fills in about 99 frames; the value is reset before
		// deactivating, so the next SetActive(true) starts again from empty.
		if(fillValue>=1.0f){
		fillValue=0.01f;
		this.gameObject.SetActive(false);
		
		}
		
	}
}
