/*
 * Transition screen that plays the moveCamera animation and loads mainScene after five seconds, or
 * at once when the skip button is pressed, which cancels the pending call.
 */
using UnityEngine;
using System;

[System.Serializable]
public class NextLevelMainMenu : MonoBehaviour
{
	public GUIStyle skipBut;
	public GameObject Cylinder01;
	public float screenWidth, screenHeight, aspectRatio;

	public void Start()
	{
		EtceteraAndroid.hideProgressDialog();
		Time.timeScale = 1;
		Invoke("nextLevel",5);
		screenWidth = Screen.width;
        screenHeight = Screen.height;
		animation.Play("moveCamera");
		aspectRatio = screenWidth/screenHeight;
		Vector3 scale = Cylinder01.transform.localScale;
		// Stretches the cylinder by aspect ratio times 0.75, which is 1 at 4:3 and about 1.33 at
		// 16:9.
		scale.x = scale.x * aspectRatio * 0.75f;
		Cylinder01.transform.localScale = scale;
	}
	
	public virtual void nextLevel()
	{
		Application.LoadLevel("mainScene");
		CancelInvoke("nextLevel");
		
	}
	
	public void OnGUI()
	{
		

		GUI.matrix = Matrix4x4.TRS( Vector3.zero, Quaternion.identity, new Vector3( 1.0f * Screen.width / 1024,1.0f *  Screen.height / 768, 1 ) );
		if(GUI.Button(new Rect(704, 703, 330, 59), "", skipBut)) 
		{
			if (showLogo.soundOnOff == 1)
				audio.Play();
			CancelInvoke("nextLevel");
			Application.LoadLevel("mainScene");	
		}
	}
}
