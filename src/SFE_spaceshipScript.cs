/*
 * Flies a physics-driven spaceship from keyboard and joystick input, reloading the level, braking,
 * steering and changing thrust while playing sounds through an object named AudioManager. Start
 * seeds a forward thrust, and Update then re-applies the current thrust vector as a relative force
 * every frame unless braking. The fields speed, thrust and afterburnerOn carry state between
 * frames, and StopEngine is shared by the brake and afterburner paths.
 */
using UnityEngine;

public class SFE_spaceshipScript : MonoBehaviour {
	public GameObject myTarget;
	public GameObject controllerLayoutUI;
	public GameObject rocketHudCamUI;
	public Vector3 speed = Vector3.zero;
	public Vector3 thrust = Vector3.zero;
	public float maxSpeed = 0.5f;
	public float speedAfterburner = 1.0f;
	public float maxSpeedAfterburner = 1.5f;
	public bool initialForward = true;
	public bool afterburnerOn;
	public bool isController;
	public bool isRocketCam;
	public float sensitivityX = 15.0f;
	public float sensitivityY = 15.0f;
	public float rotationY;
	public float rotationX;
	public float minimumX = -360;
	public float maximumX = 360;
	public float minimumY = -360;
	public float maximumY = 360;
	
	public virtual void  Start (){
		// speed defaults to zero, so this thrust is only non-zero if speed.x was set beforehand.
		if (initialForward) thrust = new Vector3(0,0,speed.x);
	}
	
	/// <summary>
	/// Clears motion and thrust but leaves speed untouched, so the next forward press builds on the
	/// old speed.x.
	/// </summary>
	public virtual void  StopEngine (){
		rigidbody.velocity = Vector3.zero;
	    rigidbody.angularVelocity = Vector3.zero;
	    thrust = Vector3.zero;
	    rigidbody.Sleep();
	}
	
	public virtual void  Update (){
		if (Input.GetKeyDown(KeyCode.JoystickButton9)) Application.LoadLevel (Application.loadedLevel);
		
		//Brake and stop. Sound for engine also.
		if (Input.GetKeyDown("b") || Input.GetKey(KeyCode.JoystickButton1)){
			StopEngine ();
			GameObject.Find("AudioManager").SendMessage("Stop");
			GameObject.Find("AudioManager").SendMessage("Play", "EngineStop");
			// Resetting this re-arms the afterburner and lowers the forward cap back to maxSpeed.
			afterburnerOn = false;
		} else rigidbody.AddRelativeForce(thrust);
		//Controller behavior
		if (isController){
			rotationX+= Input.GetAxis("Horizontal")*sensitivityX;
			rotationY+= Input.GetAxis("Vertical")*-sensitivityY;
			// The angles are rebuilt each frame from the running totals, with rotationY negated
			// for pitch.
			transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0);
		}
		//For rocket cam
		if (isRocketCam) rocketHudCamUI.SetActive(true); else rocketHudCamUI.SetActive(false);
		//Control
		if (Input.anyKey) controllerLayoutUI.SetActive(false);
		//Controller
		if (Input.GetKeyDown(KeyCode.JoystickButton3)){
			isController = !isController;
			GameObject.Find("AudioManager").SendMessage("Play", "Click");
		}
		//Rocket Cam
		if (Input.GetKeyDown(KeyCode.JoystickButton14)){
			isRocketCam = !isRocketCam;
			GameObject.Find("AudioManager").SendMessage("Play", "Click");
		}
		if (Input.GetKey(KeyCode.JoystickButton10)){ //Up
			// Each vertical press replaces the whole thrust vector, dropping any forward
			// component, and speed.y has no limit.
			speed.y += 0.1f; thrust = new Vector3(0,speed.y,0);
			GameObject.Find("AudioManager").SendMessage("Play", "Thruster");
		}
		if (Input.GetKey(KeyCode.JoystickButton11)){ //Down
			speed.y -= 0.1f; thrust = new Vector3(0,speed.y,0);
			GameObject.Find("AudioManager").SendMessage("Play", "Thruster");
		}
		if (Input.GetKey(KeyCode.JoystickButton6)){ //Forward
			// With maxSpeed 0.5 and speed.x 0.45, Min(0.55, 0.5) gives 0.5.
			speed.x = System.Math.Min(speed.x + 0.1f, afterburnerOn ? maxSpeedAfterburner : maxSpeed); thrust = new Vector3(0,0,speed.x);
			GameObject.Find("AudioManager").SendMessage("Play", "Thruster");
		}
		if (Input.GetKey(KeyCode.JoystickButton7)){ //Backward
			speed.x = System.Math.Max(speed.x - 0.1f, -maxSpeed); thrust = new Vector3(0,0,speed.x);
			GameObject.Find("AudioManager").SendMessage("Play", "Thruster");
		}
		if (Input.GetKey(KeyCode.JoystickButton13)){ //AfterBurner
			// The afterburner fires only once until braking clears afterburnerOn.
			if (!afterburnerOn){
				StopEngine ();
				speed.x = speedAfterburner; thrust = new Vector3(0,0,speed.x);
				GameObject.Find("AudioManager").SendMessage("Play", "Afterburner");	
				afterburnerOn = true;
			}
		}
	}
}
