/*
 * Scores a fired bullet when it strikes something, sorting the hit by the tag of the collider it
 * touched. The counters live on the ScoreScript of the GamePlayHandler object, so Start must run
 * before any collision. A target hit adds points, raises the hit counters, plays the parent's
 * death clip and removes the bullet at once. Any other surface counts as a miss, at most once per
 * shot, through the static isMissed flag that the firing script clears before each shot.
 */
using UnityEngine;
public class BulletCollision : MonoBehaviour {
	private GameObject[] gos;
    private int _damageDealt;
    public GameObject bloodParticle;
	public GameObject gunPowerLabel;
    private GameObject objectFinder;
	private ScoreScript scoreObject;
	/// <summary>
	/// Shared by every bullet; FiringByToq sets it to false before spawning, so only the first
	/// stray collision of a shot is counted as a miss.
	/// </summary>
	public static bool isMissed;
	// Use this for initialization
	void  Start (){
	objectFinder=GameObject.Find("GamePlayHandler");
	scoreObject=objectFinder.GetComponent<ScoreScript>();
    
	// Replaces whatever was assigned in the Inspector with the scene object named gunPower.
	gunPowerLabel=GameObject.Find("gunPower");
	
	}
	
	// Update is called once per frame
	void  Update (){
	
	}
	void OnCollisionEnter(Collision col){
		
		if (col.gameObject.tag=="BullsEye"){
			
			scoreObject.gameScore=scoreObject.gameScore+250;
			scoreObject.bullsEye=scoreObject.bullsEye+1;
			scoreObject.NoOfHits=scoreObject.NoOfHits+1;
			
			print("Your Score Now = "+scoreObject.gameScore);
			// Needs the hit collider to sit under a parent that carries this legacy animation
			// clip.
			col.transform.parent.gameObject.animation.Play("anim_TargetDie");
		enemyShooted(col);
		Destroy (gameObject);
			
		}
		
		else if(col.gameObject.tag=="Enemy"){
			scoreObject.NoOfHits=scoreObject.NoOfHits+1;
			
			// Measures from the collider's origin to the first contact point: a hit 0.6 units from
			// the centre scores 250 as a bullseye, and one at 1.4 units scores 100 as a normal
			// hit.
			float distance = Vector3.Distance(col.transform.position, col.contacts[0].point); 
			if (distance<=1.0f){
			scoreObject.gameScore=scoreObject.gameScore+250;
			scoreObject.bullsEye=scoreObject.bullsEye+1;
			print("Your Score Now = "+scoreObject.gameScore);
			}
			
			else{
			scoreObject.gameScore=scoreObject.gameScore+100;
			scoreObject.normalHit=scoreObject.normalHit+1;
			print("Your Score Now = "+scoreObject.gameScore);
			}
			
			col.transform.parent.gameObject.animation.Play("anim_TargetDie");
			enemyShooted(col);
			Destroy (gameObject);
			
		}
		
		else if(col.gameObject.tag=="EnemeyMoving"){
			scoreObject.NoOfHits=scoreObject.NoOfHits+1;
			float distance = Vector3.Distance(col.transform.position, col.contacts[0].point); 
			if (distance<=1.0f){
			scoreObject.gameScore=scoreObject.gameScore+250;
			scoreObject.bullsEye=scoreObject.bullsEye+1;
			print("Your Score Now = "+scoreObject.gameScore);
			}
			
			else{
			scoreObject.gameScore=scoreObject.gameScore+100;
			scoreObject.normalHit=scoreObject.normalHit+1;
			print("Your Score Now = "+scoreObject.gameScore);
			}
			
			col.transform.parent.gameObject.animation.Play("anim_movingTargetDie");
			enemyShooted(col);
			Destroy (gameObject);
			
		}
		
		else if(col.gameObject.tag=="BullsEyeMoving"){
			scoreObject.gameScore=scoreObject.gameScore+250;
			scoreObject.bullsEye=scoreObject.bullsEye+1;
			scoreObject.NoOfHits=scoreObject.NoOfHits+1;
			print("Your Score Now = "+scoreObject.gameScore);
			col.transform.parent.gameObject.animation.Play("anim_movingTargetDie");
			enemyShooted(col);
			Destroy (gameObject);
		}
		else{
		if( ! isMissed) {
				isMissed=true;
				scoreObject.shotMissed=scoreObject.shotMissed+1;
				print("Missed shots are :"+scoreObject.shotMissed);
			}
			
			
			// The bullet lingers for 1.5 seconds, so it can still bounce into a target and score
			// in that time.
			Destroy(gameObject,1.5f);
			
		}
		
	
		
	}
	
	void enemyShooted(Collision col){
	}
}
