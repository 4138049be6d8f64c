/*
 * Runs a Unity main menu that draws invisible GUI buttons over textured scene objects and switches
 * between a settings panel, a top-ten score panel and a full-screen help page. Start finds the
 * scene objects, lays out button rectangles in a 1024x768 design space, picks one of two
 * bottom-bar layouts depending on connectivity, and applies extra tweaks on wide screens. OnGUI
 * scales that design space to the real screen each frame, handles clicks, and calls displayStatus
 * to show or hide panels by changing texture alpha. setGUI then moves or toggles the glow markers
 * to match the static settings, which other scenes can read.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Boo.Lang.Runtime;

[Serializable]
public class showLogo : MonoBehaviour
{
	/// <summary>
	/// Assigned in the Inspector; no shown method reads it.
	/// </summary>
	public GUIStyle Loadingfont;

	/// <summary>
	/// Style of the full-screen label that shows the help page while activeButton is "help".
	/// </summary>
	public GUIStyle HelpStyle;

	/// <summary>
	/// Static, so it survives scene loads; set to 1 when the top-score panel is opened from this
	/// menu.
	/// </summary>
	[NonSerialized]
	public static object isFromMenu;

	/// <summary>
	/// Holds null, "help" or "play"; OnGUI compares it with Boo runtime equality, and only "help"
	/// changes what gets drawn.
	/// </summary>
	public object activeButton;

	public GameObject SettingTexture;

	private GameObject TScoreTexture;

	public GameObject ad_bg;

	private Rect rectSlider;

	private GameObject goGuiLoading;

	public GameObject BackGroundSound;

	/// <summary>
	/// 1 means sound on and 0 means off; it is static, so the choice carries across scenes.
	/// </summary>
	[NonSerialized]
	public static int soundOnOff = 1;

	public GameObject[] playHaven;

	public GameObject goMainButton;

	public Texture2D Buttons;

	public Texture2D MoreButtons;

	private Rect rectHelp;

	private Rect rectPlay;

	private Rect rectTopScore;

	private Rect rectMoreGames;

	public GameObject plane1;

	/// <summary>
	/// Either "acceleration" or "buttons"; setGUI lights the matching glow marker.
	/// </summary>
	[NonSerialized]
	public static string playControl = "acceleration";

	public float DiffLevel;

	private GameObject goGlowControlAcc;

	private GameObject goGlowControlBtn;

	private GameObject goGlowSoundOn;

	private GameObject goGlowSoundOff;

	private GameObject goGlowDifficulty;

	public GameObject goDisableAll;

	private Rect rectControls_Acceleration;

	private Rect rectControls_Buttons;

	private Rect rectSound_On;

	private Rect rectSound_Off;

	private Rect rectOpenFeint;

	private Rect rectGameCenter;

	private Rect rectSettingsBack;

	[NonSerialized]
	private static bool blnInitialized;

	private int temp;

	private float screenWidth;

	/// <summary>
	/// Unshifted x of the difficulty glow, captured in Start so that setGUI can add per-level
	/// offsets without drift.
	/// </summary>
	private float xGlowDifficulty;

	private Rect rectSettingsBtn;

	private Rect rectAppsBtn;

	private Rect rectOptionsBtn;

	private string strtemp;

	private readonly float smoothTime;

	private float yVelocity;

	private readonly int min;

	private readonly int max;

	private float yVelocity1;

	/// <summary>
	/// Current panel state; displayStatus writes it and OnGUI reads it to decide which buttons to
	/// draw.
	/// </summary>
	private SettingsFlags intSettings;

	private GameCenterFlags intGameCenterMsg;

	private Rect rectGCMsg;

	public GUIStyle ToptenFont;

	/// <summary>
	/// Ten newline-separated lines built once in Start, so scores saved later do not show until
	/// Start runs again.
	/// </summary>
	private string strNames;

	private string strScores;

	public showLogo()
	{
		// Readonly fields can only be set here or in their initializers.
		rectOptionsBtn = new Rect((float)520, (float)485, (float)210, (float)80);
		smoothTime = 0.2f;
		min = 700;
		max = 1024;
	}

	public virtual void Start()
	{
		// Keeps only the first object with this tag that Unity returns and destroys the rest, so
		// reloading the menu does not pile up copies.
		playHaven = GameObject.FindGameObjectsWithTag("PlayHaven");
		// Closes the loading dialog that the Play button opens before a scene change.
		EtceteraAndroid.hideProgressDialog();
		for (int i = 1; i < playHaven.Length; i++)
		{
			Object.Destroy(playHaven[i]);
		}
		activeButton = null;
		TScoreTexture = GameObject.Find("TopTenScore_MainMenu");
		// Moves the top-score and settings backgrounds down and makes them taller by shared
		// device-specific offsets. Rect is a struct, so the copy must be written back.
		Rect topScoreInset = TScoreTexture.guiTexture.pixelInset;
		topScoreInset.y -= SetGUITexture.topscorey;
		topScoreInset.height += SetGUITexture.topscoreheight;
		TScoreTexture.guiTexture.pixelInset = topScoreInset;
		Rect settingInset = SettingTexture.guiTexture.pixelInset;
		settingInset.y -= SetGUITexture.topscorey;
		settingInset.height += SetGUITexture.topscoreheight;
		SettingTexture.guiTexture.pixelInset = settingInset;
		goGlowControlAcc = GameObject.Find("guiGlow_Control_Acc");
		goGlowControlBtn = GameObject.Find("guiGlow_Control_Btn");
		goGlowSoundOn = GameObject.Find("guiGlow_Sound_On");
		goGlowSoundOff = GameObject.Find("guiGlow_Sound_Off");
		goGlowDifficulty = GameObject.Find("guiGlow_Difficulty");
		// Starts with both overlays at alpha 0. intSettings is set to Closed again a few lines
		// below.
		displayStatus(SettingsFlags.Closed);
		// Restores normal time in case the previous scene left the game paused.
		Time.timeScale = 1f;
		goGuiLoading = GameObject.Find("guiLoading");
		Color loadingColor = goGuiLoading.guiTexture.color;
		loadingColor.a = 0f;
		goGuiLoading.guiTexture.color = loadingColor;
		intSettings = SettingsFlags.Closed;
		// Centers a 300x150 box using integer math; on a 1024x768 screen this gives (362, 309).
		rectGCMsg = new Rect((float)((Screen.width - 300) / 2), (float)((Screen.height - 150) / 2), (float)300, (float)150);
		goDisableAll = GameObject.Find("guiDisabled");
		// The settings hit areas are all derived from this one rectangle. For example, Buttons is
		// at x 710, Sound On is 100 units lower, and the difficulty strip starts at x 505 and is
		// 70x70.
		rectControls_Acceleration = new Rect((float)485, 210 + SetGUITexture.settingrecty, (float)120, (float)90);
		rectControls_Buttons = new Rect((float)710, rectControls_Acceleration.y, rectControls_Acceleration.width, rectControls_Acceleration.height);
		rectSound_On = new Rect(rectControls_Acceleration.x, rectControls_Acceleration.y + 100, rectControls_Acceleration.width, rectControls_Acceleration.height);
		rectSound_Off = new Rect(rectControls_Buttons.x, rectSound_On.y, rectControls_Acceleration.width, rectControls_Acceleration.height);
		rectSlider = new Rect(rectControls_Acceleration.x + 20, 410 + SetGUITexture.settingrecty, rectControls_Acceleration.width - 50, rectControls_Acceleration.height - 20);
		rectOpenFeint = new Rect(rectControls_Acceleration.x - 210, (float)500, rectControls_Acceleration.width - 30, rectControls_Acceleration.height - 20);
		rectGameCenter = new Rect(rectOpenFeint.x + 380, rectOpenFeint.y, rectOpenFeint.width, rectOpenFeint.height);
		// Reads PlayerPrefs keys leaderboard1..leaderboard10 and
		// leaderboardScore1..leaderboardScore10. For example, this builds "1. name\n" and
		// "score\n". Missing keys yield an empty name and 0.
		for (int j = 0; j < 10; j++)
		{
			strNames = RuntimeServices.op_Addition(strNames, RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition((j + 1).ToString(), ". "), PlayerPrefs.GetString(RuntimeServices.op_Addition("leaderboard", (j + 1).ToString()))), "\n"));
			strScores = RuntimeServices.op_Addition(strScores, RuntimeServices.op_Addition((object)PlayerPrefs.GetInt(RuntimeServices.op_Addition("leaderboardScore", (j + 1).ToString())), "\n"));
		}
		Vector3 planeScale = plane1.transform.localScale;
		// Stretches the backdrop with the aspect ratio. At 4:3 (about 1.333), x is multiplied by
		// 1.0 and z by about 0.867.
		planeScale.x *= SetGUITexture.aspectRatio * 0.75f;
		planeScale.z *= SetGUITexture.aspectRatio * 0.65f;
		plane1.transform.localScale = planeScale;
		goGlowControlAcc.guiTexture.pixelInset = new Rect((float)(-41), 81 + SetGUITexture.screeny, goGlowControlAcc.guiTexture.pixelInset.width, goGlowControlAcc.guiTexture.pixelInset.height + SetGUITexture.settHeight);
		goGlowControlBtn.guiTexture.pixelInset = new Rect(goGlowControlAcc.guiTexture.pixelInset.x + 237, goGlowControlAcc.guiTexture.pixelInset.y + 3, goGlowControlBtn.guiTexture.pixelInset.width, goGlowControlBtn.guiTexture.pixelInset.height + SetGUITexture.settHeight);
		goGlowSoundOn.guiTexture.pixelInset = new Rect(goGlowSoundOn.guiTexture.pixelInset.x, goGlowSoundOn.guiTexture.pixelInset.y + SetGUITexture.goGlowSoundOn, goGlowSoundOn.guiTexture.pixelInset.width, goGlowSoundOn.guiTexture.pixelInset.height + SetGUITexture.settHeight);
		goGlowSoundOff.guiTexture.pixelInset = new Rect(goGlowSoundOn.guiTexture.pixelInset.x + 232, goGlowSoundOn.guiTexture.pixelInset.y - 10, goGlowSoundOff.guiTexture.pixelInset.width, goGlowSoundOff.guiTexture.pixelInset.height + SetGUITexture.settHeight);
		xGlowDifficulty = goGlowDifficulty.guiTexture.pixelInset.x;
		goGlowDifficulty.guiTexture.pixelInset = new Rect(goGlowDifficulty.guiTexture.pixelInset.x, goGlowDifficulty.guiTexture.pixelInset.y + SetGUITexture.goGlowDifficulty, goGlowDifficulty.guiTexture.pixelInset.width, goGlowDifficulty.guiTexture.pixelInset.height);
		// The texture is cleared first so that exactly one of the two button-bar images is
		// assigned below.
		goMainButton.guiTexture.texture = null;
		// With a connection there are five buttons, including More Games, on the MoreButtons
		// image. Otherwise the other four are spread out on the Buttons image.
		if (Common.CheckInternetConnection())
		{
			rectPlay = new Rect((float)70, (float)690, (float)150, (float)70);
			rectSettingsBtn = new Rect((float)245, (float)690, (float)150, (float)70);
			rectMoreGames = new Rect((float)420, (float)690, (float)185, (float)70);
			rectTopScore = new Rect((float)630, (float)690, (float)150, (float)70);
			rectHelp = new Rect((float)800, (float)690, (float)150, (float)70);
			goMainButton.guiTexture.texture = MoreButtons;
		}
		else
		{
			rectHelp = new Rect((float)755, (float)690, (float)150, (float)70);
			rectPlay = new Rect((float)110, (float)690, (float)150, (float)70);
			rectTopScore = new Rect((float)555, (float)690, (float)150, (float)70);
			rectSettingsBtn = new Rect((float)315, (float)690, (float)150, (float)70);
			// A negative-size rectangle at (-1, -1) lies outside the drawn area, so the More Games
			// button has no usable area in the offline layout.
			rectMoreGames = new Rect((float)(-1), (float)(-1), (float)(-1), (float)(-1));
			goMainButton.guiTexture.texture = Buttons;
		}
		// Applies to screens wider than 3:2, such as 16:9 (about 1.78). It flattens the panel and
		// glow objects, re-places the control glows, and uses fixed settings rectangles instead of
		// the offset-based ones.
		if (!(SetGUITexture.aspectRatio <= 1.5f))
		{
			Vector3 scale = TScoreTexture.transform.localScale;
			scale.y = 0.1f;
			TScoreTexture.transform.localScale = scale;
			scale = SettingTexture.transform.localScale;
			scale.y = 0.1f;
			SettingTexture.transform.localScale = scale;
			scale = goGlowControlAcc.transform.localScale;
			scale.y = 0.28f;
			goGlowControlAcc.transform.localScale = scale;
			scale = goGlowControlBtn.transform.localScale;
			scale.y = 0.25f;
			goGlowControlBtn.transform.localScale = scale;
			scale = goGlowSoundOn.transform.localScale;
			scale.y = 0.2f;
			goGlowSoundOn.transform.localScale = scale;
			scale = goGlowSoundOff.transform.localScale;
			scale.y = 0.2f;
			goGlowSoundOff.transform.localScale = scale;
			scale = goGlowDifficulty.transform.localScale;
			scale.y = 0.1f;
			goGlowDifficulty.transform.localScale = scale;
			goGlowControlAcc.guiTexture.pixelInset = new Rect((float)(-41), (float)101, goGlowControlAcc.guiTexture.pixelInset.width, goGlowControlAcc.guiTexture.pixelInset.height + SetGUITexture.settHeight);
			goGlowControlBtn.guiTexture.pixelInset = new Rect(goGlowControlAcc.guiTexture.pixelInset.x + 237, goGlowControlAcc.guiTexture.pixelInset.y + 3, goGlowControlBtn.guiTexture.pixelInset.width, goGlowControlBtn.guiTexture.pixelInset.height + SetGUITexture.settHeight);
			rectControls_Acceleration = new Rect((float)485, (float)190, (float)120, (float)90);
			rectControls_Buttons = new Rect((float)710, rectControls_Acceleration.y, rectControls_Acceleration.width, rectControls_Acceleration.height);
			rectSettingsBack = new Rect(rectOpenFeint.x + 140, rectOpenFeint.y + 30, rectControls_Acceleration.width + 80, rectControls_Acceleration.height - 20);
			goGlowDifficulty.guiTexture.pixelInset = new Rect(goGlowDifficulty.guiTexture.pixelInset.x, goGlowDifficulty.guiTexture.pixelInset.y - 10, goGlowDifficulty.guiTexture.pixelInset.width, goGlowDifficulty.guiTexture.pixelInset.height);
		}
		else
		{
			rectSettingsBack = new Rect(rectOpenFeint.x + 140, rectOpenFeint.y + SetGUITexture.topscorey, rectControls_Acceleration.width + 80, rectControls_Acceleration.height - 20);
		}
		// Initializes the external leaderboard service that GameCenterClicked later opens.
		Swarm.init(0, "YOUR_SWARM_APP_AUTH");
	}

	public virtual void Update()
	{
		// Restarts the background music whenever it has stopped while sound is on, so it
		// effectively loops.
		if (soundOnOff == 1 && !BackGroundSound.audio.isPlaying)
		{
			BackGroundSound.audio.Play();
		}
	}

	public virtual void setGUI()
	{
		// The glow moves to one of three slots, at offsets 0, 121 and 240 in 1024-wide units,
		// scaled to the screen. For example, with xGlowDifficulty 100 and screenWidth 2048, level
		// 1 gives (100+121)*2 = 442. Other values leave the glow where it is.
		int difficulty = GlobalDefinitions.Difficulty;
		if (difficulty == 0)
		{
			Rect pixelInset = goGlowDifficulty.guiTexture.pixelInset;
			pixelInset.x = xGlowDifficulty * (SetGUITexture.screenWidth / 1024);
			goGlowDifficulty.guiTexture.pixelInset = pixelInset;
		}
		else if (difficulty == 1)
		{
			Rect pixelInset2 = goGlowDifficulty.guiTexture.pixelInset;
			pixelInset2.x = (xGlowDifficulty + 121) * (SetGUITexture.screenWidth / 1024);
			goGlowDifficulty.guiTexture.pixelInset = pixelInset2;
		}
		else if (difficulty == 2)
		{
			Rect pixelInset3 = goGlowDifficulty.guiTexture.pixelInset;
			pixelInset3.x = (xGlowDifficulty + 240) * (SetGUITexture.screenWidth / 1024);
			goGlowDifficulty.guiTexture.pixelInset = pixelInset3;
		}
		if (playControl == "acceleration")
		{
			goGlowControlAcc.active = true;
			goGlowControlBtn.active = false;
		}
		else if (playControl == "buttons")
		{
			goGlowControlAcc.active = false;
			goGlowControlBtn.active = true;
		}
		// Deactivating the music object stops its playback; Update only restarts it while
		// soundOnOff is 1.
		if (soundOnOff == 1)
		{
			BackGroundSound.SetActiveRecursively(true);
			goGlowSoundOn.active = true;
			goGlowSoundOff.active = false;
		}
		else if (soundOnOff == 0)
		{
			BackGroundSound.SetActiveRecursively(false);
			goGlowSoundOn.active = false;
			goGlowSoundOff.active = true;
		}
	}

	public virtual void OnGUI()
	{
		// Maps the 1024x768 layout onto the real screen. On a 2048x1536 screen every rectangle
		// below is scaled by 2 on both axes.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3((float)(1f * Screen.width / 1024), (float)(1f * Screen.height / 768), (float)1));
		// While help is shown, no other button is drawn or clickable.
		if (RuntimeServices.EqualityOperator(activeButton, "help"))
		{
			GUI.Label(new Rect((float)0, (float)0, (float)1024, (float)768), string.Empty, HelpStyle);
			// The buttons have empty content and empty style, so they are invisible hit areas over
			// the textures.
			if (GUI.Button(new Rect((float)950, (float)0, (float)100, (float)60), string.Empty, string.Empty))
			{
				if (soundOnOff == 1)
				{
					audio.Play();
				}
				activeButton = null;
			}
		}
		else
		{
			if (intSettings == SettingsFlags.Opened)
			{
				// The three difficulty areas sit 120 units apart to line up with the glow slots
				// that setGUI uses.
				if (GUI.Button(rectSlider, string.Empty, string.Empty))
				{
					if (soundOnOff == 1)
					{
						audio.Play();
					}
					GlobalDefinitions.Difficulty = 0;
				}
				else if (GUI.Button(new Rect(rectSlider.x + 120, rectSlider.y, rectSlider.width, rectSlider.height), string.Empty, string.Empty))
				{
					if (soundOnOff == 1)
					{
						audio.Play();
					}
					GlobalDefinitions.Difficulty = 1;
				}
				else if (GUI.Button(new Rect(rectSlider.x + 240, rectSlider.y, rectSlider.width, rectSlider.height), string.Empty, string.Empty))
				{
					if (soundOnOff == 1)
					{
						audio.Play();
					}
					GlobalDefinitions.Difficulty = 2;
				}
				if (GUI.Button(rectControls_Acceleration, string.Empty, string.Empty))
				{
					if (soundOnOff == 1)
					{
						audio.Play();
					}
					playControl = "acceleration";
				}
				else if (GUI.Button(rectControls_Buttons, string.Empty, string.Empty))
				{
					if (soundOnOff == 1)
					{
						audio.Play();
					}
					playControl = "buttons";
				}
				// Sound On sets the flag before playing, so its own click is heard. Sound Off
				// makes no click.
				if (GUI.Button(rectSound_On, string.Empty, string.Empty))
				{
					soundOnOff = 1;
					audio.Play();
				}
				else if (GUI.Button(rectSound_Off, string.Empty, string.Empty))
				{
					soundOnOff = 0;
				}
				if (GUI.Button(rectSettingsBack, string.Empty, string.Empty))
				{
					if (soundOnOff == 1)
					{
						audio.Play();
					}
					// displayStatus already stores Closed in intSettings, so the next line repeats
					// that value.
					displayStatus(SettingsFlags.Closed);
					intSettings = SettingsFlags.Closed;
					blnInitialized = false;
				}
			}
			// Runs every frame outside help, so the glow markers follow the settings immediately
			// after any click above.
			setGUI();
			if (GUI.Button(rectPlay, string.Empty, string.Empty))
			{
				activeButton = "play";
				if (soundOnOff == 1)
				{
					audio.Play();
				}
				// Dims the screen to 30 percent through the overlay texture and shows a loading
				// dialog. Start on the next menu load closes that dialog.
				Color color = goDisableAll.guiTexture.color;
				color.a = 0.3f;
				goDisableAll.guiTexture.color = color;
				EtceteraAndroid.showProgressDialog(string.Empty, "Loading...");
				Application.LoadLevel("SceneAnimation");
			}
			// Hidden while settings are open, so the same spot cannot reopen the panel.
			if (intSettings != SettingsFlags.Opened && GUI.Button(rectSettingsBtn, string.Empty, string.Empty))
			{
				if (soundOnOff == 1)
				{
					audio.Play();
				}
				displayStatus(SettingsFlags.Opened);
			}
			// Opening top scores replaces any other state, which also hides the settings overlay.
			// While top scores are open, the else branch draws the name and score columns and
			// their back button.
			if (intSettings != SettingsFlags.TScore_Opened && GUI.Button(rectTopScore, string.Empty, string.Empty))
			{
				if (soundOnOff == 1)
				{
					audio.Play();
				}
				// Both values are statics read by other scripts to know how the score screen was
				// reached.
				isFromMenu = 1;
				HighScoreStore1.playAgainVar = 0;
				displayStatus(SettingsFlags.TScore_Opened);
			}
			else if (intSettings == SettingsFlags.TScore_Opened)
			{
				GUI.Label(new Rect((float)150, 210 + SetGUITexture.gamecenter, (float)300, (float)270), strNames, ToptenFont);
				GUI.Label(new Rect((float)450, 210 + SetGUITexture.gamecenter, (float)300, (float)270), strScores, ToptenFont);
				if (GUI.Button(rectSettingsBack, string.Empty, string.Empty))
				{
					if (soundOnOff == 1)
					{
						audio.Play();
					}
					displayStatus(SettingsFlags.TScore_Closed);
				}
				// Opens the online leaderboard from inside the top-score panel.
				if (GUI.Button(new Rect((float)712, 310 + SetGUITexture.gamecenter, (float)126, (float)126), string.Empty, string.Empty))
				{
					if (soundOnOff == 1)
					{
						audio.Play();
					}
					GameCenterClicked();
				}
			}
			if (GUI.Button(rectHelp, string.Empty, string.Empty))
			{
				if (soundOnOff == 1)
				{
					audio.Play();
				}
				activeButton = "help";
			}
			if (GUI.Button(rectMoreGames, string.Empty, string.Empty))
			{
				if (soundOnOff == 1)
				{
					audio.Play();
				}
				Common.displayFullScreenAds("mainmenu");
			}
		}
	}

	public virtual void displayStatus(SettingsFlags toDoFlag)
	{
		// The three closing flags hide both overlays. The opening flags show one overlay and hide
		// the other. Any other flag only changes intSettings.
		if (toDoFlag == SettingsFlags.Closed || toDoFlag == SettingsFlags.TScore_Closed || toDoFlag == SettingsFlags.Help_Closed)
		{
			dispSettings(false);
			dispTScore(false);
		}
		else if (toDoFlag == SettingsFlags.Opened)
		{
			dispSettings(true);
			dispTScore(false);
		}
		else if (toDoFlag == SettingsFlags.TScore_Opened)
		{
			dispSettings(false);
			dispTScore(true);
		}
		intSettings = toDoFlag;
	}

	public virtual void dispSettings(bool display)
	{
		// Panels are shown and hidden through alpha (0.5 or 0) with RGB kept, not by deactivating
		// objects, so setGUI's active toggles still apply.
		if (display)
		{
			SettingTexture.guiTexture.color = new Color(SettingTexture.guiTexture.color.r, SettingTexture.guiTexture.color.g, SettingTexture.guiTexture.color.b, 0.5f);
			goGlowControlAcc.guiTexture.color = new Color(goGlowControlAcc.guiTexture.color.r, goGlowControlAcc.guiTexture.color.g, goGlowControlAcc.guiTexture.color.b, 0.5f);
			goGlowControlBtn.guiTexture.color = new Color(goGlowControlBtn.guiTexture.color.r, goGlowControlBtn.guiTexture.color.g, goGlowControlBtn.guiTexture.color.b, 0.5f);
			goGlowSoundOn.guiTexture.color = new Color(goGlowSoundOn.guiTexture.color.r, goGlowSoundOn.guiTexture.color.g, goGlowSoundOn.guiTexture.color.b, 0.5f);
			goGlowSoundOff.guiTexture.color = new Color(goGlowSoundOff.guiTexture.color.r, goGlowSoundOff.guiTexture.color.g, goGlowSoundOff.guiTexture.color.b, 0.5f);
			goGlowDifficulty.guiTexture.color = new Color(goGlowDifficulty.guiTexture.color.r, goGlowDifficulty.guiTexture.color.g, goGlowDifficulty.guiTexture.color.b, 0.5f);
		}
		else
		{
			SettingTexture.guiTexture.color = new Color(SettingTexture.guiTexture.color.r, SettingTexture.guiTexture.color.g, SettingTexture.guiTexture.color.b, (float)0);
			goGlowControlAcc.guiTexture.color = new Color(goGlowControlAcc.guiTexture.color.r, goGlowControlAcc.guiTexture.color.g, goGlowControlAcc.guiTexture.color.b, (float)0);
			goGlowControlBtn.guiTexture.color = new Color(goGlowControlBtn.guiTexture.color.r, goGlowControlBtn.guiTexture.color.g, goGlowControlBtn.guiTexture.color.b, (float)0);
			goGlowSoundOn.guiTexture.color = new Color(goGlowSoundOn.guiTexture.color.r, goGlowSoundOn.guiTexture.color.g, goGlowSoundOn.guiTexture.color.b, (float)0);
			goGlowSoundOff.guiTexture.color = new Color(goGlowSoundOff.guiTexture.color.r, goGlowSoundOff.guiTexture.color.g, goGlowSoundOff.guiTexture.color.b, (float)0);
			goGlowDifficulty.guiTexture.color = new Color(goGlowDifficulty.guiTexture.color.r, goGlowDifficulty.guiTexture.color.g, goGlowDifficulty.guiTexture.color.b, (float)0);
		}
	}

	public virtual void dispTScore(bool display)
	{
		// Uses the same alpha scheme as dispSettings, 0.5 to show and 0 to hide.
		if (display)
		{
			TScoreTexture.guiTexture.color = new Color(TScoreTexture.guiTexture.color.r, TScoreTexture.guiTexture.color.g, TScoreTexture.guiTexture.color.b, 0.5f);
		}
		else
		{
			TScoreTexture.guiTexture.color = new Color(TScoreTexture.guiTexture.color.r, TScoreTexture.guiTexture.color.g, TScoreTexture.guiTexture.color.b, (float)0);
		}
	}

	/// <summary>
	/// Only plays the click sound when sound is on.
	/// </summary>
	public virtual void OpenFeintClicked()
	{
		if (soundOnOff == 1)
		{
			audio.Play();
		}
	}

	/// <summary>
	/// Plays the click sound, then opens the external leaderboard with id 7013.
	/// </summary>
	public virtual void GameCenterClicked()
	{
		if (soundOnOff == 1)
		{
			audio.Play();
		}
		SwarmLeaderboard.showLeaderboard(7013);
	}
}
