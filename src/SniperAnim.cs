/*
 * Drives a weapon's view-model animations and tells parent scripts when firing may resume. draw,
 * reload and shoot1 clear bShoot and start a clip. Once no clip is playing, Update sets bShoot
 * again and sends setShoot(true) upward. Gun 8 instead runs pull-pin, then throw after 0.6
 * seconds, then deploy after 0.5 more.
 */
using System;
using UnityEngine;

public class SniperAnim : MonoBehaviour
{
	public GameObject gun;
	private float preShootTime = 0.0f;
	void Awake ()
	{
		animation.Stop ();
	}
	private bool bShoot = true;
	
	void Start ()
	{
	}
	
	void Update ()
	{
		if (!bShoot && !animation.isPlaying) {
			bShoot = true;
			gameObject.SendMessageUpwards("setShoot",true);	//make shoot anim play once
		}
	}
	
	public void idle ()
	{
		animation.CrossFade ("idle");
	}
	
	public void reload ()
	{
		if(PlayerRManager.player.curSelectedGun==8)	//deployment anim
		{
			bShoot=false;
		}else if(PlayerRManager.player.curSelectedGun==1){
			bShoot=true;
			// Gun 1 sends shell-insert messages at 0.1 and 0.6 seconds. At 1.5 seconds, m3draw
			// sends the bolt sound and clears bShoot, so shooting waits for the reload clip to
			// end.
			Invoke("m3Insert",0.1f);
			Invoke("m3Insert",0.6f);
			animation.Play("reload");
			Invoke("m3draw",1.5f);
		}else{
			bShoot = false;
			animation.Play ("reload");
		}
	}
	
	public void draw ()
	{
		if (PlayerRManager.player.curSelectedGun == 8) {		//Deployment
			DeployBomb();
		} else {

			WeaponR wr = GameR.weaponManager.GetCurSelectWeapon ();
			if (name.StartsWith ("v_m249")) {
				wr.SetShootingInterval (0.067f);
			} else if (name.Equals ("v_sfgun")) {
				// The interval is a share of the shoot clip: a 0.9-second clip at 0.22 gives 0.198
				// seconds between shots. Names starting with v_m249 use a fixed 0.067 seconds
				// instead.
				wr.SetShootingInterval (animation ["shoot1"].clip.length * 0.11f);
			} else if ("v_spas12ex2_2".Equals (name)) {
				wr.SetShootingInterval (animation ["shoot1"].clip.length * 0.66f);
			} else {
				wr.SetShootingInterval (animation ["shoot1"].clip.length * 0.22f);
			}
			bShoot = false;
			animation.Play ("draw");
		}
	}
	
	public void shoot1 ()
	{
		if (PlayerRManager.player.curSelectedGun == 8) {		//Deployment
			PullinBomb();
		} else {
			bShoot = false;
			animation.Stop ();
			animation ["shoot1"].speed = 1;
			animation.Play ("shoot1");
		}
	}
	
	public void shoot1Loop ()
	{
		
	}
	
	public void shootFast ()
	{
		if (!animation.IsPlaying ("shootfast")) {
			// Restarted only when not already playing, so held fire keeps a single ping-pong loop
			// running at 2.5 times speed.
			animation ["shootfast"].wrapMode = WrapMode.PingPong;
			animation ["shootfast"].speed = 2.5f;
			animation.Play ("shootfast");
		}
	}
	
	public void shootEmpty ()
	{

	}
	
	void PullinBomb()
	{
		animation["pullpin"].speed=1;
		animation.Play("pullpin");
		Invoke("throwBomb",0.6f);
	}
	
	void throwBomb(){
		animation["throw"].speed=1;
		animation.Play("throw");
		Invoke("DeployBomb",0.5f);
	}
	
	void DeployBomb(){
		bShoot = false;
		animation.Play("deploy");
	}
	
	public void BoltpullSound()
	{
		
	}
	
	public void m3draw(){
		SendMessageUpwards("BoltpullSound",SendMessageOptions.DontRequireReceiver);
		bShoot=false;
	}
	
	public void m3Insert(){
		SendMessageUpwards("InsertshellSound");
	}
}
