/*
 * Plays a gun's shot clip once on the main camera's AudioSource, chosen by the short name that
 * FiringByToq passes.
 */
using UnityEngine;

public class MusicPlayer : MonoBehaviour {
	
	public AudioClip ak47Sound;
	public AudioClip barretaSound;
	public AudioClip mp4Sound;
	public AudioClip spasSound;
	
	

	
	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {
	
	}
			/// <summary>
			/// Unmatched names play nothing; PlayOneShot lets rapid shots overlap instead of
			/// cutting each other off.
			/// </summary>
			public void BulletSound(string gunName){
			if(gunName=="Barreta"){
			Camera.main.audio.PlayOneShot(barretaSound);
			}
			else if(gunName=="Ak47"){
			Camera.main.audio.PlayOneShot(ak47Sound);
			}
			else if(gunName=="Mp4"){
			Camera.main.audio.PlayOneShot(mp4Sound);
			}
			else if(gunName=="Spas"){
			Camera.main.audio.PlayOneShot(spasSound);
			}
		}
}
