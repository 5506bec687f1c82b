/*
 * Turns the first-person transform from mouse drags in the Windows editor, or from touch drags
 * right of the left joystick on devices. Each physics step adds input, scaled by GameR sensitivity
 * and camera field of view, to an accumulated yaw and pitch. It clamps them and eases the rotation
 * toward the original rotation turned by those angles, with roll forced to zero. UpdateSmoothLook
 * is an older path that rotates directly.
 */
using UnityEngine;

/// <summary>
/// first_person camera control class
/// </summary>
public class SmoothMouseLook : MonoBehaviour
{
	public float sensitivity = 4f;

	[HideInInspector]
	public float sensitivityAmt = 4f;
	public float smoothSpeed = 0.350000f;
	private float minimumX = -360f;
	private float maximumX = 360f;
	private float minimumY = -85f;
	private float maximumY = 85f;
	[HideInInspector]
	public float rotationX;
	[HideInInspector]
	public float rotationY;
	[HideInInspector]
	public float inputY;
	private Quaternion originalRotation;
	private Transform myTransform;

	[HideInInspector]
	public float recoilX = 0f;

	[HideInInspector]
	public float recoilY = 0f;
	private float xSS;	//range 1-800 for screen scale conversion from 400 to screen width
	public static SmoothMouseLook smoothMouseLook;

	void Awake ()
	{
		// Places the player through the game manager in Awake, before this Start reads the
		// settings.
		GameR.gameManager.SetPlayerPosition();
	}
	
	void Start ()
	{
		smoothMouseLook = this;

		sensitivity = GameR.sensitivityValue;
		smoothSpeed = GameR.smoothSpeed;

		// MAKE THE CAMERA NOT FOLLOW LOOK IF IT IS ATTACHED AS A CHILD
		if (Application.platform != RuntimePlatform.WindowsEditor)
		{
			if (rigidbody)
			{
				rigidbody.freezeRotation = true;
			}
		}
		else
		{
			if (rigidbody)
			{
				rigidbody.freezeRotation = true;
			}
		}
		myTransform = transform;
		originalRotation = myTransform.localRotation;
		sensitivityAmt = sensitivity;
		// A 1600-pixel-wide screen gives 0.5; only UpdateSmoothLook uses this value.
		xSS = 800f / Screen.width;
	}
	void FixedUpdate()
	{
		if (Application.platform == RuntimePlatform.WindowsEditor)
		{
			//Freestyle PC mouse
			UpdateSmoothMouseLook(0);
		}
		else
		{
			if (Input.touchCount == 0)
			{
				UpdateSmoothMouseLook(0);
			}
			else
			{
				// Every touch is fed in turn, so two touches moving on the look side both add to
				// the turn.
				for(int i=0;i<Input.touchCount;i++)
				{
					Touch t=Input.GetTouch(i);
					
					UpdateSmoothMouseLook(i);

				}
			}
		}
	}
	/// <summary>
	/// deprecated first person camera
	/// </summary>
	/// <param name="touchi"></param>
	public void UpdateSmoothLook(int touchi)
	{
		if(GameR.gameState==GameState.MAIN){
			float mouseX = 0;
			float mouseY =0;
			if (Application.platform == RuntimePlatform.WindowsEditor)
			{
				mouseX = Input.GetAxisRaw("Mouse X");
			    mouseY = Input.GetAxisRaw("Mouse Y");
			}else{
				mouseX = Input.GetTouch(touchi).deltaPosition.x;
				mouseY = Input.GetTouch(touchi).deltaPosition.y;
			}
		    // At a field of view of 60, 60 times 0.0167 is about 1, so degrees per pixel come
		    // close to xSS times sensitivity.
		    float yRotation = xSS * Camera.mainCamera.fov * 0.0167f * GameR.sensitivityValue;
		    var x =  -mouseY * yRotation;
		    var y =  mouseX * yRotation;
		    transform.Rotate(x, 0, 0);
		    transform.Rotate(0, y, 0);
		    var z = transform.eulerAngles;
		    z.z = 0;
		    transform.eulerAngles = z;
		}
	}
	public void UpdateSmoothMouseLook(int touchi)
	{
		// Skipped while paused, which also keeps the Slerp factor's division by timeScale away
		// from zero.
		if (Time.timeScale > 0 && Time.deltaTime > 0)
		{
			if (Application.platform == RuntimePlatform.WindowsEditor)
			{
				if (Input.GetMouseButton(0))
				{
					// Input only counts while the left button is held, and mouse axes get an extra
					// factor of 50 over the touch path.
					rotationX += Input.GetAxisRaw("Mouse X") * GameR.sensitivityValue * Camera.mainCamera.fov*0.0167f * Time.timeScale * 50f;
		     		rotationY += Input.GetAxisRaw("Mouse Y") * GameR.sensitivityValue * Camera.mainCamera.fov*0.0167f * Time.timeScale * 50f;
				}
			}
			else
			{
				if(Input.touchCount>0)
				{
					// Touches left of GamePlayR.move.xLeftJoyStick are ignored, as are touches
					// that are not in the Moved phase.
					if(Input.GetTouch(touchi).position.x>=GamePlayR.move.xLeftJoyStick)
						if(Input.GetTouch(touchi).phase==TouchPhase.Moved)
						{
							rotationX += Input.GetTouch(touchi).deltaPosition.x * GameR.sensitivityValue * Camera.mainCamera.fov*0.0167f  * Time.timeScale;
				     		rotationY += Input.GetTouch(touchi).deltaPosition.y * GameR.sensitivityValue * Camera.mainCamera.fov*0.0167f * Time.timeScale;
						}
				}
				
			}
		
		     // Pitch stays within plus or minus 85 degrees, so the view never tips past vertical.
		     rotationX = ClampAngle (rotationX, minimumX, maximumX);
		     rotationY = ClampAngle (rotationY, minimumY, maximumY);
		
			inputY = rotationY;
		     Quaternion xQuaternion = Quaternion.AngleAxis(rotationX, Vector3.up);
		     Quaternion yQuaternion = Quaternion.AngleAxis(rotationY, -Vector3.right);
		
		     // With smoothSpeed 0.35 at 60 frames per second, the factor is about 0.35, so each
		     // step covers about a third of the remaining angle.
		     myTransform.rotation = Quaternion.Slerp(myTransform.rotation, originalRotation * xQuaternion * yQuaternion, GameR.smoothSpeed*Time.smoothDeltaTime*60/Time.timeScale);
		
			//WE DONT ROTATE ARMS
			myTransform.rotation = Quaternion.Euler (myTransform.rotation.eulerAngles.x, myTransform.rotation.eulerAngles.y, 0);
		}
	}
	
	public static float ClampAngle (float angle, float min, float max)
	{
		// The remainder keeps its sign, so 370 becomes 10 and -370 becomes -10 before clamping.
		angle = angle % 360;
		if ((angle >= -360F) && (angle <= 360F))
		{
			if (angle < -360F)
			{
				angle += 360F;
			}
			if (angle > 360F)
			{
				angle -= 360F;
			}
		}
		return Mathf.Clamp (angle, min, max);
	}
}
