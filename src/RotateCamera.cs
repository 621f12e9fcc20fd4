/*
 * Turns the camera by mouse drag, at the sensitivity copied from MenuHandler.turnSpeed when it
 * starts.
 */
using UnityEngine;

public class RotateCamera : MonoBehaviour {

 	/// <summary>
 	/// Start takes MenuHandler.turnSpeed, the sensitivity chosen in Options.
 	/// </summary>
 	public static float turnSpeed;
	float value;
	
	private Vector3 mouseOrigin;
 
	private bool isRotating;
		public GameObject SliderPanel;

	// Use this for initialization
	void Start () {
	turnSpeed=MenuHandler.turnSpeed;
		print("Turn SPPPPPPeed"+turnSpeed);
	}
	
	// Update is called once per frame
	void Update () {
	if(Input.GetMouseButtonDown(0))
        {
            
            // The origin stays fixed for the whole drag, so each frame turns by the total offset
            // from the press point, and holding the pointer still away from it keeps turning.
            mouseOrigin = Input.mousePosition;
			if(transform.rotation.y<147){
            isRotating = true;
			}
			else{
			isRotating=false;
			}
        }
 
        if(!Input.GetMouseButton(0))
        {
            
            isRotating = false;
        }
 
        if(isRotating == true)
        {
           
            // Turns the screen delta into a fraction of the view: dragging a tenth of the width to
            // the right at turnSpeed 6.33 yaws about 0.63 degrees per frame.
            Vector3 pos = Camera.main.ScreenToViewportPoint(Input.mousePosition - mouseOrigin);
 if(transform.rotation.y<147){
            // Pitch uses the camera's own right axis, and yaw uses the world up axis.
            transform.RotateAround(transform.position, transform.right, -pos.y * turnSpeed );
            transform.RotateAround(transform.position, Vector3.up, pos.x * turnSpeed );
 }
 else{
			print("Condition satisfied");
			}
        }
	}

	}
