using UnityEngine;

/// <summary>
/// Spawns one moving target at a random slot, and another whenever Health.MovingTargetDestroy
/// flags a hit.
/// </summary>
public class MovingTargets : MonoBehaviour {
	public GameObject MovingTarget;
	public GameObject[] MovingTargetPositions;
	public bool isMovingTargetHited;
	// Use this for initialization
	void Start () {
		isMovingTargetHited=false;
		SpawnMovingTarget();
	}
	
	// Update is called once per frame
	void Update () {
		if(isMovingTargetHited){
			SpawnMovingTarget();
			isMovingTargetHited=false;
		}
	}
	
	void SpawnMovingTarget(){
		GameObject targetPos=MovingTargetPositions[Random.Range(0,MovingTargetPositions.Length)];
		Instantiate(MovingTarget, targetPos.transform.position, MovingTarget.transform.rotation);
	}
}
