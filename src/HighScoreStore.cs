/*
 * Opens the on-screen keyboard and reopens it whenever it closes unfinished; once input is done it
 * stores the typed name in HighScoreStore1.playerName and loads level 4.
 */
using UnityEngine;

[System.Serializable]
public class HighScoreStore : MonoBehaviour {

	public string stringToShow1;
	public string stringToShow2;
	public string playerName;
	public iPhoneKeyboard keyboard;
	public GUIStyle ToptenLabel;
	public GUIStyle ToptenFont;

	public void Start ()
	{
		iPhoneKeyboard.autorotateToPortrait = false;
		iPhoneKeyboard.autorotateToPortraitUpsideDown = false;
		iPhoneKeyboard.autorotateToLandscapeRight = true;
		iPhoneKeyboard.autorotateToLandscapeLeft = true;
	}
	
	public void Update ()
	{
		if( keyboard == null )
		{
			keyboard = iPhoneKeyboard.Open("", iPhoneKeyboardType.Default);
		}
		else if( keyboard != null )
		{
			if (keyboard.done)
			{
				HighScoreStore1.playerName = keyboard.text;
				// Empty input becomes "Unknown"; a name over ten characters keeps its first ten
				// plus "...", so a 12-letter name is shown as 13 characters.
				if(HighScoreStore1.playerName == "")
				{
					HighScoreStore1.playerName = "Unknown";
				}
				if (HighScoreStore1.playerName.Length > 10)
				{
					HighScoreStore1.playerName = HighScoreStore1.playerName.Substring(0,10)+"...";
				}
				Application.LoadLevel(4);
			}
			else 
			{
				if (!keyboard.active)
				{
					keyboard = iPhoneKeyboard.Open("", iPhoneKeyboardType.Default);
				}
			}
		}
	}
	
	public void OnGUI () {
	}
}
