/*
 * Drives a player character: Update reads jump and punch keys, while FixedUpdate turns input axes
 * into CharacterController motion with gravity and moving-ground carry and feeds speeds to the
 * Animator. GroundDeal tracks landings and ground motion, and timed Invokes end the punch and
 * forced-movement windows.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using DarkTonic.MasterAudio;
public class HeroPlayer : MonoBehaviour
{
	public Animator animator;
	CharacterController controller;
	public float forwardVelocity;

	bool autoMove;
	float automoveSpeed=5;
	float nowSpeed;

	public Transform groundTransform;

	bool isGround;
	public string[] stateList;
	public string nowState;
	public float speed = 6.0F;
	public float jumpSpeed = 5F;
	public float rotateSpeed = 100;
	public float backSpeed=1;
	public float gravity = 20.0F;
	public Vector3 groundSpeed = Vector3.zero;
	private Vector3 moveDirection = Vector3.zero;

	Vector3 oldGroundPositionSave = Vector3.zero;

	public bool ishiter=true;

	void Start () {
		animator =GetComponent<Animator>();
		controller = GetComponent<CharacterController>();
	}

	void Update()
	{


		// isGround comes from the last physics step's GroundDeal; the upward y set here is used by
		// the next FixedUpdate.
		if (CrossPlatformInputManager.GetButtonDown("Jump")&&isGround)
		{
			moveDirection.y = jumpSpeed;

			animator.SetTrigger("Jump");
			Debug.Log("Jump");
		}

		if(Input.GetKeyDown(KeyCode.Q) && ishiter){
			HitPunch();
		}
	}
	void FixedUpdate()
	{
		float v =CrossPlatformInputManager.GetAxis("Vertical"); 
		float h =CrossPlatformInputManager.GetAxis("Horizontal");
		if(nowState=="FightState"){
			// In FightState, input is kept only while layer 0's next state is FightStand.
			if(!animator.GetNextAnimatorStateInfo(0).IsName("FightStand")){
				v=0;
				h=0;

			}
		}

		if(v<0){
			h=-h;
		}
		// Horizontal velocity is rebuilt every step; only the vertical part carries over.
		moveDirection=new Vector3(0,moveDirection.y,0);
		// Forward uses speed and backward uses backSpeed: v 0.5 gives 3, and v -1 gives -1 with
		// the defaults.
		if (v > 0) {
			nowSpeed = v * speed;
		}else{
			nowSpeed=v*backSpeed;
		}




		transform.Rotate(0, h * rotateSpeed * Time.deltaTime, 0);

		if (!autoMove) {
			moveDirection += transform.forward * nowSpeed;
		} else {
			moveDirection += transform.forward*automoveSpeed;
		}
		// Caps downward speed at -1 while grounded so it does not build up; gravity then makes it
		// -1.4 with the default 20 and a 0.02 s step.
		if (isGround&&moveDirection.y <= -1) {
			moveDirection.y=-1;
		}

	
		GroundDeal ();
		//控制器使用重力系统，为了减慢他的速度必须对他重力影响比例或者重力


		moveDirection.y -= gravity * Time.deltaTime;
		// 通过CharacterController (MoveDirection * Time.delta 移动游戏对象
		controller.Move(moveDirection* Time.deltaTime+groundSpeed);

		animator.SetFloat("Speed", nowSpeed);
		animator.SetFloat("HSpeed", moveDirection.y);
	}


	private void GroundDeal(){
		if (controller.isGrounded){
			if (isGround == false) {
				animator.SetBool("IsGround", controller.isGrounded);
				RaycastHit hit;
				// On landing, a ray of 0.3 units cast downward finds the collider below, whose
				// motion is then followed.
				if (Physics.Raycast(transform.position,-transform.up,out hit,0.3f)) {
					groundTransform = hit.collider.transform;
					oldGroundPositionSave=groundTransform.position;
				}
			}
			if (groundTransform) {
				// This is the ground's displacement over one step, added to Move unscaled, so the
				// character rides moving ground.
				groundSpeed = groundTransform.position-oldGroundPositionSave;
				oldGroundPositionSave = groundTransform.position;
			}
		}else{
			if (isGround == true) {
				animator.SetBool("IsGround", controller.isGrounded);
			}
			groundSpeed=Vector3.zero;

		}
		isGround = controller.isGrounded;
	}


	//踢
	void HitPunch(){
		animator.SetBool("Punch", true);

		// Restarting the timer keeps Punch true until 0.5 s after the last press.
		CancelInvoke("KeepPunch");
		Invoke("KeepPunch",0.5f);
	}

	void KeepPunch()
	{

		animator.SetBool("Punch", false);

	}

	//受到攻击
	void Punch(string type){
		MasterAudio.PlaySound("Punch");
	}

	void Punched(string type){
		// Other type strings only play the hurt sound.
		if(type == "Small"){
			animator.SetTrigger("Hited");
			AutoMove(-0.5f,0.2f);
		}
		if(type == "Big"){
			animator.SetTrigger("360SpinDeath");
			AutoMove(-0.5f,1.0f);
		}

		MasterAudio.PlaySound("Hurted_Man");
	}


	//自动移动专用
	public void AutoMove(float tmoveSpeed,float tkeepTime=0.1f){
		autoMove = true;
		automoveSpeed = tmoveSpeed;
		CancelInvoke ("AutoMoveOver");
		// A new call cancels the pending end, so the latest duration wins.
		Invoke ("AutoMoveOver", tkeepTime);
	}
	void AutoMoveOver(){
		autoMove=false;
	}

	//状态机转换方法
	void ChangeState(string state){
		// Only the matching name is set true; a name not in stateList turns every bool off but
		// still becomes nowState.
		for(int i =0;i<stateList.Length;i++){
			if(stateList[i]==state){
				animator.SetBool(stateList[i],true);
			}else{
				animator.SetBool(stateList[i],false);
			}
		}
		nowState=state;
	}
}
