/*
 * Drives the on-screen left movement joystick in fight state and turns its position into four
 * direction checks. Start scales the touch-zone bounds to the screen size. Each fight frame,
 * Update moves the joystick graphics under a press in the lower-left zone and calls
 * JoystickAdjust. On release it hides and resets them, then calls arm.UpdateArm. bForward, bBack,
 * bLeft and bRight read the joystick held by GamePlayR.move. In the Windows editor they first
 * write the W, S, A and D key states into that joystick's position.
 */
using UnityEngine;


public class MoveR : MonoBehaviour
{
	public Joystick leftJoystick;
	private PlayerRManager playerRManager;

	[HideInInspector]
	public float xLeftJoyStick=280;//左边摇杆一点击相机就一动不动了(原因是鼠标点中摇杆外相机发生突变,解决办法x=280)

	private float preDragTime;
	private float xSS,xS;

	Vector3 rotateVec3;

	public GUITexture joyStickBg;
	public GUITexture joyStick;
	
	private float xBJ=65;
	private float yBtn=300;

	private ArmR arm;
	
	PlayerR player;
	
	/// <summary>
	/// Off the editor, forward needs y of at least 0.01 and |y| at least |x|. A diagonal tie such
	/// as (0.5, 0.5) therefore counts as forward and not right, because bLeft and bRight need |x|
	/// strictly larger.
	/// </summary>
	public bool bForward(){
				// In the editor each check overwrites one axis, and bForward and bBack both write
				// y. With only W held, calling bBack after bForward sets y back to 0.
				if(Application.platform == RuntimePlatform.WindowsEditor)
				{
						if(Input.GetKey("w"))
						{
							GamePlayR.move.leftJoystick.position.y = 1;
							return true;
						}
						else
						{
							GamePlayR.move.leftJoystick.position.y = 0;
							return false;
						}
				}
				else
				{
						if(GamePlayR.move.leftJoystick.position.y >= 0.01f && Mathf.Abs(GamePlayR.move.leftJoystick.position.y) >= Mathf.Abs(GamePlayR.move.leftJoystick.position.x)){
							return true;
						}else{
							return false;
						}
		
				}	
	}
	
	public bool bBack(){
				if(Application.platform == RuntimePlatform.WindowsEditor)
				{
						if(Input.GetKey("s"))
						{
							GamePlayR.move.leftJoystick.position.y = -1;
							return true;
						}
						else
						{
							GamePlayR.move.leftJoystick.position.y = 0;
							return false;
						}
				}
				else
				{
						if(GamePlayR.move.leftJoystick.position.y <= -0.01f &&  Mathf.Abs(GamePlayR.move.leftJoystick.position.y) >= Mathf.Abs(GamePlayR.move.leftJoystick.position.x)){
							return true;
						}else{
							return false;
						}
				}
	}
	
		public bool bLeft(){
				if(Application.platform == RuntimePlatform.WindowsEditor)
				{
						if(Input.GetKey("a"))
						{
							GamePlayR.move.leftJoystick.position.x = -1;
							return true;
						}
						else
						{
							GamePlayR.move.leftJoystick.position.x = 0;
							return false;
						}
				}
				else
				{
						if(GamePlayR.move.leftJoystick.position.x <= -0.01f && Mathf.Abs(GamePlayR.move.leftJoystick.position.y) < Mathf.Abs(GamePlayR.move.leftJoystick.position.x)){
							return true;
						}else{
							return false;
						}
				}
	}
	
		public bool bRight(){
				if(Application.platform == RuntimePlatform.WindowsEditor)
				{
						if(Input.GetKey("d"))
						{
							GamePlayR.move.leftJoystick.position.x = 1;
							return true;
						}
						else
						{
							GamePlayR.move.leftJoystick.position.x = 0;
							return false;
						}
				}
				else
				{
						if(GamePlayR.move.leftJoystick.position.x >= 0.01f && Mathf.Abs(GamePlayR.move.leftJoystick.position.y) < Mathf.Abs(GamePlayR.move.leftJoystick.position.x)){
							return true;
						}else{
							return false;
						}
				}
	}


	void  Start ()
	{
		player = PlayerRManager.GetPlayer ();
		arm = GameObject.FindGameObjectWithTag ("Games").GetComponent <ArmR>();
		xLeftJoyStick *= AdjustGui.xScale;
		// xSS and xS both hold 800 over the screen width, for example 0.5 on a screen 1600 pixels
		// wide.
		xSS = xS = 800.0f / Screen.width;
		xBJ *= AdjustGui.xScale;
		// yBtn is the top of the touch zone, scaled from a 480-pixel-tall layout, so 300 becomes
		// 600 on a screen 960 pixels tall.
		yBtn *= Screen.height / 480f;
	}

	void Update()
	{
		if (GameR.gameState == GameState.FIGHT) {
			if (Application.platform == RuntimePlatform.WindowsEditor) {														
					if (Input.GetMouseButtonDown (0)) {
							Vector2 v = Input.mousePosition;
							if (v.x <= GamePlayR.move.xLeftJoyStick && v.y <= yBtn && !CameraSliderClick.bClickCameraSlider) {
									Rect r = joyStickBg.pixelInset;
									// Centers the background on the press. With a 100×100 inset
									// and a press at (150, 200), the inset origin becomes (100,
									// 150).
									r.x = v.x - r.width * 0.5f;
									r.y = v.y - r.height * 0.5f;
									joyStickBg.pixelInset = r;
									r = joyStick.pixelInset;
									r.x = v.x - r.width * 0.5f;
									r.y = v.y - r.height * 0.5f;
									joyStick.pixelInset = r;
									leftJoystick.JoystickAdjust ();
									joyStickBg.gameObject.SetActive (true);
									joyStick.gameObject.SetActive (true);
							} else
									return;
					} else {
							leftJoystick.ResetJoystick ();
					}
			} else {
				//左边操控器
				for (int i = 0; i < Input.touchCount; i++) {
					Touch t = Input.GetTouch (i);
					Vector2 v = t.position;
					// A touch counts only left of the bound on GamePlayR.move, below yBtn, and
					// while the camera slider isn't held.
					if (v.x <= GamePlayR.move.xLeftJoyStick) {
						if (t.position.y <= yBtn && !CameraSliderClick.bClickCameraSlider) {
							// Only Began and Ended are handled, so moved and stationary touches
							// leave the graphics where they are.
							if (t.phase == TouchPhase.Began) {
								//初始化    
								Rect r = joyStickBg.pixelInset;
								Vector2 vt = Input.GetTouch (i).position;
								r.x = vt.x - r.width * 0.5f;
								r.y = vt.y - r.height * 0.5f;
								joyStickBg.pixelInset = r;
								r = joyStick.pixelInset;
								r.x = vt.x - r.width * 0.5f;
								r.y = vt.y - r.height * 0.5f;
								joyStick.pixelInset = r;
								//微调最小半径，以免误触相机转动
								leftJoystick.JoystickAdjust ();
								joyStickBg.gameObject.SetActive (true);
								joyStick.gameObject.SetActive (true);
							} else if (t.phase == TouchPhase.Ended) {
								joyStickBg.gameObject.SetActive (false);
								joyStick.gameObject.SetActive (false);
								leftJoystick.ResetJoystick ();
							}
						}
					}
				}
			}
			// The arm update runs after the joystick handling on every fight frame that gets this
			// far.
			arm.UpdateArm ();
		}
	}

	public void FingerGestures_OnFingerMove(DragGesture gesture)
	{
	}

	public void OnFingerDown(FingerDownEvent ee)
	{
	}
}
