/*
 * Keeps the master sound on/off setting in the Sound preference, applies it through
 * AudioListener.volume and swaps the two sound buttons to match. It also plays the menu click
 * sound.
 */
using UnityEngine;

public class SoundHandle : MonoBehaviour {
public AudioClip buttonSound;
public bool isTimerStart;
private float timer;
private	string animaleName;
public GameObject btnSoundOn;
public GameObject btnSoundOff;
	// Use this for initialization
	void Start () {
	timer=2;
		isTimerStart=false;
	}
public void playAnimalSound(string anName,bool value){
		animaleName=anName;
		isTimerStart=value;
		}
	// Update is called once per frame
	void Update () {
	}
	public void musicOn(){
	}
		public void musicOff(){
	}
	public void  soundOn (){
	 
	PlayerPrefs.SetInt("Sound",1);
	AudioListener.volume=1;
	btnSoundOff.SetActive(false);
	btnSoundOn.SetActive(true);

	}
	public void soundOff(){
	
	PlayerPrefs.SetInt("Sound",0);
		AudioListener.volume=0;
			btnSoundOff.SetActive(true);
	btnSoundOn.SetActive(false);
	}
	public bool  soundstate(){
	 // Defaults to 1, so sound is on until the player turns it off.
	 int soundV=	PlayerPrefs.GetInt("Sound",1);
	if(soundV==1)
		{
		return true;
		}
		else
		{
		return false;
		}
	}
	public void ButtonSound(){
			// Searches the scene for soundListner on every click; that object needs an
			// AudioSource.
			GameObject.Find("soundListner").audio.PlayOneShot(buttonSound);
		}
}
