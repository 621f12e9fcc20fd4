/*
 * Handles every main-menu button from one script attached to each of them, choosing the action by
 * the clicked object's name. Start pulls panel and gun-model references from MenuHandler on the
 * MainMenuHandler object and reapplies the saved sound setting. Menu clicks swap which panel is
 * active. Gun clicks record the choice in the static selectedGun and show its large model, and
 * only the select button writes that choice to the SelectedGun preference that the gameplay scene
 * reads.
 */
using UnityEngine;

public class MenuButtonsListner : MonoBehaviour {
	//front
	 private GameObject menuHandlerFinder;
	private GameObject MainMenuPanel;
	private GameObject OptionPanel;
	private GameObject WeaponsSelectionPanel;
	private GameObject exitDialogPanel;
	private GameObject menuBackgroundPanel;
	//back
	private GameObject gunAk47;
	private GameObject gunSpas;
	private GameObject gunMp4;
	private GameObject gunBarreta;
	private GameObject gunDesertEagle;
	private GameObject gunGlock;
	//static
	public static string selectedGun;
	private bool sound;
	private SoundHandle soundHandleObject;
	/// <summary>
	/// Set per button in the Inspector; only the exit button reads it.
	/// </summary>
	public bool addsOnExit;
	
	// Use this for initialization
	void Start () {
				selectedGun=PlayerPrefs.GetString("SelectedGun","GunBarreta");
        menuHandlerFinder=GameObject.Find("MainMenuHandler");

		MainMenuPanel	=menuHandlerFinder.GetComponent<MenuHandler>().MainMenuPanel;
		OptionPanel		=menuHandlerFinder.GetComponent<MenuHandler>().OptionPanel;
		WeaponsSelectionPanel	=menuHandlerFinder.GetComponent<MenuHandler>().WeaponSelectionPanel;
		exitDialogPanel	=menuHandlerFinder.GetComponent<MenuHandler>().ExitDialogPane;
		menuBackgroundPanel=menuHandlerFinder.GetComponent<MenuHandler>().MainMenuBackGroundPanel;
		
		//back
		gunAk47			=menuHandlerFinder.GetComponent<MenuHandler>().BigAk47;
		gunSpas			=menuHandlerFinder.GetComponent<MenuHandler>().BigSpas;
		gunMp4			=menuHandlerFinder.GetComponent<MenuHandler>().BigMp4;
		gunBarreta		=menuHandlerFinder.GetComponent<MenuHandler>().BigBarreta;
		gunDesertEagle	=menuHandlerFinder.GetComponent<MenuHandler>().BigDesertEagle;
		gunGlock		=menuHandlerFinder.GetComponent<MenuHandler>().BigGlock;
				soundHandleObject=menuHandlerFinder.GetComponent<SoundHandle>();
// soundOn and soundOff also store the preference and swap the sound buttons, so calling one here
// makes the buttons match the saved state.
sound=menuHandlerFinder.GetComponent<SoundHandle>().soundstate();
		if(sound)
		{
		menuHandlerFinder.GetComponent<SoundHandle>().soundOn();
		}
		else
		{
		menuHandlerFinder.GetComponent<SoundHandle>().soundOff();
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick () {

		// Played before the name checks, so every click makes the sound, even when no branch
		// matches.
		soundHandleObject.ButtonSound();
		if(name=="btnPlay")
		{
				// Index 2 loads the gameplay scene.
				Application.LoadLevel(2);
		}
			else if(name=="btnShare")
			{
					print("btnShare");
			}
			else if(name=="btnExit")
			{
				MainMenuPanel.SetActive(false);
				exitDialogPanel.SetActive(true);
				// Ad type 1 is shown only when this button's addsOnExit is ticked.
				if(addsOnExit){
				ConsoliAds.Instance.ShowAd(1);
				}
			}
			else if(name=="btnInfo")
			{
					print("btnInfo");
			}
			else if(name=="btnOptions")
			{
					MainMenuPanel.SetActive(false);
				OptionPanel.SetActive(true);
			}
			else if(name=="btnWeapon")
			{

				MainMenuPanel.SetActive(false);
					menuBackgroundPanel.SetActive(false);
				// The background panel stays hidden while choosing a weapon and is restored by
				// btnBackWeapons.
				WeaponsSelectionPanel.SetActive(true);
			}
			else if(name=="btnMoreGames")
			{
				Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
			}
			
			else if(name=="btnBackOption")
			{
				MainMenuPanel.SetActive(true);
					OptionPanel.SetActive(false);
				print("Back");
			}
			
				else if(name=="btnSoundOff")
			{
				print("Offfff CLikedddddddddd");
				// soundOn restores full volume and shows SoundHandle's btnSoundOn object while
				// hiding its btnSoundOff object.
				menuHandlerFinder.GetComponent<SoundHandle>().soundOn();
			}
			else if(name=="btnSoundOn")
			{
				print("On CLikedddddddddd");
				menuHandlerFinder.GetComponent<SoundHandle>().soundOff();
			}
			else if(name=="btnBackWeapons")
			{
				MainMenuPanel.SetActive(true);
				menuBackgroundPanel.SetActive(true);
					WeaponsSelectionPanel.SetActive(false);
			}
			else if(name=="btnSelecWeapon")
			{
				print("selected Gun is " +selectedGun );
				if(selectedGun=="GunAk47"){
				PlayerPrefs.SetString("SelectedGun","GunAk47");
				}
				else if(selectedGun=="GunM4Carbin"){
				PlayerPrefs.SetString("SelectedGun","GunM4Carbin");
				}
				else if(selectedGun=="GunSpas"){
				PlayerPrefs.SetString("SelectedGun","GunSpas");
				}
				else if(selectedGun=="GunBarreta"){
				PlayerPrefs.SetString("SelectedGun","GunBarreta");
				}
				else if(selectedGun=="GunGlock"){
				PlayerPrefs.SetString("SelectedGun","GunGlock"); 
				}
				else if(selectedGun=="GunDesertEagle"){
				PlayerPrefs.SetString("SelectedGun","GunDesertEagle");
				}
				else {
				PlayerPrefs.SetString("SelectedGun","GunBarreta");
				
				}
			}
			else if(name=="GunAk47")
			{
				selectedGun="GunAk47";
				// Each gun button activates its own model and deactivates the other five, so one
				// large model is visible at a time.
				gunAk47.SetActive(true);
				gunMp4.SetActive(false);
				gunBarreta.SetActive(false);
				gunSpas.SetActive(false);
				gunDesertEagle.SetActive(false);
				gunGlock.SetActive(false);
			}
			else if(name=="GunM4Carbin")
			{
				selectedGun="GunM4Carbin";
				gunAk47.SetActive(false);
				gunMp4.SetActive(true);
				gunBarreta.SetActive(false);
				gunSpas.SetActive(false);
				gunDesertEagle.SetActive(false);
				gunGlock.SetActive(false);
			}
			else if(name=="GunSpas")
			{
				selectedGun="GunSpas";
				gunAk47.SetActive(false);
				gunMp4.SetActive(false);
				gunBarreta.SetActive(false);
				gunSpas.SetActive(true);
				gunDesertEagle.SetActive(false);
				gunGlock.SetActive(false);
			}
			else if(name=="GunMp5")
			{
				// This button changes neither selectedGun nor the models.
				print ("GunMp5");
			}
			else if(name=="GunBarreta")
			{
				selectedGun="GunBarreta";
				gunAk47.SetActive(false);
				gunMp4.SetActive(false);
				gunBarreta.SetActive(true);
				gunSpas.SetActive(false);
				gunDesertEagle.SetActive(false);
				gunGlock.SetActive(false);
			}
			else if(name=="GunGlock")
			{
				selectedGun="GunGlock";
				gunAk47.SetActive(false);
				gunMp4.SetActive(false);
				gunBarreta.SetActive(false);
				gunSpas.SetActive(false);
				gunDesertEagle.SetActive(false);
				gunGlock.SetActive(true);
			}
			else if(name=="GunDesertEagle")
			{
				selectedGun="GunDesertEagle";
				gunAk47.SetActive(false);
				gunMp4.SetActive(false);
				gunBarreta.SetActive(false);
				gunSpas.SetActive(false);
				gunDesertEagle.SetActive(true);
				gunGlock.SetActive(false);
			}
			
			//back btn of exit
			else if(name=="btnYes")
			{
					Application.Quit();
				print("Yes");
			}
			else if(name=="btnNo")
			{
				// Cancelling the exit dialog returns to the main menu panel.
				exitDialogPanel.SetActive(false);
				MainMenuPanel.SetActive(true);
			}
			else if(name=="PrivacyBtn")
			{
			Application.OpenURL("http://www.example-studio.example/privacy-policy.php");
			}
	}
}
