using UnityEngine;

[RequireComponent(typeof(Collider))]						//The object needs a Collider to receive mouse clicks
[RequireComponent(typeof(Rigidbody))]						//Parent Script could not run with out the Rigidbody
public class ThrowableObject : MonoBehaviour {
	
	public int strength = 20;								//Multiplier applied to the throw force
	public bool AlterUseOfGravity = true;
	
	[System.NonSerialized]									//The value will not survive on the serialization
	public static Camera cam;								//Camera shared by all throwable objects
	
	[System.NonSerialized]									//The value will not survive on the serialization
	public static Transform cameraTransform;				//Transform of the shared camera
	
	private Transform myTransform;
	private Rigidbody myRigidbody;
	private Vector3 myMagnitude = Vector3.zero;
	private Vector3 initialPosition;
	private float setZdepth;
	private bool activated = false;
	
	// Use this for Avtivation before the first Frame Update Start
	void Awake () {
		// The first throwable to wake fills these statics, and later throwables reuse that camera.
		if(cam == null || cameraTransform == null){
			cam = Camera.main;									//Utilizes the Camera
			cameraTransform = cam.transform;					//Utilizes the transform of the Camera.tag
		}
	}
	
	// Use this for initialization
	void Start () {
		myTransform = transform;								//Utilizes the transform of the Cube Projectile
		myRigidbody = rigidbody;								//Utilizes the Rigidbody of the Cube Projectile
		initialPosition = myTransform.position;					//Remember the starting position of the Projectile
	}
	
	// Update is called once per frame
	void Update () {
		if(activated) SetPosition();							//While activated the Cube follows the Mouse
	}
	
	public virtual void SetPosition () {						//First part of the Projectile starts with the Set position to collect Vectors
		// Once the body is kinematic, this block is skipped, so gravity and depth are set only on
		// the first frame of a drag.
		if(!myRigidbody.isKinematic){							//Make the Rigidbody kinematic the first time
			myRigidbody.isKinematic = true;
			if(AlterUseOfGravity)								//Applying Alternative use of gravity
				myRigidbody.useGravity = false;					//Cube will not except the gravity or the gravity will not affect the cube.
			// This Z difference is a valid ScreenToWorldPoint depth only while the camera looks
			// along the world Z axis.
			setZdepth = myTransform.position.z - cameraTransform.position.z;	//Distance on the Z axis between the Cube and the Camera
		}
		
		Vector3 mousePos = new Vector3();						//Utilizes new Vector3 mouse possition
		mousePos = Input.mousePosition;							//Mouse input will have a Vector 3 possition as well
		
		// Clamping keeps the cube on screen when the cursor leaves the window.
		mousePos.x = Mathf.Clamp(mousePos.x, 0, Screen.width);	//Cube mouse possition on the x-axis will be clamp between zero and the width of the screen
		mousePos.y = Mathf.Clamp(mousePos.y, 0,Screen.height);	//Cube mouse possition on the y-axis will be clamp between zero and the height of the screen
		
		Vector3 v = Camera.main.ScreenToWorldPoint(new Vector3( mousePos.x, mousePos.y, setZdepth ));	
		myTransform.position = v;								//The mouse x and y and setZdepth(distance of the Camera and the Cube) give the Cube possition in the World space
		// Example: moving 0.1 units in a 0.02 s frame gives 5 units/s, and strength 20 turns that
		// into a force of 100.
		myMagnitude = (myTransform.position - initialPosition) / Time.deltaTime;	//Velocity of the Cube since the last frame
		// The current position becomes the previous one for the next frame. On the first drag
		// frame the velocity is measured from the position stored in Start.
		initialPosition = myTransform.position;
		
		// Release is only noticed while activated, after this frame's move, so the last frame's
		// velocity is used.
		if( Input.GetMouseButtonUp(0) ) AddForce(myMagnitude);	//Releasing the left mouse button throws the Cube
	}
	
	//Clicking on the Cube activates it so it follows the mouse
	public virtual void OnMouseDown () { 
		activated = true; 
	}
	
	//Final Action of the Cube: it is released and pushed with the given velocity times the strength
	public virtual void AddForce ( Vector3 m ) {
		myRigidbody.isKinematic = false;						//The Cube will take note of the Gravity and will not be static
		if(AlterUseOfGravity)
			myRigidbody.useGravity = true;
		// This uses the default ForceMode.Force, so the push lasts for one physics step.
		myRigidbody.AddForce(m * strength);
		activated = false;										//The Cube no longer follows the mouse
	}
}
