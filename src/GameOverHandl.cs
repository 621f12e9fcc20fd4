/*
 * Shows the end-of-round hits, bullseyes and accuracy read back from PlayerPrefs.
 */
using UnityEngine;

public class GameOverHandl : MonoBehaviour {

	// Use this for initialization
	public UILabel hitsLabel;
	public UILabel bullEyesLabel;
	public UILabel accuracyLabel;
	
	private int noOfBullsEyes;
	private int noOfHits;
	private int totalFire;
	private float accuracy;
	void Start () {
		noOfHits=PlayerPrefs.GetInt("TotalHits");
		noOfBullsEyes=PlayerPrefs.GetInt("TotalBullsEye");
		totalFire=PlayerPrefs.GetInt("TotalFire");
		// Percentage of shots that hit, with zero shots giving 0: 7 hits from 10 fires gives 70,
		// and 2 from 3 gives 66.67, shown as "66%" because the cast truncates.
		accuracy=totalFire>0 ? (float)noOfHits/totalFire*100 : 0;
		print("No of hits are "+ noOfHits);
		print("fire are "+ totalFire);
		hitsLabel.text=noOfHits.ToString();
		bullEyesLabel.text=noOfBullsEyes.ToString();
		accuracyLabel.text=((int)accuracy).ToString()+"%";
			}
	
	// Update is called once per frame
	void Update () {
	}
}
