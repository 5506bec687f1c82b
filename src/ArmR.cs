/*
 * Animates four crosshair arm textures so they spread out while the player moves or fires and
 * settle back when idle. InitArm, run from Start, records each arm's resting coordinate. UpdateArm
 * chooses a mode from the player's move speed and the fire-button state, then eases each arm
 * toward an offset from its rest position with Mathf.Lerp.
 */
using UnityEngine;

public class ArmR : MonoBehaviour
{
	private int beginFingerIndex = -1;
	private bool bFingerMoveEnable = true;
	
	private GameObject armObj;
	
	public Vector3 armVec3;
	public Vector3 armSightVec3;
	
	private Vector2 beginFingerPos;
	private Quaternion lowerBodyDeltaRotation;
	private Quaternion lowerBodyDeltaRotation2;

	/// <summary>
	/// These statics are reset to 20 and 8 and then scaled in InitArm, so repeated calls do not
	/// compound. At 1600 pixels wide, for example, they become 40 and 16.
	/// </summary>
	public static float lSize = 20;
	public static float lsSize = 8;
	private float joyStickPressFingerIndex = -1;

	public GUITexture[] arms;
	/// <summary>
	/// Rest positions hold the y value for arms 0 and 1 and the x value for arms 2 and 3, so arms
	/// needs at least four entries.
	/// </summary>
	private float[] preArmsPos = new float[4];
	public bool bFirstLarge = false;
	public bool bSmall = false;
	public bool bSmall2 = true;
	public bool bLarge = false;
	public bool bMove = false;
	
	private float preTime;
	private float preTime2;
	public float lsTime = 8;

	private void InitArm() {
		lSize = 20;
		lsSize = 8;
		if(armObj == null) {
			armObj = GameObject.Find("Arms");
		}
		// A hidden Arms object is reactivated with all its children before the arm positions are
		// read.
		if(!armObj.active) {
			armObj.SetActiveRecursively(true);
		}
		
		armVec3.x = 400*AdjustGui.xScale;
		armVec3.y = 300*AdjustGui.yScale;
		armVec3.z = 0;
		
		armSightVec3.x = Screen.width * 0.5f;
		armSightVec3.y = Screen.height * 0.5f;
		armSightVec3.z = 0;
		
		float f = Screen.width / 800.0f;
		lSize *= f;
		lsSize *= f;
		preArmsPos[0] = arms[0].pixelInset.y;
		preArmsPos[1] = arms[1].pixelInset.y;
		preArmsPos[2] = arms[2].pixelInset.x;
		preArmsPos[3] = arms[3].pixelInset.x;
	}
	
	public void UpdateArm() {
		lsTime = 8;
		
		if(PlayerRManager.player.moveSpeed != 0) {//移动
			EnlargeArms();
		}else if(FireBtnClick.bPressedFireBtn){//发射
			ShootArms();
		}else{
			bFirstLarge = true;
			// When the player is neither moving nor firing, the arms freeze only while bMove is
			// set and bSmall is not; otherwise they ease back to rest. Setting bFirstLarge makes
			// the next burst of fire restart ShootArms' timer.
			if(!bSmall && bMove)
			{
				return;
			}
			
			SmallArms();
		}
	}
	
	public void ShootArms()
	{
		if(bFirstLarge)
		{
			preTime = Time.time;
			bFirstLarge = false;
		}
		
		// For the first second of firing, the arms ease toward full spread. After that they pulse
		// at half the easing rate: for 0 to 0.2 s after preTime2 they ease toward the small
		// spread, and for 0.2 to 0.4 s back toward full. Past 0.4 s, preTime2 restarts the cycle.
		float time = Time.time - preTime;
		if(time > 1)
		{
			lsTime = 4;
			float time2 = Time.time - preTime2;
			if(time2 <= 0.2f)
			{
				SmallArms2();
			}else if(time2 <= 0.4f)
			{
				EnlargeArms();
			}
			else
			{
				preTime2 = Time.time;
			}
		}else{
			EnlargeArms();
		}
	}
	
	public void EnlargeArms()
	{
		Rect tmp = arms[0].pixelInset;
		Rect tmp2 = arms[0].pixelInset;
		// Arm 0 moves up, arm 1 down, arm 2 left and arm 3 right. Each frame covers deltaTime
		// times lsTime of the remaining distance, about 13% at 60 fps with lsTime 8.
		tmp.y = Mathf.Lerp (tmp2.y, preArmsPos[0]+lSize, Time.deltaTime * lsTime);
		arms[0].pixelInset = tmp;
		
		tmp = arms[1].pixelInset;
		tmp2 = arms[1].pixelInset;
		tmp.y = Mathf.Lerp (tmp2.y, preArmsPos[1]-lSize, Time.deltaTime * lsTime);
		arms[1].pixelInset = tmp;
		
		tmp = arms[2].pixelInset;
		tmp2 = arms[2].pixelInset;
		tmp.x = Mathf.Lerp (tmp2.x, preArmsPos[2]-lSize, Time.deltaTime * lsTime);
		arms[2].pixelInset = tmp;
		
		tmp = arms[3].pixelInset;
		tmp.x = Mathf.Lerp (arms[3].pixelInset.x, preArmsPos[3]+lSize, Time.deltaTime * lsTime);
		arms[3].pixelInset = tmp;
	}
	
	private void SmallArms2()
	{
		Rect tmp = arms[0].pixelInset;
		Rect tmp2 = arms[0].pixelInset;
		tmp.y = Mathf.Lerp (tmp2.y, preArmsPos[0]+lsSize, Time.deltaTime * lsTime);
		arms[0].pixelInset = tmp;
		
		tmp = arms[1].pixelInset;
		tmp2 = arms[1].pixelInset;
		tmp.y = Mathf.Lerp (tmp2.y, preArmsPos[1]-lsSize, Time.deltaTime * lsTime);
		arms[1].pixelInset = tmp;
		
		tmp = arms[2].pixelInset;
		tmp2 = arms[2].pixelInset;
		tmp.x = Mathf.Lerp (tmp2.x, preArmsPos[2]-lsSize, Time.deltaTime * lsTime);
		arms[2].pixelInset = tmp;
		
		tmp = arms[3].pixelInset;
		tmp.x = Mathf.Lerp (arms[3].pixelInset.x, preArmsPos[3]+lsSize, Time.deltaTime * lsTime);
		arms[3].pixelInset = tmp;
	}
	
	public void SmallArms()
	{
		Rect tmp = arms[0].pixelInset;
		Rect tmp2 = arms[0].pixelInset;
		tmp.y = Mathf.Lerp (tmp2.y, preArmsPos[0], Time.deltaTime * lsTime);
		arms[0].pixelInset = tmp;
		
		tmp = arms[1].pixelInset;
		tmp2 = arms[1].pixelInset;
		tmp.y = Mathf.Lerp (tmp2.y, preArmsPos[1], Time.deltaTime * lsTime);
		arms[1].pixelInset = tmp;
		
		tmp = arms[2].pixelInset;
		tmp2 = arms[2].pixelInset;
		tmp.x = Mathf.Lerp (tmp2.x, preArmsPos[2], Time.deltaTime * lsTime);
		arms[2].pixelInset = tmp;
		
		tmp = arms[3].pixelInset;
		tmp.x = Mathf.Lerp (arms[3].pixelInset.x, preArmsPos[3], Time.deltaTime * lsTime);
		arms[3].pixelInset = tmp;
	}

	// Use this for initialization
	void Start () {
		InitArm();
	}
	
	// Update is called once per frame
	void Update () {
	}
}
