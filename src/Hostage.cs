/*
 * Runs one hostage: it stays down and calls for help every 2 to 4.5 s until rescued, then stands
 * up and follows the player with a NavMeshAgent. Rescued starts the Up state; HLocomotion calls
 * StandComplete when the rise finishes, which sets bRescued, notifies HostageRescueModeManager and
 * plays a thanks line. Role and animation update in LateUpdate only while playing or after game
 * over.
 */
using System;
using UnityEngine;

public class Hostage : MonoBehaviour
{
	public HostageRoleState roleState = HostageRoleState.Down;

	public bool bRescued;

	private HLocomotion hLocomotion;

	protected Animator animator;

	public static Transform player;

	private NavMeshAgent hostageNav;

	/// <summary>
	/// Static, so all hostages share one go line: it plays when any hostage starts walking, at most
	/// once every 2 s, and rearms when one stands.
	/// </summary>
	private static bool bPlayGo;

	private static float playGoTime;

	private void Start()
	{
		animator = GetComponent<Animator>();
		hLocomotion = new HLocomotion(animator, this);
		player = GameObject.FindGameObjectWithTag("Player").transform;
		hostageNav = GetComponent<NavMeshAgent>();
		Invoke("PlayHelpMe", UnityEngine.Random.Range(2f, 4.5f));
	}

	public void PlayHelpMe()
	{
		if (!bRescued)
		{
			AudioSource.PlayClipAtPoint(GamePlayR.gameSoundResPlay.GetHelpMe(), transform.position);
			Invoke("PlayHelpMe", UnityEngine.Random.Range(2f, 4.5f));
		}
	}

	private void LateUpdate()
	{
		if (GameR.gameState == GameState.PLAY || GameR.gameManager.bGameOver)
		{
			UpdateRole();
			UpdateAnim();
		}
	}

	private void UpdateRole()
	{
		if (bRescued)
		{
			hostageNav.SetDestination(player.position);
			// Within 2 units of the player the hostage stops and stands; farther away it keeps
			// walking.
			if (hostageNav.remainingDistance <= 2f)
			{
				hostageNav.Stop();
				roleState = HostageRoleState.Stand;
			}
			else
			{
				hostageNav.SetDestination(player.position);
				roleState = HostageRoleState.Walk;
			}
		}
	}

	public void Rescued()
	{
		roleState = HostageRoleState.Up;
	}

	public void StandComplete()
	{
		roleState = HostageRoleState.Stand;
		bRescued = true;
		HostageRescueModeManager.hostageRescueModeManager.CheckHostage();
		AudioSource.PlayClipAtPoint(GamePlayR.gameSoundResPlay.GetThanks(), transform.position);
	}

	private void UpdateAnim()
	{
		switch (roleState)
		{
		case HostageRoleState.Stand:
			bPlayGo = false;
			hLocomotion.DoStand();
			break;
		case HostageRoleState.Up:
			hLocomotion.DoUp();
			break;
		case HostageRoleState.Down:
			hLocomotion.DoDown();
			break;
		case HostageRoleState.Walk:
			hLocomotion.DoWalk();
			if (!bPlayGo && Time.time - playGoTime > 2f)
			{
				playGoTime = Time.time;
				GamePlayR.gameSoundResPlay.PlayGo();
				bPlayGo = true;
			}
			break;
		}
	}
}
