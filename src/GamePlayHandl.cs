/*
 * Spawns one target at a random slot out of eight, and spawns another whenever isTargetHited is
 * raised, which Health.TargetDestroy does when a target is removed. It also holds the scene
 * references that other scripts look up through the GamePlayHandler object.
 */
using UnityEngine;

public class GamePlayHandl : MonoBehaviour {
	//Target holder
	 public GameObject[] TargetPositions=new GameObject[8];
	private	GameObject targetPos; 
	public GameObject PauseGamePanel;
	public GameObject HUDPanel;
	public GameObject Target;
	public bool isTargetHited;
	public GameObject Gun;
	public GameObject GunSpas;
	public GameObject GunMp4;
	public GameObject GunAk47;
	
	public GameObject bulletReloadingBar;
	// Use this for initialization
	void Start () {


		isTargetHited=false;
		// Random.Range with ints excludes the upper bound, so no is 0 to 7 and all eight slots
		// must be assigned.
		int no=Random.Range(0,8);
			targetPos=TargetPositions[no];
				// Placed 0.9 units below the slot, keeping the prefab's own rotation.
				GameObject.Instantiate(Target, new Vector3(targetPos.transform.position.x, targetPos.transform.position.y-0.9f,
                                                        targetPos.transform.position.z),
                                                        Target.transform.rotation);
	}
	
	// Update is called once per frame
	void Update () {
		if(isTargetHited){
							int no=Random.Range(0,8);
								targetPos=TargetPositions[no];
						GameObject.Instantiate(Target, new Vector3(targetPos.transform.position.x, targetPos.transform.position.y-0.9f,
                                                        targetPos.transform.position.z),
                                                        Target.transform.rotation);
			// Cleared after one spawn, so each hit yields exactly one new target; the same slot
			// may be picked again.
			isTargetHited=false;
		
		}
	}
			
	}
