/*
 * Base of the enemies: their stats, the state they are in, and the steps of their AI. UpdateRole
 * runs the Play...Ai step of the current state; subclasses override the steps they take.
 */
using UnityEngine;

public abstract class RoleI : MonoBehaviour {

	/// <summary>
	/// Shared by every role; each StartRole refreshes it when a Player-tagged object exists,
	/// otherwise the previous value stays.
	/// </summary>
	public static Transform playerObj;

	protected const float REACHTARGETDISTANCE = 1f;
	/// <summary>
	/// Sight range, in the units ToolsR.Distance2Pos returns.
	/// </summary>
	protected const float SIGHTDISTANCE = 15f;

	public RoleState roleState = RoleState.Idle;
	public float hitPlayRandom = 0.5f;
	public float roleAi = 50f;

	protected NavMeshAgent man;
	protected float blood = 100f;
	protected float fullBlood = 100f;
	protected float defense = 1f;
	protected float attackforce = 10f;
	protected float attackTimeInterval = 1f;
	protected float beginAttackTime;
	protected Transform towardPlayer;
	protected Vector3 destination;
	protected GameObject[] hidePoints;
	/// <summary>
	/// 0 means the current state's timer has not started; ChangeRoleState resets it so the next
	/// state's step starts its own timer on its first frame.
	/// </summary>
	protected float starTime;
	/// <summary>
	/// A per-state wait length, e.g. GangsterQ's 3 to 6 second ambush.
	/// </summary>
	protected float TIMELONG;
	protected int findingPlayerCount;

	/// <summary>
	/// Must run before UpdateRole, since the agent, towardPlayer and hidePoints are only set here.
	/// </summary>
	protected void StartRole () {
		man = GetComponent<NavMeshAgent> ();
		GameObject player = GameObject.FindGameObjectWithTag ("Player");
		if (player != null)
			playerObj = player.transform;
		GameObject cam = GameObject.FindGameObjectWithTag ("FPSCamera");
		// Aims at the FPS camera when one exists, else the player body; null if neither exists,
		// which CanSeeTarget and NoObstacle then treat as not visible.
		towardPlayer = cam != null ? cam.transform : playerObj;
		hidePoints = GameObject.FindGameObjectsWithTag ("HidePoint");
		// Falls back to the role itself so RandomDestination always has a point, which is then its
		// own position.
		if (hidePoints.Length == 0)
			hidePoints = new GameObject[] { gameObject };
		RandomDestination ();
	}

	/// <summary>
	/// States with no case here, such as Die and Reload, do nothing in this step; GangsterQ times
	/// the reload itself before calling this.
	/// </summary>
	protected void UpdateRole () {
		switch (roleState) {
		case RoleState.Idle: PlayIdleAi (); break;
		case RoleState.Hide: PlayHideAi (); break;
		case RoleState.ReadyFight: PlayReadyFightAi (); break;
		case RoleState.Fighting: PlayFightingAi (); break;
		case RoleState.RandomWalk: PlayRandomWalkAi (); break;
		case RoleState.FindingPlayer: PlayFindingPlayerAi (); break;
		case RoleState.SeekHostage: SeekHostageAi (); break;
		case RoleState.NurseHostage: NurseHostage (); break;
		case RoleState.FindingDestroyObj: PlayFindingDestroyAi (); break;
		case RoleState.FightingDestroyObj: PlayFightingDestroyAi (); break;
		case RoleState.FindingEggObj: PlayFindingEggAi (); break;
		case RoleState.FightingEggObj: PlayFightingEggAi (); break;
		}
	}

	/// <summary>
	/// Virtual so subclasses can add to a state change; overrides must still reset starTime.
	/// </summary>
	protected virtual void ChangeRoleState (RoleState state) {
		roleState = state;
		starTime = 0;
	}

	protected void RandomDestination () {
		destination = hidePoints[Random.Range (0, hidePoints.Length)].transform.position;
	}

	protected float Distance2Pos (Vector3 pos1, Vector3 pos2) {
		return ToolsR.Distance2Pos (pos1, pos2);
	}

	// In sight: near enough and nothing between the eyes and the target.
	protected bool CanSeeTarget (Transform target) {
		// Out of range fails without casting a ray.
		if (target == null || Distance2Pos (transform.position, target.position) > SIGHTDISTANCE)
			return false;
		return ClearLine (target);
	}

	// Turns toward the target a little each frame; true once it is about in front.
	protected bool TowardTarget (Transform target) {
		// Height is dropped so the role only turns around its vertical axis.
		Vector3 dir = target.position - transform.position;
		dir.y = 0;
		if (dir == Vector3.zero)
			return true;
		// Turns a fraction 8×deltaTime of the remaining angle, about 13% a frame at 60 fps, so the
		// turn slows as it closes in.
		transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (dir), 8f * Time.deltaTime);
		// A dot above 0.95 means within about 18 degrees of facing the target.
		return Vector3.Dot (transform.forward.normalized, dir.normalized) > 0.95f;
	}

	/// <summary>
	/// Like CanSeeTarget but with no distance limit.
	/// </summary>
	protected bool NoObstacle () {
		return towardPlayer != null && ClearLine (towardPlayer);
	}

	// The ray leaves from the eyes, past the role's own colliders; the target's own colliders do not hide it.
	private bool ClearLine (Transform target) {
		// Eyes sit 1.6 units above the role's pivot.
		Vector3 eye = transform.position + Vector3.up * 1.6f;
		Vector3 dir = target.position - eye;
		float dist = dir.magnitude;
		// Within half a unit of the eyes the target counts as visible with no ray.
		if (dist <= 0.5f)
			return true;
		RaycastHit hit;
		// The ray skips its first 0.5 units to clear the role's own body and stops at the target;
		// hitting nothing means a clear line.
		if (!Physics.Raycast (eye + dir.normalized * 0.5f, dir, out hit, dist - 0.5f))
			return true;
		// A hit still counts as clear when it lands on the target's hierarchy or the role's own.
		return hit.collider.transform.root == target.root || hit.collider.transform.root == transform.root;
	}

	/// <summary>
	/// Colliders go off so the body stops taking hits and blocking rays; the experience is added
	/// once per death, from the subclass's kill path.
	/// </summary>
	protected void RoleDIe () {
		foreach (Collider c in GetComponentsInChildren<Collider> ())
			c.enabled = false;
		LevelManager.instance.addexperience ();
	}

	/// <summary>
	/// Hits after roleState becomes Die are dropped, so one death is not counted twice.
	/// </summary>
	public void ApplyDamage (bool bHitHead) {
		if (roleState != RoleState.Die)
			Killed (bHitHead);
	}

	public void SetAttackforce (float v) { attackforce = v; }
	public void SetDefense (float v) { defense = v; }
	/// <summary>
	/// Sets current and full health together, so the health ratio shown starts at 1.
	/// </summary>
	public void SetBlood (float v) { blood = fullBlood = v; }
	public void SetAttackTimeInterval (float v) { attackTimeInterval = v; }
	public void SetRoleAi (float v) { roleAi = v; }
	public void SetHitPlayRandom (float v) { hitPlayRandom = v; }

	/// <summary>
	/// Steps default to doing nothing, so a subclass only overrides the states it uses.
	/// </summary>
	protected virtual void PlayIdleAi () {}
	protected virtual void PlayHideAi () {}
	protected virtual void PlayReadyFightAi () {}
	protected virtual void PlayFightingAi () {}
	protected virtual void PlayRandomWalkAi () {}
	protected virtual void PlayFindingPlayerAi () {}
	protected virtual void SeekHostageAi () {}
	protected virtual void NurseHostage () {}
	protected virtual void PlayFindingDestroyAi () {}
	protected virtual void PlayFightingDestroyAi () {}
	protected virtual void PlayFindingEggAi () {}
	protected virtual void PlayFightingEggAi () {}
	protected virtual void Killed (bool bHitHead) {}
	/// <summary>
	/// Public no-op hook for subclasses to override.
	/// </summary>
	public virtual void ReloadComplete () {}
}
