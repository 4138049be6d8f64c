/*
 * Moves the player car forward each physics step at a speed that ramps up on a timer, and steers
 * it either by device tilt or by on-screen left/right buttons that shift it between three lanes
 * centred at x = -9, 0 and 9. Start begins a countdown in which DisplaySignal lowers SignalValue
 * each second from 6; OnGUI lights four planes as it falls and, once it reaches 1, starts the
 * speed ramp and unlocks the buttons. OnGUI records button presses in leftBut/rightBut, and Update
 * turns them into one repeating slide method while cancelling the other three. Update also handles
 * tap-to-jump, spawns a fuel can in a lane other than the car's when fuel distance runs low, and
 * moves a red fuel marker. Many fields are static so other scripts can share them, and several
 * flags are held as object and tested with Equals against a boxed 1.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable()]
public class Car : MonoBehaviour {

	public float motorSpeed ;
	private float rot ;
	private float turnPositionSpeed = 15.0f ;
	private float acc ;
	private float horiz ;
	private float prevPos ;
	/// <summary>
	/// Replaced in Start by a fresh two-element array, so any length set in the inspector is
	/// discarded.
	/// </summary>
	public int[] arrFuelPos;	
	private float tempTime ;
	[System.NonSerialized()]
	public static float motorInput = 3.5f;
	public GameObject FuelEnergy;
	public Vector3 oldAccel1;
	public Vector3 oldAccel2;
	public Transform carShift;
	public Transform MainCarSound;
	private CarMovingDir intCarMovingDir ;
	
	[System.NonSerialized()]
	public static Touch tch;
	
	[System.NonSerialized()]
	public static Rect rectJump0 ;
	[System.NonSerialized()]
	public static Rect rectJump1 ;
	[System.NonSerialized()]
	public static Rect rectJump2 ;
	[System.NonSerialized()]
	
	public static Rect rectJumpAcc ; 
	[System.NonSerialized()]
	public static Vector2 pos;
	
	private object isPressed;
	private readonly float tolerance = 0.1f; 
	public Transform energySparks;
	public float posleft;
	public float posright;
	/// <summary>
	/// Position counters for moveleft and moveright; they start at -8 and 8 and are reset to those
	/// values when a slide ends.
	/// </summary>
	public float pos_LeftToRight;
	public float pos_RightToLeft;
	public float pos_jump;
	public bool mahi;
	public object positionStore;
	[System.NonSerialized()]
	public static float energyLevel;
	/// <summary>
	/// Stays 0 until the countdown reaches 1, then becomes 1 so the one-time start block in OnGUI
	/// runs only once.
	/// </summary>
	public float mahi1;
	[System.NonSerialized()]
	public static object StopJump;
	public object StopAcceleration;
	public object leftBut;
	public object rightBut;
	[System.NonSerialized()]
	public static float IncreaseMotSpeed1;
	public Transform MainCarShadow1;
	public GUIStyle LeftUI;
	public GUIStyle RightUI;
	public GUIStyle MainUI;
	[System.NonSerialized()]
	public static object CarFalse;
	public GUIStyle StartBut;
	public object LeftRightButPlay;
	public object toggle;
	[System.NonSerialized()]
	public static float SignalValue;
	public GameObject Plane1;
	public GameObject Plane2;
	public GameObject Plane3;
	public GameObject Plane4;
	private readonly float TrackChangeSpeed = 4.0f;
	private string str;
	private Vector3 accel1;
	private bool blnSoundPlayed;
	/// <summary>
	/// Degrees of yaw per unit of normalized tilt; FixedUpdate sets it to 20 near the road centre
	/// and 10 beyond roadBoundary.
	/// </summary>
	public int turnAngle ;
	private float screenHeight ;
	[System.NonSerialized()]
	public static object bgsoundPlay;
	[System.NonSerialized()]
	public static GameObject goBgSound;
	[System.NonSerialized()]
	public static GameObject goMainCarSound;
	private float roadBoundary = 7.0f;
	private float biasFraction = 0.75f;
	private float translation;
	public object fff;
	[System.NonSerialized()]
	public static GameObject goFuelRed;
	
	[System.NonSerialized()]
	public static readonly Rect btnLeft = new Rect (0.0f, 250.0f, 120.0f, 244.0f);
	[System.NonSerialized()]
	public static readonly Rect btnRight = new Rect (905.0f, 250.0f, 120.0f, 244.0f);
	/// <summary>
	/// When true, a touch anywhere in rectJumpAcc starts a jump; when false, only touches inside
	/// one of the three rectJump rects do.
	/// </summary>
	[System.NonSerialized()]
	public static bool blnAcceleration = true;
	
	
	
	/// <summary>
	/// Because Translate works in the car's local space, the yaw set later in this method turns
	/// forward motion into sideways drift on the next step.
	/// </summary>
	public virtual  void FixedUpdate (){
		if (TimerControlScript.pauseVar == 1)
			return;
		if(animation.IsPlaying("obstacle"))
			IncreaseMotSpeed1 = 0.4f;
		motorInput = IncreaseMotSpeed1 ; 
		translation = motorInput; 
		transform.Translate(0 , 0 , translation);
		
		// For example, x = 8 is beyond roadBoundary 7, so turnAngle is 10 and the same tilt gives
		// half the yaw.
		if((transform.position.x > roadBoundary) || (transform.position.x < -roadBoundary))	
			turnAngle = 10;
		else
			turnAngle = 20;
		
		// Tilt steering runs only in "acceleration" mode, outside the obstacle animation, and
		// after the countdown reaches 1.
		if((showLogo.playControl == "acceleration")&& (!(GlobalDefinitions.goCar.animation.IsPlaying("obstacle"))) && (!(SignalValue > 1)))
		{
			// Dead zone: the scaled tilt must reach 1.5 in either direction, which with turnAngle
			// 20 means |normalized y| of at least 0.075.
			if(((Input.acceleration.normalized.y* -turnAngle) >= 1.5f) || ((Input.acceleration.normalized.y* -turnAngle) <= -1.5f))
			{
				// The yaw sign is flipped between the two landscape orientations; in any other
				// orientation neither the angle nor accel1 changes this step.
				if (Screen.orientation == ScreenOrientation.LandscapeRight)
				{
					transform.eulerAngles = new Vector3(0, Input.acceleration.normalized.y * turnAngle , 0);	
					// Example: with oldAccel1 at zero and an input y of -0.5, the target y is -10
					// and the 0.75 lerp gives -7.5.
					accel1 = Vector3.Lerp( oldAccel1 , Input.acceleration * 20 , biasFraction); 
				}
				else if (Screen.orientation == ScreenOrientation.LandscapeLeft)
				{
					transform.eulerAngles = new Vector3(0, Input.acceleration.normalized.y * -turnAngle, 0);
					accel1 = Vector3.Lerp( oldAccel1 , Input.acceleration * -20 , biasFraction); 
				}
			}
			else
			{
				// Inside the dead zone the car faces straight ahead, so Translate moves it along
				// the road only.
				transform.eulerAngles = new Vector3(0 , 0 , 0);
				accel1 = Vector3.Lerp( oldAccel1 , Input.acceleration * -70 , biasFraction); 
				
			}
			
						
			oldAccel1 = accel1;
			
						
			// Keeps the car within x = -9 to 9 in tilt mode, e.g. x = 9.3 becomes 9.
			if(transform.position.x >= 9)
			{	
				Vector3 pos = transform.position;
				pos.x = 9;
				transform.position = pos;
			}
			else if(transform.position.x <= -9)
			{	
				Vector3 pos = transform.position;
				pos.x = -9;
				transform.position = pos;
			}
		}
			
	}
	
	
public virtual void OnGUI ()
{
	// Scales GUI drawing so fixed rects laid out for 1024x768 fill any screen, e.g. doubled on a
	// 2048x1536 display.
	GUI.matrix = Matrix4x4.TRS( Vector3.zero, Quaternion.identity, new Vector3( Screen.width / 1024.0f, Screen.height / 768.0f, 1.0f ));
	
	
	// Runs only while SignalValue is 1 or more; each plane turns on as the countdown passes 4, 3,
	// 2 and 1 and stays on, and at 1 the wheel animation starts and Start's repeating AudioPlay is
	// cancelled.
	if (!(SignalValue < 1 ))
	{
		if (!(SignalValue > 4))
		{
			Plane1.SetActiveRecursively(true);
		}
		if (!(SignalValue > 3))
		{
			Plane2.SetActiveRecursively(true);
		}
		if (!(SignalValue > 2))
		{
			Plane3.SetActiveRecursively(true);
		}
		if (!(SignalValue > 1))
		{
			Plane4.SetActiveRecursively(true);
			animation.Play("wheel");
			CancelInvoke("AudioPlay");
		}
		
	}
	// Example of the ramp started here: from 0 at one call every 0.25 s, speed is 2.4 after four
	// calls unless TopSpeed caps it sooner.
	if (mahi1 == 0 && !(SignalValue > 1))
	{
		bgsoundPlay = 1;
		StopJump = 1;
		IncreaseMotSpeed1 = 0;
		InvokeRepeating("IncreaseMotSpeed", 0, 0.25f);
		AnimatedTextureUV.stopGroundAni = 0;
		LeftRightButPlay = 1;
		TimerControlScript.timeStop = 1;
		Time.timeScale = 1.0f;
		mahi1 = 1;
	}
// Buttons are drawn only after the start block sets LeftRightButPlay to 1, and presses are ignored
// while paused.
if (!(TimerControlScript.seconds < 1) && showLogo.playControl == "buttons" && Equals(LeftRightButPlay, 1))
		{
			if (GUI.Button(btnLeft, string.Empty, LeftUI) && TimerControlScript.pauseVar == 0)
			{
				leftBut = 1;
				rightBut = 0;
			}
			if (GUI.Button(btnRight,string.Empty, RightUI) && TimerControlScript.pauseVar == 0)
			{
				leftBut = 0;
				rightBut = 1;
			}
		}

}
	public virtual void  Update (){
		if (TimerControlScript.pauseVar == 1)
			return;
		// Keeps the shadow under the car sideways while leaving its own y and z alone.
		Vector3 shadowPos = MainCarShadow1.position;
		shadowPos.x = transform.position.x;
		MainCarShadow1.position = shadowPos;
		if((showLogo.soundOnOff == 1) && (TimerControlScript.pauseVar == 0) && (goBgSound.audio))
		{
			if (!(goBgSound.audio.isPlaying ))
				goBgSound.audio.Play();
		}
		// Engine sound starts only after the countdown reaches 1 and restarts whenever it stops.
		if(goBgSound.audio && ( showLogo.soundOnOff == 1  ) && (TimerControlScript.pauseVar == 0) && (!(SignalValue > 1) ))
		{
			if (!(goMainCarSound.audio.isPlaying ))
			goMainCarSound.audio.Play();
		}
		if (!(TimerControlScript.seconds < 1)  && (GlobalDefinitions.intDistLeftWithFuel > 0) && Input.touchCount > 0)
		{
			
			tch = Input.GetTouch(0);
			
			pos.x = tch.position.x;
			// Touch y counts up from the bottom of the screen, while Rect.Contains here expects y
			// counting down from the top, so y is flipped.
			pos.y = Screen.height - tch.position.y;
			
			
			
			if (tch.phase == TouchPhase.Began)
			{
				if((blnAcceleration && rectJumpAcc.Contains(pos)) || (!blnAcceleration && (rectJump0.Contains(pos) || rectJump1.Contains(pos) || rectJump2.Contains(pos))))
				{
					if (showLogo.soundOnOff ==1)
						GameObject.Find("jumpsound").audio.Play();
					motorInput = 0 ; 
					animation.Play("jump");
					AnimatedTextureUV.stopGroundAni = 0;
					StopJump = 0;
					// ControlXPosition is queued with no delay to snap the car to a lane centre;
					// RoadColliwithCar restores the wheel animation one second later.
					Invoke("ControlXPosition" , 0);
					Invoke("RoadColliwithCar" , 1.0f);
				}
				
				
				
			}
		}
		// Lane ranges: middle -3.9 to 4.1, left -13 to -4.1, right 4 to 13. A press matching no
		// branch, such as left while in the left lane, keeps its flag set and fires later if the
		// car enters a matching range.
		if (showLogo.playControl == "buttons"  && (!(GlobalDefinitions.goCar.animation.IsPlaying("obstacle"))))
		{
			if (!(transform.position.x < -3.9f) && !(transform.position.x > 4.1f) && Equals(leftBut, 1))
			{
				if (showLogo.soundOnOff == 1)
					{
						// The three following blocks write the car's position onto the carShift
						// reference, not onto the new instance.
						Instantiate(carShift, new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
						Vector3 position = carShift.transform.position;
						position.x = transform.position.x;
						carShift.transform.position = position;
						
						Vector3 position0 = carShift.transform.position;
						position0.y = transform.position.y;
						carShift.transform.position = position0;
						
						Vector3 position1 = carShift.transform.position;
						position1.z = transform.position.z;
						carShift.transform.position = position1;
						
					}
					
				// Cancelling the other slides keeps only one method writing x, and cancelling
				// ControlXPosition stops a pending jump snap from overriding the slide.
				InvokeRepeating("leftmove" , 0, 0.01f);
				CancelInvoke("rightmove");
				CancelInvoke("moveleft");
				CancelInvoke("moveright");
				CancelInvoke("ControlXPosition");
				leftBut = 0;
				rightBut = 0;
			}
			else if (!(transform.position.x < -3.9f) && !(transform.position.x > 4.1f) && Equals(rightBut, 1))
			{
				
				if (showLogo.soundOnOff == 1)
					{
						Instantiate(carShift, new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
						Vector3 position2 = carShift.transform.position;
						position2.x = transform.position.x;
						carShift.transform.position = position2;
						
						Vector3 position3 = carShift.transform.position;
						position3.y = transform.position.y;
						carShift.transform.position = position3;
						
						Vector3 position4 = carShift.transform.position;
						position4.z = transform.position.z;
						carShift.transform.position = position4;
						
						
					}
					
				InvokeRepeating("rightmove" , 0, 0.01f);
				CancelInvoke("leftmove");
				CancelInvoke("moveleft");
				CancelInvoke("moveright");
				CancelInvoke("ControlXPosition");
				leftBut = 0;
				rightBut = 0;
			}
		
			else if (!(transform.position.x < -13) && !(transform.position.x > -4.1f) && Equals(rightBut, 1))
			{
				
				if (showLogo.soundOnOff == 1)
					{		
						Instantiate(carShift, new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
						Vector3 position5 = carShift.transform.position;
						position5.x = transform.position.x;
						carShift.transform.position = position5;
						Vector3 position6 = carShift.transform.position;
						position6.y = transform.position.y;
						carShift.transform.position = position6;
						
						Vector3 position7 = carShift.transform.position;
						position7.z = transform.position.z;
						carShift.transform.position = position7;
						
					}
						
				// moveleft carries the car from the left lane back towards the middle.
				InvokeRepeating("moveleft", 0, 0.01f);
				CancelInvoke("leftmove");
				CancelInvoke("rightmove");
				CancelInvoke("moveright");
				CancelInvoke("ControlXPosition");
				leftBut = 0;
				rightBut = 0;
			}
		
			else if (!(transform.position.x < 4) && !(transform.position.x > 13) && Equals(leftBut, 1))
			{
				
				if (showLogo.soundOnOff == 1)
					{
						Instantiate(carShift, new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
				Vector3 position8 = carShift.transform.position;
				position8.x = transform.position.x;
				carShift.transform.position = position8;
				Vector3 position9 = carShift.transform.position;
				position9.y = transform.position.y;
				carShift.transform.position = position9;
				
				Vector3 position10 = carShift.transform.position;
				position10.z = transform.position.z;
				carShift.transform.position = position10;
					}
					
				// moveright carries the car from the right lane back towards the middle.
				InvokeRepeating("moveright" , 0, 0.01f);
				CancelInvoke("leftmove");
				CancelInvoke("rightmove");
				CancelInvoke("moveleft");
				CancelInvoke("ControlXPosition");
				leftBut = 0;
				rightBut = 0;
			}
			
			// Snaps x to a lane centre each frame in button mode. The slide methods advance their
			// own counters, so this snap doesn't undo their progress: once posleft falls below
			// -4.1, the car snaps to -9.
			if (!(transform.position.x < -3.9f) && !(transform.position.x > 4.1f))
			{
					Vector3 pos0 = transform.position;
					pos0.x = 0;
					transform.position = pos0; 
					
			}
			else if (!(transform.position.x < -25) && !(transform.position.x > -4.1f))
			{
				
					Vector3 p = transform.position;
					p.x = -9;
					transform.position = p;
					
			}
			else if (!(transform.position.x < 4) && !(transform.position.x > 25))
			{
				
					Vector3 pos5 = transform.position;
					pos5.x = 9;
					transform.position = pos5; 
			}
		}
	
		// Any height of 4 or more is pulled back to -1.17.
		if (!(transform.position.y < 4.0f ))
		{
					Vector3 pos3 = transform.position;
					pos3.y = -1.17f;
					transform.position = pos3;
					
		}
		// Distance to the fuel-empty milestone, floored, e.g. 120.7 becomes 120.
		GlobalDefinitions.intDistLeftWithFuel  = Mathf.FloorToInt(GlobalDefinitions.goFuelEmptyMileStone.transform.position.z - GlobalDefinitions.goCar.transform.position.z);
		if(GlobalDefinitions.intDistLeftWithFuel < GlobalDefinitions.intFuelAlertDistance)
		{
			// goFuelCan stays set while a can exists, so only one can is spawned at a time.
			if (!(GlobalDefinitions.goFuelCan))
			{
				int intMaxFuelNumber = 0 ; 
				
				// Records up to two lane x values other than the car's lane into arrFuelPos, which
				// has length 2. If intCarPos matches none of the three CarPos values, a third write
				// would run past the array.
				if( GlobalDefinitions.intCarPos != GlobalDefinitions.CarPos_Left)
				{
					arrFuelPos[intMaxFuelNumber] =GlobalDefinitions.CarPos_Left ; 
					intMaxFuelNumber++ ; 
					
				}
				
				if( GlobalDefinitions.intCarPos != GlobalDefinitions.CarPos_Middle)	
				{
					arrFuelPos[intMaxFuelNumber] = GlobalDefinitions.CarPos_Middle ; 
					intMaxFuelNumber++ ; 
				}
				if( GlobalDefinitions.intCarPos != GlobalDefinitions.CarPos_Right)	
				{
					arrFuelPos[intMaxFuelNumber] = GlobalDefinitions.CarPos_Right ; 
					intMaxFuelNumber++ ; 
				}
				// Random.value rounded gives index 0 or 1, picking one of the two recorded lanes;
				// the can appears 4 above the car and intFuelCanPos ahead, turned 180 degrees.
				GlobalDefinitions.goFuelCan =  Instantiate(FuelEnergy, new Vector3(arrFuelPos[Mathf.RoundToInt(Random.value)], transform.position.y + 4 , transform.position.z + GlobalDefinitions.intFuelCanPos), Quaternion.Euler(0 , 180 , 0)) as GameObject;
				 
			}
		}
		
		
		
		
		// If the quotient is 2.5, the ceiling gives 3 and the index is 2.
		GlobalDefinitions.intCurrentFuelIndex  = Mathf.CeilToInt(GlobalDefinitions.intDistLeftWithFuel / GlobalDefinitions.fltSingleDiv) -1;
		
		// At index 2 or lower, including negative values once fuel is out, the marker's z runs 0
		// to 2 each second and jumps back, e.g. t = 1.3 gives 0.6.
		if(GlobalDefinitions.intCurrentFuelIndex <= 2)
			
		{
			Vector3 pos2 = goFuelRed.transform.position;
			pos2.z = Time.time * 2 % 2;
			
			goFuelRed.transform.position =  pos2 ; 
			
		}
	}
	
	
	public virtual  void Awake (){
	}
	
	/// <summary>
	/// Resets shared state for a new run and starts the countdown; turnAngle set here is replaced
	/// by FixedUpdate from its first unpaused step.
	/// </summary>
	public virtual  void Start (){
		if ( showLogo.soundOnOff == 1 )
			InvokeRepeating ("AudioPlay", 0, 1);
		
		animation.Stop();
		posleft = 0;
		posright = 0;
		pos_LeftToRight = -8;
		pos_RightToLeft = 8;
		pos_jump = -3.0f;
		mahi = false;
		TimerControlScript.pauseVar = 0;
		Vector3 pos = transform.position;
		pos.x = 0;
		transform.position = pos ;
		
		mahi1 = 0;
		energyLevel = 1.2f;
		StopAcceleration = 0;
		StopJump = 1;
		leftBut = 0;
		rightBut = 0;
		IncreaseMotSpeed1 = 0;
		CarFalse = 0;
		bgsoundPlay = 0;
		LeftRightButPlay = 0;
		toggle = true;
		SignalValue = 6;
		InvokeRepeating("DisplaySignal", 0, 1);
		Plane1.SetActiveRecursively(false);
		Plane2.SetActiveRecursively(false);
		Plane3.SetActiveRecursively(false);
		Plane4.SetActiveRecursively(false);
		goBgSound = GameObject.Find ("BgSound1");
		goMainCarSound = GameObject.Find ("MainCarSound1");
		intCarMovingDir = CarMovingDir.Steady;
		arrFuelPos = new int[2];
		goFuelRed = GameObject.Find ("fuel_red");
		// The jump area that CarAnim's jump button covers, in screen pixels, as touches come.
		rectJumpAcc = new Rect (0, 80, Screen.width, Screen.height - 150);
		if((transform.position.x > roadBoundary) || (transform.position.x < -roadBoundary))	
			turnAngle = 10;
		else
			turnAngle = 40;
	}
	

	
	/// <summary>
	/// Lowers speed by 0.6 per call; once at or below TopSpeed it is set to exactly TopSpeed and
	/// the repeat is cancelled.
	/// </summary>
	public virtual void  DecreaseMotSpeed (){
		IncreaseMotSpeed1 -= 0.6f;
		if (!(IncreaseMotSpeed1 > GlobalDefinitions.TopSpeed))
		{
			IncreaseMotSpeed1 = GlobalDefinitions.TopSpeed;
			CancelInvoke("DecreaseMotSpeed");
		}
	}
	
	
	/// <summary>
	/// Starting from 6 with the first call at once, SignalValue reaches 1 on the fifth call, about
	/// 4 s after Start, and the repeat stops at -1.
	/// </summary>
	public virtual void  DisplaySignal (){
		SignalValue -= 1f;
		if (!(SignalValue > -1 ))
		{
			CancelInvoke("DisplaySignal");
		}
	}
	/// <summary>
	/// For example, if TopSpeed were 2, the fourth call from 0 would give 2.4, which is clamped to
	/// 2 and stops the repeat.
	/// </summary>
	public virtual void  IncreaseMotSpeed (){
		IncreaseMotSpeed1 += 0.6f;
		if (!(IncreaseMotSpeed1 < GlobalDefinitions.TopSpeed ))
		{
			IncreaseMotSpeed1 = GlobalDefinitions.TopSpeed;
			CancelInvoke("IncreaseMotSpeed");
		}
	}
	

	
	/// <summary>
	/// Slides from the middle lane to x = -9 in 0.3 steps of posleft, about 30 calls, then resets
	/// posleft to 0 for the next slide. The shadow copies x before the car moves, so it trails by
	/// one step.
	/// </summary>
	public virtual void  leftmove (){
		posleft -= 0.3f ;
		Vector3 pos = MainCarShadow1.position;
		pos.x = transform.position.x;
		MainCarShadow1.position = pos ; 
		Vector3 pos0 = transform.position;
		pos0.x = posleft;
		transform.position = pos0;
		if (!(transform.position.x > -9))
		{
			posleft = 0;
			Vector3 pos1 = transform.position;
			pos1.x = -9;
			transform.position = pos1;
			transform.eulerAngles = new Vector3(0 , 0 , 0);
			CancelInvoke("leftmove");
			
			
		}
	}
	
	/// <summary>
	/// Mirror of leftmove: posright climbs from 0 until x reaches 9, then resets to 0.
	/// </summary>
	public virtual void  rightmove (){
		posright +=  0.3f ;
		Vector3 pos = MainCarShadow1.position;
		pos.x = transform.position.x;
		MainCarShadow1.position = pos ;
		Vector3 pos0 = transform.position;
		pos0.x = posright;
		transform.position = pos0;
		if (!(transform.position.x < 9))
		{
			posright = 0;
			
			Vector3 pos1 = transform.position;
			pos1.x = 9;
			transform.position = pos1;
			transform.eulerAngles = new Vector3(0 , 0 , 0);
			CancelInvoke("rightmove");
			
			
		}
	}
	
	/// <summary>
	/// Climbs from -8 towards 0, so the first call puts the car at -7.7; on reaching 0 the counter
	/// is reset to -8.
	/// </summary>
	public virtual void  moveleft (){
		pos_LeftToRight +=  0.3f ;
		Vector3 pos = MainCarShadow1.position;
		pos.x = transform.position.x;
		MainCarShadow1.position = pos ;
		Vector3 pos0 = transform.position;
		pos0.x = pos_LeftToRight;
		transform.position = pos0;
		if (!(transform.position.x < 0 ))
		{
			pos_LeftToRight = -8;
			
			Vector3 pos1 = transform.position;
			pos1.x = 0;
			transform.position = pos1;
			transform.eulerAngles = new Vector3(0 , 0 , 0);
			CancelInvoke("moveleft");
			
			
		}
	}
	/// <summary>
	/// Falls from 8 towards 0, so the first call puts the car at 7.7; on reaching 0 the counter is
	/// reset to 8.
	/// </summary>
	public virtual void  moveright (){
		pos_RightToLeft -= 0.3f ;
		Vector3 pos = MainCarShadow1.position;
		pos.x = transform.position.x;
		MainCarShadow1.position = pos ;
		Vector3 pos0 = transform.position;
		pos0.x = pos_RightToLeft;
		transform.position = pos0;
		if (!(transform.position.x > 0))
		{
			pos_RightToLeft = 8 ; 
			transform.eulerAngles = new Vector3(0 , 0 , 0);
			Vector3 pos1 = transform.position;
			pos1.x = 0;
			transform.position = pos1;
			CancelInvoke("moveright");
		}
		
	}
	
	
	/// <summary>
	/// Reacts only to bodies with a rigidbody. It cancels a pending jump recovery and plays the
	/// obstacle clip, during which FixedUpdate pins speed at 0.4. After the clip it restores the
	/// wheel animation, ramps speed from 0.4 every 0.5 s and snaps to a lane, where the middle
	/// range wins for x 4 to 4.1.
	/// </summary>
	public virtual IEnumerator  OnCollisionEnter (Collision collision){
		
		
		
		if(collision.rigidbody)
		{
		
			
			if(energyLevel<=0.01f)energyLevel = 0.01f;
			CancelInvoke("RoadColliwithCar");
			IncreaseMotSpeed1 = 1 ; 
			animation.Play("obstacle");
			CarFalse = 1 ; 
			AnimatedTextureUV.stopGroundAni = 1;
			yield return  new WaitForSeconds(animation["obstacle"].length);
			CarAnimation();
			AnimatedTextureUV.stopGroundAni = 0;
			InvokeRepeating("IncreaseMotSpeed" , 0 , 0.5f);
			CarFalse = 0 ;  
			if (!(transform.position.x < -4.1f) && !(transform.position.x > 4.1f))
				{
					Vector3 pos8 = transform.position;
					pos8.x = 0;
					transform.position = pos8 ;
					
					
				}
				else if (!(transform.position.x < -13) && !(transform.position.x > -4.1f))
				{
					
					Vector3 position12 = transform.position;
					position12.x = -9;
					transform.position = position12;
					
					
				}
				else if (!(transform.position.x < 4) && !(transform.position.x > 13))
				{
					
					Vector3 position13 = transform.position;
					position13.x = 9;
					transform.position = position13;

				}
			
		}
		
		
	}
	
	
	/// <summary>
	/// Ends a jump by restoring the wheel animation; the CancelInvoke also drops any later calls
	/// queued by further jumps within that second.
	/// </summary>
	public virtual void  RoadColliwithCar (){
		
		CarAnimation();
		CancelInvoke("RoadColliwithCar");
	}

	/// <summary>
	/// Snaps to the lane centre whose range holds x, checked middle first; x outside every range,
	/// such as 15 or -4.0, is left unchanged.
	/// </summary>
	public virtual void  ControlXPosition (){
		if (!(transform.position.x < -3.9f) && !(transform.position.x > 4.1f))
		{
			
			Vector3 position1 = transform.position;
			position1.x = 0;
			transform.position = position1;
		}
		else if (!(transform.position.x < -13) && !(transform.position.x > -4.1f))
		{
			
			Vector3 position3 = transform.position;
			position3.x = -9;
			transform.position = position3;
		}
		else if (!(transform.position.x < 4) && !(transform.position.x > 13))
		{
			
			Vector3 position = transform.position;
			position.x = 9;
			transform.position = position;
		}
		
	}
	
	/// <summary>
	/// Repeated each second from Start when sound is on, until OnGUI cancels it as the countdown
	/// reaches 1.
	/// </summary>
	public virtual void  AudioPlay (){
		audio.Play();
	}
	
	public virtual void  CarAnimation (){
		animation.Play("wheel");
	}
	
	public virtual void  Main (){
	}
}
