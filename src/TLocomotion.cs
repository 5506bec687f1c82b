/*
 * Drives an enemy's Animator from its AI every frame. Each Do method requests a base-layer state
 * by setting iBLState to a code (0 run, 1 walk, 2 reload, 3 crouch, 4 die, 5 idle, 6 shoot). Once
 * that state is playing, it sets the code to -1 so the transition is not requested again. Shooting
 * while walking, running or crouching also raises layer 1 to full weight and requests its shoot
 * state through iNLState, while fShoot and fDie carry the aim and death-variant values.
 */
using UnityEngine;

public class TLocomotion  {
	private Animator m_Animator;
	int m_iBLState;
	int m_iNLState;
	int m_fShoot;
	int m_fDie;

	private RoleI terrorist;
	
	public TLocomotion (Animator animator,RoleI t){
		m_Animator=animator;
		// The parameter hashes are computed once here, so the per-frame calls avoid string
		// lookups.
		m_iBLState=Animator.StringToHash("iBLState");
		m_iNLState=Animator.StringToHash("iNLState");
		m_fShoot=Animator.StringToHash("fShoot");
		m_fDie=Animator.StringToHash("fDie");
		
		terrorist=t;
	}
	
	public void DoRun(){
		m_Animator.SetLayerWeight(1, 0);  
		if(!m_Animator.GetCurrentAnimatorStateInfo(0).IsName("Base Layer.run")){
			m_Animator.SetInteger(m_iBLState,0);
		}else{
			m_Animator.SetInteger(m_iBLState,-1);	
		}
	}
	
	public void DoWalk(){
		m_Animator.SetLayerWeight(1, 0);  
		if(!m_Animator.GetCurrentAnimatorStateInfo(0).IsName("Base Layer.walk")){
			m_Animator.SetInteger(m_iBLState,1);
		}else{
			m_Animator.SetInteger(m_iBLState,-1);	
		}
	}
	
	/// <summary>
	/// Stays true from the reload request until the finish is reported, so ReloadComplete is called
	/// only once per reload.
	/// </summary>
	private bool bReload;
	
	public void DoReload(){
		m_Animator.SetLayerWeight(1, 0);  
			
			
		AnimatorStateInfo currentState=m_Animator.GetCurrentAnimatorStateInfo(0);
		
		if(!currentState.IsName("Base Layer.reload")){
			m_Animator.SetInteger(m_iBLState,2);
			bReload=true;
		}else{
			// normalizedTime reaches 1 when the reload clip has played through once. At that point
			// the role's ReloadComplete is called.
			if(bReload && currentState.normalizedTime>=1f){
				bReload=false;
				terrorist.ReloadComplete();	
			}
			m_Animator.SetInteger(m_iBLState,-1);	
		}
	}
	
	
	public void DoDie(float fdie){
		m_Animator.SetLayerWeight(1, 0);  
		if(!m_Animator.GetCurrentAnimatorStateInfo(0).IsName("Base Layer.die")){
			m_Animator.SetInteger(m_iBLState,4);
		}else{
			m_Animator.SetInteger(m_iBLState,-1);	
		}
		
		// fdie is set on every call, so the death variant is chosen by the value passed in.
		m_Animator.SetFloat(m_fDie,fdie);
	}
	
	public void DoIdle(){
		m_Animator.SetLayerWeight(1, 0);  
		if(!m_Animator.GetCurrentAnimatorStateInfo(0).IsName("Base Layer.idle")){
			m_Animator.SetInteger(m_iBLState,5);
		}else{
			m_Animator.SetInteger(m_iBLState,-1);	
		}
	}
	
	/// <summary>
	/// Unlike the other methods, this one leaves layer 1's weight as it was.
	/// </summary>
	public void DoShoot(float fshoot){
		if(!m_Animator.GetCurrentAnimatorStateInfo(0).IsName("Base Layer.shoot")){
			m_Animator.SetInteger(m_iBLState,6);
		}else{
			m_Animator.SetInteger(m_iBLState,-1);	
		}
		m_Animator.SetFloat(m_fShoot,fshoot);
	}
	
	/// <summary>
	/// The walk state plays on the base layer while layer 1, at full weight, plays its shoot state
	/// on top. fwalkshoot sets the aim blend.
	/// </summary>
	public void DoWalkShoot(float fwalkshoot){
		AnimatorStateInfo currentStateBase=m_Animator.GetCurrentAnimatorStateInfo(0);
		
		if (!currentStateBase.IsName ("Base Layer.walk")) {
						m_Animator.SetInteger (m_iBLState, 1);
				} else {
						m_Animator.SetInteger (m_iBLState, -1);	
				}

		m_Animator.SetLayerWeight(1, 1);  
		
		if(!m_Animator.GetCurrentAnimatorStateInfo(1).IsName("New Layer.shoot")){
			m_Animator.SetInteger(m_iNLState,0);
		}else{
			m_Animator.SetInteger(m_iNLState,-1);	
		}
		m_Animator.SetFloat(m_fShoot,fwalkshoot);
	}
	
	public void DoRunShoot(float frunshoot){
		AnimatorStateInfo currentStateBase=m_Animator.GetCurrentAnimatorStateInfo(0);
		
		if (!currentStateBase.IsName ("Base Layer.run")) {
						m_Animator.SetInteger (m_iBLState, 0);
				} else {
						m_Animator.SetInteger (m_iBLState, -1);	
				}

		m_Animator.SetLayerWeight(1, 1);  
		if(!m_Animator.GetCurrentAnimatorStateInfo(1).IsName("New Layer.shoot")){
			m_Animator.SetInteger(m_iNLState,0);
		}else{
			m_Animator.SetInteger(m_iNLState,-1);	
		}
		
		m_Animator.SetFloat(m_fShoot,frunshoot);
		
	}
	
	
	/// <summary>
	/// Works like the moving shots, but with crouch (code 3) as the base state.
	/// </summary>
	public void DoCrouchShoot(float  fcrouchshoot ){
		
		AnimatorStateInfo currentStateBase=m_Animator.GetCurrentAnimatorStateInfo(0);
		
		if (!currentStateBase.IsName ("Base Layer.crouch")) {
						m_Animator.SetInteger (m_iBLState, 3);
				} else {
						m_Animator.SetInteger (m_iBLState, -1);	
				}

		
		m_Animator.SetLayerWeight(1, 1);
		if(!m_Animator.GetCurrentAnimatorStateInfo(1).IsName("New Layer.shoot")){
			m_Animator.SetInteger(m_iNLState,0);
		}else{
			m_Animator.SetInteger(m_iNLState,-1);	
		}
		
		m_Animator.SetFloat(m_fShoot,fcrouchshoot);
	}
}
