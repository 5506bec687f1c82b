/*
 * Drives a hostage Animator through one integer parameter, iBLState: 0 up, 1 down, 2 stand, 3
 * walk, -1 no change requested. Each Do method is called every frame; it requests its state until
 * the Animator is in it, then sets the parameter back to -1.
 */
using UnityEngine;

public class HLocomotion
{
	private Animator m_Animator;

	private int m_iBLState;

	private Hostage hostage;

	private bool bUp;

	public HLocomotion(Animator animator, Hostage h)
	{
		m_Animator = animator;
		m_iBLState = Animator.StringToHash("iBLState");
		hostage = h;
	}

	public void DoUp()
	{
		AnimatorStateInfo currentState = m_Animator.GetCurrentAnimatorStateInfo(0);
		if (!currentState.IsName("Base Layer.up"))
		{
			m_Animator.SetInteger(m_iBLState, 0);
			bUp = true;
		}
		else
		{
			// normalizedTime reaching 1 means one full play of the up clip; bUp makes
			// StandComplete fire only once per rise.
			if (bUp && currentState.normalizedTime >= 1f)
			{
				bUp = false;
				hostage.StandComplete();
			}
			m_Animator.SetInteger(m_iBLState, -1);
		}
	}

	public void DoDown()
	{
		if (!m_Animator.GetCurrentAnimatorStateInfo(0).IsName("Base Layer.down"))
		{
			m_Animator.SetInteger(m_iBLState, 1);
		}
		else
		{
			m_Animator.SetInteger(m_iBLState, -1);
		}
	}

	public void DoStand()
	{
		if (!m_Animator.GetCurrentAnimatorStateInfo(0).IsName("Base Layer.stand"))
		{
			m_Animator.SetInteger(m_iBLState, 2);
		}
		else
		{
			m_Animator.SetInteger(m_iBLState, -1);
		}
	}

	public void DoWalk()
	{
		if (!m_Animator.GetCurrentAnimatorStateInfo(0).IsName("Base Layer.walk"))
		{
			m_Animator.SetInteger(m_iBLState, 3);
		}
		else
		{
			m_Animator.SetInteger(m_iBLState, -1);
		}
	}
}
