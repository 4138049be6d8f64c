/*
 * Runs a settings screen on Unity's immediate-mode GUI. Invisible buttons write the control
 * scheme, sound flag and difficulty into static fields on showLogo and GlobalDefinitions, and glow
 * textures mark the current choice. Start finds the glow objects by name and places them; OnGUI
 * dereferences them, so it relies on Start having run. Each OnGUI pass handles clicks and then
 * calls setGUI, which reads those shared values back to show, hide or move the glows.
 */
using UnityEngine;

[System.Serializable]
public class settings : MonoBehaviour
{
	// Members //////////////////////////
	
	Rect btnPosition;
	Rect btnSettings;
	GameObject cont_accel_glow;
	GameObject cont_button_glow;
	GameObject soundon_glow;
	GameObject soundoff_glow;
	GameObject diff_glow;
	GameObject goGuiLoading;
	
	// Constructors /////////////////////
		
	public settings()
	{
		btnPosition = new Rect(300,405,50,50);
		btnSettings = new Rect(500,110,90,70);
	}
		
	// Methods //////////////////////////

	private static void SetInsetX(GameObject go, float x)
	{
		Rect inset = go.guiTexture.pixelInset;
		inset.x = x;
		go.guiTexture.pixelInset = inset;
	}

	private static void SetInsetY(GameObject go, float y)
	{
		Rect inset = go.guiTexture.pixelInset;
		inset.y = y;
		go.guiTexture.pixelInset = inset;
	}

	private static void SetAlpha(GameObject go, float a)
	{
		Color color = go.guiTexture.color;
		color.a = a;
		go.guiTexture.color = color;
	}

	public virtual void Start()
	{
		// GameObject.Find returns null when no active object has the name, and the calls below
		// would then throw.
		cont_accel_glow = GameObject.Find("cont_accel_glow");
		cont_button_glow = GameObject.Find("cont_button_glow");
		soundon_glow = GameObject.Find("soundon_glow");
		soundoff_glow = GameObject.Find("soundoff_glow");
		diff_glow = GameObject.Find("diff_glow");
		SetInsetX(cont_accel_glow, -40);
		SetInsetY(cont_accel_glow, 186);
		SetInsetX(cont_button_glow, 197);
		SetInsetY(cont_button_glow, 189);
		
		SetInsetX(soundon_glow, -16);
		SetInsetY(soundon_glow, 89);
		
		SetInsetX(soundoff_glow, 216);
		SetInsetY(soundoff_glow, 80);
		
		// These calls leave the difficulty glow at x 241 until setGUI moves it on the first OnGUI
		// pass.
		SetInsetX(diff_glow, 1);
		SetInsetY(diff_glow, 46);
		SetInsetX(diff_glow, 122);
		SetInsetY(diff_glow, 46);
		SetInsetX(diff_glow, 241);
		SetInsetY(diff_glow, 46);
		
		goGuiLoading = GameObject.Find("guiLoading");
		// The loading overlay starts hidden; the back button shows it at half alpha.
		SetAlpha(goGuiLoading, 0);

	}

	public virtual void setGUI()
	{
		// Any value other than those checked leaves both glows as they were.
		if (showLogo.playControl == "acceleration") //accelerometer
		{
			SetAlpha(cont_accel_glow, 1);
			SetAlpha(cont_button_glow, 0);
		} else if (showLogo.playControl == "buttons") //buttons
		{
			SetAlpha(cont_accel_glow, 0);
			SetAlpha(cont_button_glow, 1);
		}
		
		
		if (showLogo.soundOnOff == 1) //on
		{
			SetAlpha(soundon_glow, 1);
			SetAlpha(soundoff_glow, 0);
		} else if (showLogo.soundOnOff == 0) //off
		{
			SetAlpha(soundon_glow, 0);
			SetAlpha(soundoff_glow, 1);
		}
		
		// For example, Difficulty 1 moves the glow to (122, 46), over the middle button.
		if (GlobalDefinitions.Difficulty == 0) //easy
		{
			SetInsetX(diff_glow, 1);
			SetInsetY(diff_glow, 46);
		} else if (GlobalDefinitions.Difficulty == 1) //normal
		{
			SetInsetX(diff_glow, 122);
			SetInsetY(diff_glow, 46);
		} else if (GlobalDefinitions.Difficulty == 2) //hard
		{
			SetInsetX(diff_glow, 241);
			SetInsetY(diff_glow, 46);
		}
		
		
	}
		
	//GUI ///////////////////////////
	public virtual void OnGUI() 
	{
		// Scales the 1024x768 design to the screen; on 2048x1536 a button at x 300 draws at 600.
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (1f*Screen.width / 1024, 1f*Screen.height / 768, 1)); 

		// The empty text and style make each button an invisible hit area; this one spans x 420 to
		// 600.
		if (GUI.Button(new Rect(btnPosition.x+120, btnPosition.y, btnPosition.width+130, btnPosition.height), "", "")) { //back
			SetAlpha(goGuiLoading, 0.5f);
			Application.LoadLevel("showlogo");
		}
		if (GUI.Button(new Rect(btnPosition.x+380, btnPosition.y, btnPosition.width, btnPosition.height), "", "")) { //help
		}
		
		if (GUI.Button(btnSettings, "", "")) showLogo.playControl = "acceleration"; //accel
		if (GUI.Button(new Rect(btnSettings.x+220, btnSettings.y, btnSettings.width, btnSettings.height), "", "")) showLogo.playControl = "buttons"; //buttons
		
		if (GUI.Button(new Rect(btnSettings.x, btnSettings.y+100, btnSettings.width, btnSettings.height), "", "")) showLogo.soundOnOff = 1; //sound on
		if (GUI.Button(new Rect(btnSettings.x+220, btnSettings.y+100, btnSettings.width, btnSettings.height), "", "")) showLogo.soundOnOff = 0; //sound off
   
		// These buttons are 60 wide at x 505, 625 and 745, spaced 120 apart like the glow
		// positions.
		if (GUI.Button(new Rect(btnSettings.x+5, btnSettings.y+190, btnSettings.width-30, btnSettings.height), "", "")) GlobalDefinitions.Difficulty = 0; //easy
		if (GUI.Button(new Rect(btnSettings.x+125, btnSettings.y+190, btnSettings.width-30, btnSettings.height), "", "")) GlobalDefinitions.Difficulty = 1; //normal
		if (GUI.Button(new Rect(btnSettings.x+245, btnSettings.y+190, btnSettings.width-30, btnSettings.height), "", "")) GlobalDefinitions.Difficulty = 2; //hard
		// Runs after the buttons, so a click is reflected in the same pass.
		setGUI();
		
	}
		
		
	//Main////////////////////////
	public virtual void Main()
	{		
	}

}
