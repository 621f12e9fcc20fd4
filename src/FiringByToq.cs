/*
 * Fires a bullet on each click of its button: it plays the equipped gun's recoil clip and shot
 * sound, spawns the bullet prefab at the firing point and pushes it forward. The gun comes from
 * the SelectedGun preference, read once in Start. The score, sound and gun objects are all reached
 * through the GamePlayHandler object.
 */
using UnityEngine;

public class FiringByToq : MonoBehaviour {
	public int speed;
	public AudioClip _hitBullet; 
	public AudioClip gunFire;
	public GameObject bullet;
	public int bulletCounter;
	private GameObject objectFinder;
	private ScoreScript scoreScriptObj;
	public GameObject weapons;
	private GameObject gunInHand;
	public GameObject firingPoint;
	private GamePlayHandl gamePlayHandlerObject;
	private MusicPlayer musicPlayerObj;
	private string gunAnimation;
	private string selectedGun;
	private bool isPositionGet;
	// Use this for initialization
	void Start () {
		isPositionGet=false;
    	objectFinder=GameObject.Find("GamePlayHandler");
		scoreScriptObj=objectFinder.GetComponent<ScoreScript>();
		musicPlayerObj=objectFinder.GetComponent<MusicPlayer>();

				
		selectedGun=PlayerPrefs.GetString("SelectedGun","GunBarreta");
		gamePlayHandlerObject=objectFinder.GetComponent<GamePlayHandl>();
		// Maps the stored gun to its clip; names outside these four, such as GunGlock, leave
		// gunAnimation null and get no animation or sound in createBullet.
		SelectedGunSetting();


		// Overrides any Inspector value, so changing speed there has no effect.
		speed =  600; 
			
	}
	
	 void  SelectedGunSetting (){
		if(selectedGun=="GunBarreta"){
			gunAnimation="anim_barreta";
		}
		else if(selectedGun=="GunSpas"){
					gunAnimation="anim_spasJirk";

		}
		
		else if(selectedGun=="GunM4Carbin"){
					gunAnimation="anim_mp4Jirk";

		}
		
		else if(selectedGun=="GunAk47"){
					gunAnimation="anim_ak47Jirk";

		}
				
	}

	
	// Update is called once per frame
	void Update () {
	if(!isPositionGet){
		// Looked up once on the first frame, replacing any Inspector value; a click before that
		// frame uses the assigned one.
		firingPoint=GameObject.Find("bulletPoint");
		isPositionGet=true;
	}
	}
	
	void OnClick (){
		createBullet();
		scoreScriptObj.isProgressBarRun=false;
    }

	void createBullet(){

		// Reset for every shot so that BulletCollision counts at most one miss for this bullet.
		BulletCollision.isMissed=false;
	scoreScriptObj.noOfFire=scoreScriptObj.noOfFire+1;
		if(selectedGun=="GunBarreta"){
			gamePlayHandlerObject.Gun.animation.Play(gunAnimation);
			musicPlayerObj.BulletSound("Barreta");
		}
		else if(selectedGun=="GunSpas"){
		gamePlayHandlerObject.GunSpas.animation.Play(gunAnimation);
			musicPlayerObj.BulletSound("Spas");

		}
		
		else if(selectedGun=="GunM4Carbin"){
		gamePlayHandlerObject.GunMp4.animation.Play(gunAnimation);
			musicPlayerObj.BulletSound("Mp4");
		}
		
		else if(selectedGun=="GunAk47"){
		gamePlayHandlerObject.GunAk47.animation.Play(gunAnimation);
			musicPlayerObj.BulletSound("Ak47");
		}
	
		
		GameObject instantBullet = (GameObject)Instantiate(bullet, firingPoint.transform.position, Quaternion.Euler(0f,0f,0f) );
		
		
		// Applied once as a force, so the launch speed also depends on the mass of the bullet
		// prefab.
		instantBullet.rigidbody.AddForce(firingPoint.transform.forward*speed);
		
		// Removes the bullet after 2 seconds if it has not already been destroyed on impact.
		Destroy(instantBullet, 2);
		
	}
	public void FireButtonVisible(){
		print ("function Called");
		gameObject.SetActive(true);
		
		}
}
