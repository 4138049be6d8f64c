/*
 * Draws the racing HUD in a 1024x768 design space and, on every OnGUI pass, decides whether the
 * run has ended by time, by fuel, or is still playing. Start resets shared static state and time
 * scale and subscribes to the Android plugin's alert and text-prompt events; OnDisable removes
 * both handlers. While playing, OnGUI shows level, countdown, score and distance and handles the
 * pause, quit, sound and speed-up buttons. At game over it freezes time and offers submit, which
 * opens a name prompt whose answer reaches promptFinishedWithTextEvent and loads the high-score
 * scene, and play again. Much of the state is static and read or written by other scripts, such as
 * seconds, pauseVar and timeStop.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TimerControlScript : MonoBehaviour
{
	/// <summary>
	/// Remaining time in seconds; the run ends once it is no longer above 1, and this class only
	/// lowers it itself while timeStop equals 1.
	/// </summary>
	[System.NonSerialized]
	public static float seconds;
	/// <summary>
	/// Recomputed on every OnGUI pass as main camera z divided by 100 plus the crush bonus, e.g. z
	/// 2500 with a bonus of 40 gives 65.
	/// </summary>
	[System.NonSerialized]
	public static float score;
	[System.NonSerialized]
	public static float Dist;
	public GUIStyle myStyle;
	public GUIStyle GAMEOVER;
	public GUIStyle MainUI;
	public GUIStyle LeftUI;
	public GUIStyle RightUI;
	public GUIStyle PlayPause;
	public GUIStyle LevelsGUI;
	public GUIStyle Level_ScoreDesplay;
	public GUIStyle Fontstyle;
	public GUIStyle WinGame;
	public GUIStyle trophy;
	public GUIStyle heading;
	public GUIStyle subtitle;
	public Texture trophyBronze;
	public Texture trophySilver;
	public Texture trophyGold;
	public Texture trophyPlatinum;
	public Texture hurryup;
	public GameObject gamestatus;
	/// <summary>
	/// Object-typed flag compared against the integer 1 in OnGUI; Start clears it to null.
	/// </summary>
	[System.NonSerialized]
	public static object timeStop;
	[System.NonSerialized]
	public static float Levels;
	/// <summary>
	/// Boxed 0 or 1: with 1, the button that turns sound on is drawn, and with 0, the one that
	/// turns it off. Start sets it opposite to showLogo.soundOnOff.
	/// </summary>
	public object soundOnOffBut;
	[System.NonSerialized]
	public static int LEVEL_TIME;
	private Animation aniGuiPlayPause;
	private GameObject goGuiPlayPause;
	private GameObject goSpeedUp;
	private Rect rectButton0;
	private Rect btnPlay;
	private Rect btnMenu;
	private Rect btnSpeedUp;
	private GameObject goGuiEnergyBg;
	/// <summary>
	/// Found by name in Start; while playing, its texture follows the fuel index, and it is hidden
	/// when fuel runs out.
	/// </summary>
	[System.NonSerialized]
	public static GameObject goGuiEnergyBar;
	private GUITexture guiEnergyBar;
	/// <summary>
	/// Indexed by GlobalDefinitions.intCurrentFuelIndex, so it needs an entry for every
	/// non-negative value that index takes.
	/// </summary>
	public Texture[] guiFuel;
	public GUIStyle left_bg;
	public GUIStyle right_bg;
	public GameObject pauseOnBut;
	public GameObject pauseOffBut;
	public GameObject SoundOnBut;
	public GameObject SoundOffBut;
	public GameObject SPEEDUP_DISABLED;
	public GameObject SPEEDUP_ENABLED;
	public float screenWidth;
	public float screenHeight;
	/// <summary>
	/// Set when the quit button opens the confirmation; alertButtonClicked acts only while it is
	/// true and clears it, so an alert answer while it is false changes nothing.
	/// </summary>
	public bool isShowlogo;
	/// <summary>
	/// Latches the one-time game-over setup (full-screen ad and status panel resize) so it does not
	/// repeat on every later OnGUI pass.
	/// </summary>
	public bool isAds;
	public GameObject dashboard;
	public GameObject SoundsPlayPause;
	public GameObject Cylinder01;
	[System.NonSerialized]
	public static bool isActive;
	/// <summary>
	/// 0 while running, 1 while paused; alertButtonClicked reads it before resuming time.
	/// </summary>
	[System.NonSerialized]
	public static int pauseVar;
	private bool speedUp;
	public Transform MainCarSound;
	public Transform BgSound;
		
	private readonly Rect rectSubmit = new Rect(337, 490, 170, 55);
    private readonly Rect rectPlayAgain;
	/// <summary>
	/// True while speed-up is off; it picks which speed button is drawn.
	/// </summary>
	private bool btnSpeed = true;
	private bool isBronze;
	private bool isSilver;
	private bool isGold;
	private bool isPlatinum;
	public string[] resbuttons;
		
		/// <summary>
		/// rectPlayAgain is set here because a field initializer cannot read another instance
		/// field; 337 + 217 puts it at x 554, same y and size as submit.
		/// </summary>
		public TimerControlScript () {
			rectPlayAgain = new Rect(rectSubmit.x + 217, rectSubmit.y, rectSubmit.width, rectSubmit.height);
		}
		
		static TimerControlScript () {
		}
		
		/// <summary>
		/// Time scale is global and survives scene loads, so a game over or pause from the previous
		/// run would otherwise leave the new scene frozen at 0.
		/// </summary>
		public virtual void Start () {
			EtceteraAndroidManager.alertButtonClickedEvent += alertButtonClicked;
			EtceteraAndroidManager.promptFinishedWithTextEvent += promptFinishedWithTextEvent;
			goGuiEnergyBar = GameObject.Find("guiEnergyBar");
			if (showLogo.soundOnOff == 1) soundOnOffBut = 0; else soundOnOffBut = 1;
			Levels = 1;
			Time.timeScale = 1f;
			GlobalDefinitions.intTotalCrushBonus = 0;
			timeStop = null;
			ResourcesLoad.intTimeGainedAtLevel = 0;
		}
		
		/// <summary>
		/// Receives the name typed after submit: trims it, turns blank into "Unknown" and cuts it
		/// to 15 characters, e.g. "Speedy Racer Champion" becomes "Speedy Racer Ch", then loads the
		/// high-score scene.
		/// </summary>
		public virtual void promptFinishedWithTextEvent (object pname) {
			string name = default(string);
			object value = pname;
			if (!(pname is string)) value = Boo.Lang.Runtime.RuntimeServices.Coerce(value, typeof(string));
			name = (string)value;
			name = name.Trim();
			if (name == string.Empty) name = "Unknown"; else if (name != string.Empty && name.Length > 15) name = name.Substring(0, 15);
			HighScoreStore1.playerName = name;
			Debug.Log(Boo.Lang.Runtime.RuntimeServices.op_Addition(HighScoreStore1.playerName, ": Kkk"));
			// isActive keeps a repeated callback from opening a second progress dialog.
			if (!isActive) {
				EtceteraAndroid.showProgressDialog(string.Empty, "Submitting...");
				isActive = true;
			}
			Application.LoadLevel("HighScore2");
		}

		
		/// <summary>
		/// Answers the quit confirmation: Ok leaves for the showlogo scene with a pause-menu ad,
		/// and Cancel resumes time only when pauseVar is 0, so quitting from a paused game and
		/// cancelling keeps it paused.
		/// </summary>
		public virtual void alertButtonClicked (object text) {
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(text, "Ok") && isShowlogo) {
				isShowlogo = false;
				Application.LoadLevel("showlogo");
				Common.displayFullScreenAds("pause_menu");
				Time.timeScale = 1f;
			} else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(text, "Cancel") && isShowlogo) {
				isShowlogo = false;
				if (pauseVar == 0) Time.timeScale = 1f;
			}
		}

		
		/// <summary>
		/// Unity calls this several times per frame (layout, repaint, input), so the score
		/// recalculation, trophy checks and end-of-game steps run on every one of those passes.
		/// </summary>
		public virtual void OnGUI () {
			// Scales design units to the screen, e.g. on 2048x1536 every rect below is drawn at
			// double size.
			GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3((1f * Screen.width) / 1024, (1f * Screen.height) / 768, (float)1));
			GUI.Label(new Rect((float)832, (float)708, (float)100, (float)36), Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, Mathf.Floor(Levels)), myStyle);
			// Only the integer 1 matches here; while it holds, the clock runs at half speed, once a
			// frame on its repaint.
			if (Event.current.type == EventType.Repaint && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(timeStop, 1)) seconds -= Time.deltaTime / 2;
			// The warning shows with time left above 0 but under 11, or with fuel range under
			// 3000; e.g. 10.5 seconds shows it, 11 does not.
			if ((!(seconds >= 11) && seconds > 0) || GlobalDefinitions.intDistLeftWithFuel < 3000) GUI.Label(new Rect(379, 64, 398, 151), hurryup);
			// Seconds within the current minute: 75.8 gives 75.8 − 60 = 15.8, floored to 15;
			// values under 10 get a leading zero, e.g. "07".
			GlobalDefinitions.intTimeDisplay = (int)Mathf.Floor(seconds - (Mathf.Floor(seconds / 60) * 60));
			if (GlobalDefinitions.intTimeDisplay < 10) GUI.Label(new Rect((float)129, (float)(708 - SetGUITexture.timer), (float)100, (float)50), Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, "0"), GlobalDefinitions.intTimeDisplay), myStyle);
			else GUI.Label(new Rect((float)129, (float)(708 - SetGUITexture.timer), (float)100, (float)50), Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, GlobalDefinitions.intTimeDisplay), myStyle);
			score = (GameObject.Find("MainCamera").transform.position.z / 100) + GlobalDefinitions.intTotalCrushBonus;
			// Any score of 1 or less, negatives included, is shown as 0.
			if (!(score > 1)) GUI.Label(new Rect(809, 738 + SetGUITexture.disScoreDistance, 200, 35), Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, Mathf.Floor(0)), myStyle);
			else GUI.Label(new Rect((float)809, (float)(738 + SetGUITexture.disScoreDistance), (float)200, (float)35), Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, Mathf.Floor(score)), myStyle);
			GlobalDefinitions.intDistance = (int)Mathf.Floor(SphereAdd.DistOfCar);
			GUI.Label(new Rect((float)34, (float)(738 + SetGUITexture.disScoreDistance), (float)250, (float)35), Boo.Lang.Runtime.RuntimeServices.op_Addition(GlobalDefinitions.intDistance, "  M"), myStyle);
			// The chain is else-if, so at most one trophy flag is set per pass; at score 60000,
			// bronze is set on one pass and silver on the next.
			if (!(score < 25000) && !isBronze) isBronze = true;
			else if (!(score < 50000) && !isSilver) isSilver = true; else if (!(score < 75000) && !isGold) isGold = true; else if (!(score < 100000) && !isPlatinum) isPlatinum = true;
			// Time-up is checked before fuel-out, and both wait until the obstacle and jump
			// animations stop playing; inside, each pass again holds seconds and time scale at 0.
			if (!(seconds > 1) && !GlobalDefinitions.goCar.animation.IsPlaying("obstacle") && !GlobalDefinitions.goCar.animation.IsPlaying("jump")) {
				Destroy(Car.goBgSound.audio);
				Destroy(Car.goMainCarSound.audio);
				seconds = 0;
				AnimatedTextureUV.stopGroundAni = 1;
				Time.timeScale = (float)0;
				// Submit opens the name prompt prefilled from the playername preference; the typed
				// answer arrives in promptFinishedWithTextEvent.
				if (GUI.Button(rectSubmit, string.Empty, string.Empty)) {
					if (showLogo.soundOnOff == 1) audio.Play();
					HighScoreStore1.playAgainVar = 1;
					AnimatedTextureUV.stopGroundAni = 1;
					EtceteraAndroid.showAlertPrompt(string.Empty, string.Empty, "Enter your name", PlayerPrefs.GetString("playername"), "Ok", "Cancel");
				}
				if (GUI.Button(rectPlayAgain, string.Empty, string.Empty)) {
					Application.LoadLevel("mainScene");
				}
				// Shifts the status panel inset x by −60 and y by −50 and grows it 150 wide and
				// 100 tall, e.g. (100,100,200,80) becomes (40,50,350,180); each field goes through
				// a copy because Rect is a struct.
				if (!isAds) {
					Common.displayFullScreenAds("gameover");
					isAds = true;
					gamestatus.active = true;
					float newX = gamestatus.guiTexture.pixelInset.x - 60;
					Rect insetX = gamestatus.guiTexture.pixelInset;
					insetX.x = newX;
					gamestatus.guiTexture.pixelInset = insetX;
					float newY = gamestatus.guiTexture.pixelInset.y - 50;
					Rect insetY = gamestatus.guiTexture.pixelInset;
					insetY.y = newY;
					gamestatus.guiTexture.pixelInset = insetY;
					float newWidth = gamestatus.guiTexture.pixelInset.width + 150;
					Rect insetWidth = gamestatus.guiTexture.pixelInset;
					insetWidth.width = newWidth;
					gamestatus.guiTexture.pixelInset = insetWidth;
					float newHeight = gamestatus.guiTexture.pixelInset.height + 100;
					Rect insetHeight = gamestatus.guiTexture.pixelInset;
					insetHeight.height = newHeight;
					gamestatus.guiTexture.pixelInset = insetHeight;
				}
				GUI.Label(new Rect((float)445, (float)(185 - SetGUITexture.setGameOverFont), (float)400, (float)35), "Game Over!", subtitle);
				GUI.Label(new Rect((float)445, (float)(284 - SetGUITexture.setGameOverFont), (float)400, (float)35), "Time up !!!", heading);
				GUI.Label(new Rect((float)386, (float)(364 - SetGUITexture.setGameOverFont), (float)400, (float)35), Boo.Lang.Runtime.RuntimeServices.op_Addition("Your final score: ", Mathf.Floor(score)), subtitle);
			} else if (GlobalDefinitions.intDistLeftWithFuel <= 0 && !GlobalDefinitions.goCar.animation.IsPlaying("obstacle") && !GlobalDefinitions.goCar.animation.IsPlaying("jump")) {
				Color fuelColor = GameObject.Find("fuel_green").guiTexture.color;
				fuelColor.a = 0;
				GameObject.Find("fuel_green").guiTexture.color = fuelColor;
				Destroy(Car.goBgSound.audio);
				Destroy(Car.goMainCarSound.audio);
				Time.timeScale = (float)0;
				AnimatedTextureUV.stopGroundAni = 1;
				if (GUI.Button(rectSubmit, string.Empty, string.Empty)) {
					if (showLogo.soundOnOff == 1) audio.Play();
					HighScoreStore1.playAgainVar = 1;
					AnimatedTextureUV.stopGroundAni = 1;
					EtceteraAndroid.showAlertPrompt(string.Empty, string.Empty, "Enter your name",  PlayerPrefs.GetString("playername"), "Ok", "Cancel");
				}
				if (GUI.Button(rectPlayAgain, string.Empty, string.Empty)) {
					Application.LoadLevel("mainScene");
				}
				if (!isAds) {
					Common.displayFullScreenAds("gameover");
					isAds = true;
					gamestatus.active = true;
					float newX = gamestatus.guiTexture.pixelInset.x - 60;
					Rect insetX = gamestatus.guiTexture.pixelInset;
					insetX.x = newX;
					gamestatus.guiTexture.pixelInset = insetX;
					float newY = gamestatus.guiTexture.pixelInset.y - 50;
					Rect insetY = gamestatus.guiTexture.pixelInset;
					insetY.y = newY;
					gamestatus.guiTexture.pixelInset = insetY;
					float newWidth = gamestatus.guiTexture.pixelInset.width + 150;
					Rect insetWidth = gamestatus.guiTexture.pixelInset;
					insetWidth.width = newWidth;
					gamestatus.guiTexture.pixelInset = insetWidth;
					float newHeight = gamestatus.guiTexture.pixelInset.height + 100;
					Rect insetHeight = gamestatus.guiTexture.pixelInset;
					insetHeight.height = newHeight;
					gamestatus.guiTexture.pixelInset = insetHeight;
				}
				GUI.Label(new Rect((float)445, (float)(184 - SetGUITexture.setGameOverFont), (float)400, (float)35), "Game Over!", subtitle);
				GUI.Label(new Rect((float)445, (float)(284 - SetGUITexture.setGameOverFont), (float)400, (float)35), "Fuel finished !!!", heading);
				GUI.Label(new Rect((float)386, (float)(364 - SetGUITexture.setGameOverFont), (float)400, (float)35), Boo.Lang.Runtime.RuntimeServices.op_Addition("Your final score: ", Mathf.Floor(score)), subtitle);
				goGuiEnergyBar.active = false;
			} else {
				// A negative fuel index keeps the current bar texture.
				if (GlobalDefinitions.intCurrentFuelIndex >= 0) goGuiEnergyBar.guiTexture.texture = guiFuel[GlobalDefinitions.intCurrentFuelIndex];
				// Pause, quit and sound buttons are drawn only while Car.SignalValue is 0 or less.
				if (!(Car.SignalValue > 0)) {
					if (pauseVar == 0) {
						// Pausing stops the engine and background audio, destroys the transient
						// sound clones by name and freezes the ground animation; time scale drops
						// to 0 only after PlayPauseAni's delay.
						if (GUI.Button(new Rect((float)375, (float)705, (float)60, (float)50), string.Empty, string.Empty)) {
							pauseOffBut.SetActiveRecursively(true);
							pauseOnBut.SetActiveRecursively(false);
							if (showLogo.soundOnOff == 1) audio.Play();
							Car.goBgSound.audio.Stop();
							Car.goMainCarSound.audio.Stop();
							Destroy(GameObject.Find("CarHitFerariSound(Clone)"));
							Destroy(GameObject.Find("CarShiftSound(Clone)"));
							Destroy(GameObject.Find("ObsSound(Clone)"));
							Car.StopJump = 0;
							AnimatedTextureUV.stopGroundAni = 1;
							pauseVar = 1;
							StartCoroutine(PlayPauseAni((float)0.083f));
						}
					}
						else if (pauseVar == 1) {
						// Resume restores time scale and the jump and ground flags but does not
						// restart the stopped audio sources.
						if (GUI.Button(new Rect((float)375, (float)705, (float)60, (float)50), string.Empty, string.Empty)) {
							pauseOffBut.SetActiveRecursively(false);
							pauseOnBut.SetActiveRecursively(true);
							Car.StopJump = 1;
							AnimatedTextureUV.stopGroundAni = 0;
							pauseVar = 0;
							Time.timeScale = 1f;
						}
					}
					if (GUI.Button(new Rect((float)260, (float)705, (float)120, (float)200), string.Empty, string.Empty)) {
						if (showLogo.soundOnOff == 1) audio.Play();
						isShowlogo = true;
						// The game stays frozen until the player answers the alert; Ok, or Cancel
						// while not paused, restores time scale to 1.
						Time.timeScale = (float)0;
						EtceteraAndroid.showAlert("Are you sure?", "Game progress will not be saved", "Ok", "Cancel");
					}
				}
				// The side control panels show only when the play control setting is "buttons".
				if (showLogo.playControl == "buttons") {
					GUI.Box(new Rect((float)0, (float)236, (float)135, (float)282), string.Empty, LeftUI);
					GUI.Box(new Rect((float)890, (float)236, (float)135, (float)282), string.Empty, RightUI);
				}
				if (!(Car.SignalValue > 0) && pauseVar == 0) {
					// Both sound buttons share one rect; the value of soundOnOffBut decides which
					// of them is drawn.
					if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(soundOnOffBut, 1) && GUI.Button(new Rect((float)590, (float)705, (float)60, (float)50), string.Empty, string.Empty)) {
						showLogo.soundOnOff = 1;
						SoundOffBut.SetActiveRecursively(true);
						SoundOnBut.SetActiveRecursively(false);
						soundOnOffBut = 0;
					}
					if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(soundOnOffBut, 0) && GUI.Button(new Rect((float)590, (float)705, (float)60, (float)50), string.Empty, string.Empty)) {
						showLogo.soundOnOff = 0;
						Car.goBgSound.audio.Stop();
						Car.goMainCarSound.audio.Stop();
						Destroy(GameObject.Find("CarHitFerariSound(Clone)"));
						Destroy(GameObject.Find("CarShiftSound(Clone)"));
						Destroy(GameObject.Find("ObsSound(Clone)"));
						SoundOffBut.SetActiveRecursively(false);
						SoundOnBut.SetActiveRecursively(true);
						soundOnOffBut = 1;
					}
				}
				// Speed-up doubles TopSpeed and IncreaseMotSpeed1 and the second button halves
				// them back, e.g. 120 to 240 to 120; neither button is drawn while paused.
				if (btnSpeed && pauseVar == 0) {
					SPEEDUP_DISABLED.SetActiveRecursively(true);
					SPEEDUP_ENABLED.SetActiveRecursively(false);
					if (GUI.Button(new Rect((float)658, (float)705, (float)92, (float)50), string.Empty, string.Empty)) {
						btnSpeed = false;
						if (showLogo.soundOnOff == 1) audio.Play();
						GlobalDefinitions.TopSpeed *= 2;
						Car.IncreaseMotSpeed1 *= 2;
					}
				} else if (!btnSpeed && pauseVar == 0) {
					SPEEDUP_DISABLED.SetActiveRecursively(false);
					SPEEDUP_ENABLED.SetActiveRecursively(true);
					if (GUI.Button(new Rect((float)654, (float)705, (float)92, (float)50), string.Empty, string.Empty)) {
						btnSpeed = true;
						if (showLogo.soundOnOff == 1) audio.Play();
						GlobalDefinitions.TopSpeed /= 2;
						Car.IncreaseMotSpeed1 /= 2;
					}
				}
			}
		}

		
		/// <summary>
		/// WaitForSeconds counts scaled time, which still runs because time scale is 1 until this
		/// sets it to 0, e.g. 0.083 seconds after the pause click.
		/// </summary>
		public virtual System.Collections.IEnumerator PlayPauseAni (float fltWait) {
			yield return new WaitForSeconds(fltWait);
			Time.timeScale = (float)0;
		}
		
		/// <summary>
		/// Pairs with Start's subscriptions so a disabled or destroyed instance no longer receives
		/// plugin callbacks.
		/// </summary>
		public virtual void OnDisable () {
			EtceteraAndroidManager.alertButtonClickedEvent -= alertButtonClicked;
			EtceteraAndroidManager.promptFinishedWithTextEvent -= promptFinishedWithTextEvent;
		}
		
		public virtual void Main () {
		}
	}
