/*
 * Follows the player car with a camera rig that cycles between orbit, first-person and wheel
 * views. SetCar must run once a car is assigned: it caches the Rigidbody, the child Camera and the
 * Drivetrain, reads distances from the car's CameraSettings, and registers the car with
 * GameManager and the minimap. In orbit mode LateUpdate either follows behind the car with damped
 * yaw and height or, while UISmoothRotator.CamRot is set, orbits the car from touch drag.
 * ChangeCamera reparents the rig to mount points on the Drivetrain for the other two views and
 * places the arrow object to suit each view.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarCamera : MonoBehaviour {
	public static CarCamera instance;

	public enum CameraType: int {	
		Orbit = 0,
		FPS = 1,
		Wheel = 2
	}

	/// <summary>
	/// Current view; ChangeCamera advances it from Orbit to FPS to Wheel and back to Orbit.
	/// </summary>
	public CameraType CurCamera;

	public Transform playerCar;
	private Rigidbody playerRigid;
	[HideInInspector]
	public Drivetrain carScript;

	private bool isOrbit = true;
	private Camera _childCam;

	public GameObject Arrow;

	/// <summary>
	/// Follow distance from CameraSettings, restored when touch orbiting ends.
	/// </summary>
	private float dis_default;

	[Space]
	[Header("Orbit Camera")]
	public float distance = 6.0f;
	public float height = 2.0f;
	public float heightOffset = 0.75f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;

	public float minimumFOV = 50.0f;
	public float maximumFOV = 70.0f;
	public float maximumTilt = 15;
	float defaultHeight;
	float tiltAngle;
	[HideInInspector]
	public float distanceMax = 5.0f;
	public float SmoothAcc;
	public float xSpeed = 250.0f; 
	public float ySpeed = 120.0f;
	public float yMinLimit = -20f;
	public float yMaxLimit = 80f;
	/// <summary>
	/// Orbit yaw (x) and pitch (y) in degrees, seeded from the rig's rotation by FixRot.
	/// </summary>
	float x = 0.0f;
	float y = 0.0f;
	float zoom;
	public LayerMask layerMask;

	/// <summary>
	/// Records whether the last orbit frame was a follow frame, so the switches between follow and
	/// drag run their one-time setup only once.
	/// </summary>
	private bool wasFollowing = false;

	[Space]
	[Header("FPS Camera")]
	public int tst = 0;

	[Space]
	[Header("Wheel Camera")]
	public int tst2 = 0;
	bool isCarDetermited;

	private void Awake()
	{
		instance = this;
	}

	void Start () {
		if(!playerCar){return;}
		SetCar ();
	}

	/// <summary>
	/// Copies the current Euler angles into the orbit angles so a drag starts from the view on
	/// screen instead of jumping, and pins distanceMax to the current distance.
	/// </summary>
	public void FixRot(){
		Vector3 angles = transform.eulerAngles;
		this.x = angles.y;
		this.y = angles.x;
		distanceMax = distance;
	}

	public void SetCar(){
		//Get player Rigidbody
		playerRigid = playerCar.gameObject.GetComponent<Rigidbody>();
		//Get child camera
		_childCam = transform.GetChild(0).GetComponent<Camera>();
		carScript = playerCar.GetComponent<Drivetrain>();

		// Passing true only sets the near clip plane to 2.0; it does not change the view.
		ChangeCamera (true);
		carScript = playerCar.GetComponent<Drivetrain>();

		//get distance settings
		distance = carScript.gameObject.GetComponent<CameraSettings>().Distance;
		height = carScript.gameObject.GetComponent<CameraSettings>().Height;
		heightOffset = carScript.gameObject.GetComponent<CameraSettings>().HeightOffset;
		GameManager.instance.PlayerCar = carScript.gameObject;
		FixRot();
		// Saved after CameraSettings is read so follow mode can return to this distance.
		dis_default = distance;

		MiniMapCamera.instanca._car = carScript.transform;
		isCarDetermited = true;
	}

	void Update() {
		if(!playerCar || !playerRigid){return;}

		// Fetches the components again whenever the car's components change or go missing.
		if(playerRigid != playerCar.gameObject.GetComponent<Rigidbody>()){
			playerRigid = playerCar.gameObject.GetComponent<Rigidbody>(); 
		}

		if(!carScript){
			carScript = playerCar.GetComponent<Drivetrain>();
		}

		if(!_childCam){
			_childCam = transform.GetChild(0).GetComponent<Camera>();
		}

		if(!isCarDetermited){
			SetCar();
		}

		if (isOrbit) {
			if (!UISmoothRotator.CamRot) {
				// Lateral velocity in car space is clamped to ±35, and tiltAngle eases toward it
				// at a rate of 2 per second.
				tiltAngle = Mathf.Lerp (tiltAngle, Mathf.Clamp (-playerCar.InverseTransformDirection (playerRigid.velocity).x, -35, 35), Time.deltaTime * 2);
				if (!_childCam) {
					_childCam = GetComponent<Camera> ();
				}
			}
		}
		CalcAcceleration ();
	}

	public void LateUpdate () {
		if(!playerCar || !playerRigid){return;}

		if(!isCarDetermited){
			SetCar();
		}

		if(isOrbit){
			if(!playerCar || !playerRigid){
				return;
			}

			if (UISmoothRotator.CamRot) {
				// wasFollowing is true only after a follow frame, so the first drag frame resyncs the
				// angles from the current view.
				if (wasFollowing) {
					FixRot ();
					wasFollowing = false;
				}
				// Touch delta in pixels is scaled by speed × 0.002: a 50-pixel horizontal drag
				// with xSpeed 250 adds 25 degrees of yaw.
				x += Input.GetTouch (UISmoothRotator.FingerID).deltaPosition.x * xSpeed * 0.002f;
				y -= Input.GetTouch (UISmoothRotator.FingerID).deltaPosition.y * ySpeed * 0.002f;
				y = ClampAngle (y, yMinLimit, yMaxLimit);
				Quaternion rotation = Quaternion.Euler (y, x, 0);
				zoom = distanceMax;
				distance = zoom;
				// Places the rig distance + 0.5 behind the car along the orbit rotation; the Lerp
				// and Slerp at rate 15 smooth the move.
				Vector3 position = rotation * new Vector3 (0.0f, 0.0f, -distance - 0.5f) + playerCar.position;
				transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime * 15);
				transform.position = Vector3.Lerp (transform.position, position, Time.deltaTime * 15);
			} else {
				if (!wasFollowing) {
					distance = dis_default;
					wasFollowing = true;
				}
				var wantedRotationAngle = playerCar.eulerAngles.y;
				var wantedHeight = playerCar.position.y + (height);
				var currentRotationAngle = transform.eulerAngles.y;
				var currentHeight = transform.position.y;
				// Yaw and height each ease toward the car's values by their damping × deltaTime,
				// so a larger damping value catches up faster.
				currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
				currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);

				var currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);

				transform.position = playerCar.position;
				transform.position -= currentRotation * Vector3.forward * distance;

				// Height is replaced after the horizontal offset, so only the damped height plus
				// defaultHeight sets the vertical position.
				transform.position = new Vector3 (transform.position.x, currentHeight + defaultHeight, transform.position.z);
				transform.LookAt (new Vector3 (playerCar.position.x, playerCar.position.y + heightOffset, playerCar.position.z));
			}
		}
	}
	//---------------------------------Change Camera
	public void ChangeCamera(bool isFirstForCamClipPlane=false) {
		// SetCar calls this with true to set the initial near clip plane without switching view.
		if(isFirstForCamClipPlane){
			_childCam.nearClipPlane = 2.0f;
			return;
		}

		if (CurCamera == CameraType.Orbit) {
			isOrbit = false;
			// Parenting to the Drivetrain mount and zeroing the local transform makes the rig ride
			// with the car; LateUpdate skips its follow code while isOrbit is false.
			transform.SetParent(playerCar.GetComponent<Drivetrain>().FPS_CamPos);
			transform.localPosition = Vector3.zero;
			transform.localRotation = Quaternion.Euler (0, 0, 0);
			CurCamera = CameraType.FPS;
			_childCam.nearClipPlane = 0.3f;
			Arrow.transform.localPosition = new Vector3 (0.25f, 0.03f, 1f);
			Arrow.transform.localScale = new Vector3 (0.19f, 0.19f, 0.19f);

		} else if (CurCamera == CameraType.FPS) {
			isOrbit = false;
			transform.SetParent(playerCar.GetComponent<Drivetrain>().Wheel_CamPos);
			transform.localPosition = Vector3.zero;
			transform.localRotation = Quaternion.Euler (0, 0, 0);
			CurCamera = CameraType.Wheel;
			_childCam.nearClipPlane = 1.3f;
			Arrow.transform.localPosition = new Vector3 (-1.39f, 1.21f, 4.65f);
			Arrow.transform.localScale = new Vector3 (1f, 1f, 1f);

		} else if (CurCamera == CameraType.Wheel) {
			transform.localPosition = Vector3.zero;
			transform.localRotation = Quaternion.Euler (0, 0, 0);
			// Unparenting hands the rig back to LateUpdate's orbit code.
			transform.parent = null;
			isOrbit = true;
			CurCamera = CameraType.Orbit;
			_childCam.nearClipPlane = 2.5f;
			Arrow.transform.localPosition = new Vector3 (-1.39f, 1.21f, 4.65f);
			Arrow.transform.localScale = new Vector3 (1f, 1f, 1f);
		}
	}

	void CalcAcceleration() {
		//Smooth Accelerometer
		SmoothAcc = Mathf.Lerp(SmoothAcc, Input.acceleration.x,        Time.deltaTime*7);
	}

	/// <summary>
	/// Wraps one full turn into range and then clamps: 400 becomes 40, and -20 with limits of -20
	/// to 80 stays -20.
	/// </summary>
	float ClampAngle ( float angle, float min, float max) {
		if (angle < -360)
			angle += 360;
		if (angle > 360)
			angle -= 360;
		return Mathf.Clamp (angle, min, max);
	}
}
