using UnityEngine;

// Description: Moves player in corridors by tracking the mouse position.
public class Movement : MonoBehaviour {

	public GameObject targetPoint;
	public Vector3 targetPoint2;
	public float positionY, positionZ;
	public GameObject back_rightDoorway, back_front_leftDoorway, leftDoorway, rightDoorway, front_rightDoorway, frontDoorway,
	front_back_rightDoorway, left_frontDoorway, backDoorway, allDoors;
	public GameObject leftDoorwayCollD, rightDoorwayCollD, frontDoorwayCollD, backDoorwayCollD;
	public GameObject leftDoorwayCollS, rightDoorwayCollS, frontDoorwayCollS, backDoorwayCollS, allCollS;
	public GameObject batteryRed;
	public string checkDoorway;
	public string checkLevel;
	Vector3 target;
	float speed = 5.0f;
	public bool canMove = true;
	public bool reachedTarget = true;

	// Use this for initialization
	void Start () {
		Screen.showCursor = true;
		// Cached scene name picks the neighbouring room for each doorway below; a scene not listed
		// under a doorway just sets checkDoorway and loads nothing.
		checkLevel = Application.loadedLevelName;
		targetPoint2 = new Vector3(transform.position.x,220,0);
		target = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		if(rigidbody.velocity.magnitude>0)
			Debug.Log("testttarget") ;
		if(canMove){
			// MoveTowards covers at most speed units a second, whatever the frame rate;
			// with target equal to the current position at start, the player stays put.
			transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
			if(Input.GetMouseButtonUp(0)){
				Debug.Log ("movement test");
				RaycastHit hit;
		     	Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		     	if (Physics.Raycast (ray,out hit)){
					target = hit.point;
					// The hit point keeps the player's own x, so a click only steers it in the y/z
					// plane.
					target.x = transform.position.x;
			 	}
			}
		}
	}

	/* Check if player has made contact with any
	 * collectibles or switches.
	 * 
	 *@param other - An object of any other game object
	 * with a collider that the player is touching.
	 */
	void OnCollisionEnter(Collision other){
		// The battery is checked before the doorways; LoadLevel takes effect after this frame, so
		// a doorway match in the same call also runs.
		if (other.gameObject == batteryRed.gameObject){
			Application.LoadLevel("Level3");
		}
		if(other.gameObject == leftDoorwayCollS.gameObject){
			checkDoorway = "left";
			// Room links: left and right pair 1 with 2 and 4, front and back pair 1 with 3 and 5,
			// and left and right also pair 5 with 6.
			if(checkLevel=="P&CLevel1")
				Application.LoadLevel("P&CLevel2");
			if(checkLevel=="P&CLevel4")
				Application.LoadLevel("P&CLevel1");
			if(checkLevel=="P&CLevel6")
				Application.LoadLevel("P&CLevel5");
		}
		if(other.gameObject == rightDoorwayCollS.gameObject){
			checkDoorway = "right";
			if(checkLevel=="P&CLevel1")
				Application.LoadLevel("P&CLevel4");
			if(checkLevel=="P&CLevel2")
				Application.LoadLevel("P&CLevel1");
			if(checkLevel=="P&CLevel5")
				Application.LoadLevel("P&CLevel6");
		}
		if(other.gameObject == frontDoorwayCollS.gameObject){
			checkDoorway = "front";
			if(checkLevel=="P&CLevel1")
				Application.LoadLevel("P&CLevel3");
			if(checkLevel=="P&CLevel5")
				Application.LoadLevel("P&CLevel1");
		}
		if(other.gameObject == backDoorwayCollS.gameObject){
			checkDoorway = "back";
			if(checkLevel=="P&CLevel1")
				Application.LoadLevel("P&CLevel5");
			if(checkLevel=="P&CLevel3")
				Application.LoadLevel("P&CLevel1");
		}
	}
}
