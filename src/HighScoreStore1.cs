/*
 * Local top-ten leaderboard screen: Awake loads ten name and score slots from PlayerPrefs, and
 * Start inserts the last run's TimerControlScript.score under the name left in playerName, saves
 * all ten slots back and builds the two display strings that OnGUI draws beside its buttons.
 * Clearing goes through an Android alert whose answer returns via alertButtonClicked1, which Start
 * subscribes and OnDisable removes.
 */
using UnityEngine;
using System;
[System.Serializable]
public class HighScoreStore1 : MonoBehaviour {
	[System.NonSerialized]
	public static string stringToShow1;
	[System.NonSerialized]
	public static string stringToShow2;
	[System.NonSerialized]
	public static string playerName;
	public iPhoneKeyboard keyboard;
	public GUIStyle ToptenLabel;
	public GUIStyle ToptenFont;
	public GUIStyle Glow;
	public GUIStyle whiteGlow;
	public string[] aPlayerNames = new string[10];
	public int[] aPlayerScores = new int[10];
	[System.NonSerialized]
	public static System.Object playAgainVar;
	public GameObject goGuiLoading;
	public GameObject BackGroundSound;
	public GameObject topscore_new;
	public GameObject Cylinder01;
	public float gamecenter;
	public float highscorbtn;
	enum SettingsFlags
	{
		Opened = 1,
		Closed = 0
	};
	enum GameCenterFlags
	{
		NONE = 1,
		LOAD_SCORE_SUCCESSFUL = 2,
		SUBMIT_SCORE_SUCCESSFUL = 3
	};

	private SettingsFlags intSettings;
	private GameCenterFlags intGameCenterMsg;
	private Rect rectGCMsg;
	private GameObject goDisableAll;
	
	public void Awake()
	{
		Time.timeScale = 1;	// --> For resetting speed after pause game
		aPlayerNames = new string[10];
		aPlayerScores = new int[10];
		HighScoreStore1.stringToShow1 = "";
		HighScoreStore1.stringToShow2 = "";
		for (int i = 0; i < 10; i++)
		{
			// Slots use keys leaderboard1 to leaderboard10 and leaderboardScore1 to
			// leaderboardScore10; PlayerPrefs gives an empty name or zero for a missing key.
			aPlayerNames[i] = PlayerPrefs.GetString("leaderboard" + (i + 1));
			aPlayerScores[i] = PlayerPrefs.GetInt("leaderboardScore" + (i + 1));
		}
	}
	
	public void alertButtonClicked1( object button )
	{
		// Acts only for the Clear button and only when slot one exists; deletion goes in slot
		// order and returns at the first slot lacking a name key, leaving the display strings
		// unchanged in that case.
		if( (string)button == "Clear" && PlayerPrefs.HasKey("leaderboard1") )
		{
			for(int i=0;i<10;i++)
			{
				if( PlayerPrefs.HasKey("leaderboard" + (i + 1)) )
				{
					PlayerPrefs.DeleteKey("leaderboard" + (i + 1));
					PlayerPrefs.DeleteKey("leaderboardScore" + (i + 1));
				}
				else
				{
					return;
				}
				
			}
			
			HighScoreStore1.stringToShow1 = "";
			HighScoreStore1.stringToShow2 = "";
			// After a full clear, shows ten numbered blank rows with zero scores.
			for (int i = 0; i < 10; i++)
			{
				HighScoreStore1.stringToShow1 = HighScoreStore1.stringToShow1 + (i + 1) + ".\n";
				HighScoreStore1.stringToShow2 = HighScoreStore1.stringToShow2 + "0 " + "\n";
			}
			
		}
	}
	
	public void Start()
	{
		EtceteraAndroid.hideProgressDialog();		
		EtceteraAndroidManager.alertButtonClickedEvent += alertButtonClicked1;
 
		if (showLogo.soundOnOff == 1)
			BackGroundSound.SetActiveRecursively(true);
		else 
			BackGroundSound.SetActiveRecursively(false);
		
		Screen.sleepTimeout=SleepTimeout.NeverSleep;
		submitHighScore();
		intSettings = SettingsFlags.Closed;
		rectGCMsg = new Rect( (Screen.width - 300) / 2, (Screen.height - 150) / 2, 300, 150 );
		
		goDisableAll = GameObject.Find("guiDisabled");
		
		goGuiLoading = GameObject.Find("guiLoading");
		
		Color color = goGuiLoading.guiTexture.color;
		color.a = 0;
		goGuiLoading.guiTexture.color = color;
		// On screens wider than 3:2 the header is shrunk and raised, and the offsets push the
		// labels down by 50 and the bottom buttons by 110 units.
		if (SetGUITexture.aspectRatio > 1.5)
		{
		   Vector3 scale = topscore_new.transform.localScale;
		   scale.y = 0.1f;
		   topscore_new.transform.localScale = scale;
		   Vector3 position = topscore_new.transform.localPosition;
		   position.y = 0.4f;
		   topscore_new.transform.localPosition = position;
		   Debug.Log(goGuiLoading.transform.localPosition.y);
		   Rect inset = goGuiLoading.guiTexture.pixelInset;
		   inset.y -= 90;
		   goGuiLoading.guiTexture.pixelInset = inset;
		   gamecenter = 50;
		   highscorbtn = 110;
		}
	}
	
	public void Update()
	{
		if (showLogo.soundOnOff == 1 && !BackGroundSound.audio.isPlaying) {  
			BackGroundSound.audio.Play ();
		} 
	}
	
	public virtual void  submitHighScore()
	{
		float distOfCar = TimerControlScript.score;
		SwarmLeaderboard.submitScore( 7013, distOfCar);
		EtceteraAndroid.hideProgressDialog();
		
		int nAdded;
		nAdded = 10;
		// Scanning from slot 9 down, the last match wins, so nAdded is the highest-ranked slot
		// whose score is not above the new one; e.g. scores 900, 500, 300, 0... with 400 give
		// nAdded = 2. A tie places the new score above the old one. If every score is higher,
		// nAdded stays 10 and the list is kept as it was.
		for (int j = 9; j >= 0; j--)
		{
			if (!(aPlayerScores[j] > distOfCar))
				nAdded = j;
		}

		int[] aScoreUpdate = new int[10];
		string[] aPlayerUpdate = new string[10];
		
		// Slots below the insertion point take their predecessor's entry, so the old slot 9 drops
		// off; the new score is truncated to int.
		for (int j = 9; j >= 0; j--)
		{
			
			if (j > nAdded)
			{
				aScoreUpdate[j] = aPlayerScores[j - 1];
				aPlayerUpdate[j] = aPlayerNames[j - 1];
			}
			else if (j == nAdded)
			{
				aScoreUpdate[j] = (int)distOfCar;
				aPlayerUpdate[j] = playerName;
			}
			else
			{
				aScoreUpdate[j] = aPlayerScores[j];
				aPlayerUpdate[j] = aPlayerNames[j];
			}
			
			
		}
		
		for (int i = 0; i < 10; i++)
		{
			aPlayerNames[i] = aPlayerUpdate[i];
			aPlayerScores[i] = aScoreUpdate[i];
		}
		
		for (int i = 0; i < 10; i++)
		{
			PlayerPrefs.SetString("leaderboard" + (i + 1), aPlayerNames[i]);
			PlayerPrefs.SetInt("leaderboardScore" + (i + 1), aPlayerScores[i]);
		}
		
		// Appends rather than assigns, relying on Awake having emptied both strings;
		// displayHighScore appends the same way without clearing.
		for (int i = 0; i < 10; i++)
		{
			HighScoreStore1.stringToShow1 = HighScoreStore1.stringToShow1 + (i + 1) + ". " + aPlayerNames[i] + "\n";
			HighScoreStore1.stringToShow2 = HighScoreStore1.stringToShow2 + aPlayerScores[i] +  "\n";
		}
		
	}
	
	public virtual void displayHighScore()
	{
		for (int i = 0; i < 10; i++)
		{
			HighScoreStore1.stringToShow1 = HighScoreStore1.stringToShow1 + (i + 1) + ". " + aPlayerNames[i] + "\n";
			HighScoreStore1.stringToShow2 = HighScoreStore1.stringToShow2 + aPlayerScores[i] +  "\n";
		}
	}
	
	public void OnGUI()
	{
		
		// Maps a 1024 by 768 layout onto the real screen, so all rects below are in those units.
		GUI.matrix = Matrix4x4.TRS( Vector3.zero, Quaternion.identity, new Vector3( Screen.width / 1024.0f, Screen.height / 768.0f, 5 ) );
			
			GUI.Label(new Rect (175, 215+gamecenter, 300, 220), HighScoreStore1.stringToShow1, ToptenFont);
			GUI.Label(new Rect (420, 215+gamecenter, 300, 220), HighScoreStore1.stringToShow2, ToptenFont);
		
		if(GUI.Button(new Rect(683, 505+highscorbtn, 50+160, 58), "", "")) {
			if (showLogo.soundOnOff == 1)
				audio.Play();
			Common.displayFullScreenAds("pause_menu");
			Application.LoadLevel("showlogo");
		}
		
		if(GUI.Button(new Rect(144, 505+highscorbtn, 50+160, 58), "", "")) {
			if (showLogo.soundOnOff == 1)
				audio.Play();
			// The alert appears only when slot one exists; its Clear answer is handled in
			// alertButtonClicked1.
			if( PlayerPrefs.HasKey("leaderboard1") )
				EtceteraAndroid.showAlert( "Clear Scores", "This will clear all local scores.", "Clear", "Cancel");
		}
		
		if(GUI.Button(new Rect(719, 315+gamecenter, 50+60, 110+gamecenter), "", "")) {
			if (showLogo.soundOnOff == 1)
				audio.Play();
			SwarmLeaderboard.showLeaderboard(7013);
		}
		
		if(GUI.Button(new Rect(418, 505+highscorbtn, 50+140, 58), "", "")) {
			if (showLogo.soundOnOff == 1)
				audio.Play();
			EtceteraAndroid.showProgressDialog("", "Loading...");
			Application.LoadLevel("mainScene");
		}
	}
	
	public void OnDisable()
	{
		EtceteraAndroidManager.alertButtonClickedEvent -= alertButtonClicked1;
	}
	
}
