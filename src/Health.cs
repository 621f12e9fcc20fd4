/*
 * Tracks a target's health and removes the target when it is shot or when one of its destroy
 * methods is called. Damage takes a part name and subtracts one shot's worth for "face" or "Cube";
 * animaleDestroy then plays the death clip once health reaches zero. TargetDestroy and
 * MovingTargetDestroy remove the object right away and raise the respawn flag on GamePlayHandl or
 * MovingTargets.
 */
using UnityEngine;

public class Health : MonoBehaviour {
    public int _maximumHealth;
    public static int Score;
    private int _currentHealth;
    public AudioClip dinoDied;
    public static GUIText ScoreInfo;
    public static int H_DinoKilled;
	private float timer;
	private bool isAnimationPlay;
	private bool isPlayed;
	private int damageOneShoot;
	private	 GameObject objectFinder;
	
	private GamePlayHandl gamePlayObject;
	private MovingTargets movingTargetClassObj;
	// Use this for initialization
	void Start () {

			objectFinder=GameObject.Find("GamePlayHandler");
	gamePlayObject=objectFinder.GetComponent<GamePlayHandl>();
	movingTargetClassObj=objectFinder.GetComponent<MovingTargets>();
		// With 100 damage against 100 health, a single hit takes health to 0 and kills the target.
		damageOneShoot=100;
		timer=1;
		isAnimationPlay=false;
		isPlayed=false;
        _maximumHealth =100;
        // Static, so every Health instance that starts resets the shared count to 0.
        H_DinoKilled = 0;
        _currentHealth = _maximumHealth;
			

	}
	
	// Update is called once per frame
	void Update () {

	}
	
	public void Damage(string animaleName) {
		
		print("Name of Animal" +animaleName);
						switch(animaleName)
                    { 
						case "face" :
							print("GOT YOU");
							_currentHealth=_currentHealth - (damageOneShoot);
	                        print(_currentHealth);
							animaleDestroy(_currentHealth,animaleName);
                            break;  

						case "Cube":
							print("GOT YOU");
							_currentHealth=_currentHealth - (damageOneShoot);
	                        print(_currentHealth);
							animaleDestroy(_currentHealth,animaleName);
							
                            break;
                        
						// Any other part name leaves health unchanged.
						default: 
							break;  
							
						
						}
 
	} 
	void OnDestroy()
	{
	}
	public void TargetDestroy(){
		print("function Called");
			Destroy(this.gameObject);
			// Destroy only takes effect after the current update, so this line still runs and
			// GamePlayHandl spawns a replacement on its next Update.
			gamePlayObject.isTargetHited=true;
	
	
	}
	public void MovingTargetDestroy(){
		print("Moving target destroy Called");
			Destroy(this.gameObject);
			movingTargetClassObj.isMovingTargetHited=true;
	
	
	}
	void animaleDestroy(int health,string animaleName){
						// A second hit on a dying target takes health to -100, which plays the
						// clip again and schedules another delayed Destroy.
						if(health<=0){
						animation.Play ("death");
						Destroy(this.gameObject,1);
						}
	}
}
