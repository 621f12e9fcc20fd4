/*
 * Holds the main menu's panel and large gun model references for MenuButtonsListner. On start it
 * restores the sensitivity slider and the saved gun model. Slider changes become the static
 * turnSpeed, which RotateCamera copies when it starts.
 */
using UnityEngine;

public class MenuHandler : MonoBehaviour {
	public GameObject MainMenuPanel;
	
	public GameObject ExitDialogPane;
	public GameObject OptionPanel;
	public GameObject WeaponSelectionPanel;
	public GameObject MainMenuBackGroundPanel;
	public GameObject musicSlider;
	public GameObject senstivitySlider;
	public GameObject BigBarreta;
	public GameObject BigAk47;
	public GameObject BigGlock;
	public GameObject BigMp4;
	public GameObject BigDesertEagle;
	public GameObject BigSpas;
	public static float turnSpeed=3;
		
	// Use this for initialization
	void Start () {
		// With no saved value the slider starts at 0.333.
		senstivitySlider.GetComponent<UISlider>().sliderValue=PlayerPrefs.GetFloat("SenstivityValue",0.333f);
		SelectedGunDisplayInWeapons(PlayerPrefs.GetString("SelectedGun","GunBarreta"));
		
	}
	
	// Update is called once per frame
	void Update () {
	
		
	}
	float value;
	void OnSenstivityChange (float sliderValue){
		
		print("Now" + sliderValue);
				// Testing for zero first keeps (3*value)/value from becoming 0/0, which is NaN for
				// floats.
				if(sliderValue>0)
				{
				PlayerPrefs.SetFloat("SenstivityValue",sliderValue);
		value=(sliderValue*10);
					// (3*value)/value reduces to 3, so turnSpeed is 3 + slider*10: a slider at 0.5
					// gives 3 + 5 = 8, and at 1 it gives 13.
					turnSpeed=((3*value)/value)+value;
				}
					else
				{
									// At zero the stored value becomes 0.1 and turnSpeed becomes 3
									// + 1 = 4, the same as a slider of 0.1.
									float tum=1;
									PlayerPrefs.SetFloat("SenstivityValue",0.1f);

						
			turnSpeed=((3*tum)/tum)+tum;
					}
				
	}
	/// <summary>
	/// Only four names are matched; a saved GunGlock or GunDesertEagle shows no model here.
	/// </summary>
	public void SelectedGunDisplayInWeapons(string selectedWeapon){
		if(selectedWeapon=="GunBarreta"){
		BigBarreta.SetActive(true);
		}
		else if(selectedWeapon=="GunAk47"){
			BigAk47.SetActive(true);
		}
		else if(selectedWeapon=="GunM4Carbin"){
			BigMp4.SetActive(true);
		}
		else if(selectedWeapon=="GunSpas"){
			BigSpas.SetActive(true);
		}
	
	}


}
