/*
 * Plays the held weapon's animation clips by selected gun slot and gates firing with bShoot: calls
 * that start a clip clear it, and Update restores it once nothing plays, sending setShoot true
 * upward. Grenade firing chains pull-pin, throw and deploy by timed Invokes; slot 1 reload
 * schedules two shell-insert sound messages, then a bolt-pull cue.
 */
using UnityEngine;

public class WeaponAnimR : MonoBehaviour {
	private float preShootTime;
	private bool bShoot = true ;
	// Use this for initialization
	void Awake () {
		animation.Stop();
	}
	
	void Start () {
	}
	
	void Update () {


		// Runs each frame, so setShoot is sent once, on the first frame after the clip ends.
		if(bShoot == false	&& animation.isPlaying == false){
			bShoot = true ;
			gameObject.SendMessageUpwards("setShoot",true);
		}
	}
	
	public void idle(){
		animation.CrossFade("idle");
	}
	
	public void reload(){
		if(PlayerRManager.player.curSelectedGun == 8){//grenade
			bShoot = false;
		}else if(PlayerRManager.player.curSelectedGun == 1){//gun with shot one bullet each time
			bShoot = true;
			Invoke("m3Insert", 0.1f);
			Invoke("m3Insert", 0.6f);
			animation.Play("reload");
			Invoke("m3draw", 1.5f);
		}else{
			bShoot = false;
			animation.Play("reload");
		}
	}
	public void draw(){
		if(PlayerRManager.player.curSelectedGun == 8){
			DeployBomb();
		}else{
			WeaponR wp = GameR.weaponManager.GetCurSelectWeapon();
			// Interval is 22% of shoot1's length; a 1 s clip allows one shot per 0.22 s.
			wp.SetShootingInterval(animation["shoot1"].clip.length*0.22f);
			bShoot = false;
			animation.Play("draw");
		}
	}
	
	public void shoot1(){
		if(PlayerRManager.player.curSelectedGun == 8){
			PullinBomb();
		}else{
			bShoot = false ;
			// Stopping first makes a repeated shot restart shoot1 from its start.
			animation.Stop();
			animation["shoot1"].speed = 1;
			animation.Play("shoot1");
		}
	}
	
	public void shoot1Loop(){
	}

	public void shootFast(){
		if(!animation.IsPlaying("shootfast")){
			animation["shootfast"].wrapMode = WrapMode.PingPong ;
			animation["shootfast"].speed = 2.5f;
			animation.Play("shootfast");
		}
	}
	
	// use for shoot empty
	public void shootEmpty(){
	}
	
	private void PullinBomb(){
		animation["pullpin"].speed = 1;
		animation.Play("pullpin");
		Invoke("throwBomb",0.6f);
	}
	
	private void throwBomb(){
		animation["throw"].speed = 1;
		animation.Play("throw");
		Invoke("DeployBomb",0.5f);
	}
	
	private void DeployBomb(){
		bShoot = false;
		animation.Play("deploy");
	}

	
	public void BoltpullSound(){

	}

	public void m3draw(){//gun with shot one bullet each time
		SendMessageUpwards("BoltpullSound",SendMessageOptions.DontRequireReceiver);
		bShoot = false;
	}

	public void m3Insert(){
		SendMessageUpwards("InsertshellSound");
	}
}
