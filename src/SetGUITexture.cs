/*
 * Holds layout values as static fields: the width and aspect ratio are read from Screen once, when
 * the class is first used, and the rest start at 0 and are not assigned here.
 */
using UnityEngine;

/// <summary>
/// Layout values for the screen. Every rect is drawn in 1024x768 units, so the offsets are 0.
/// </summary>
[System.Serializable]
public class SetGUITexture : MonoBehaviour
{
	[System.NonSerialized]
	public static float screenWidth = Screen.width;
	/// <summary>
	/// The 1f makes the division floating-point: with Screen at 1024 by 768 this gives about 1.333,
	/// where integer division would give 1.
	/// </summary>
	[System.NonSerialized]
	public static float aspectRatio = 1f * Screen.width / Screen.height;
	[System.NonSerialized]
	public static float topscorey;
	[System.NonSerialized]
	public static float topscoreheight;
	[System.NonSerialized]
	public static float settingrecty;
	[System.NonSerialized]
	public static float screeny;
	[System.NonSerialized]
	public static float settHeight;
	[System.NonSerialized]
	public static float goGlowSoundOn;
	[System.NonSerialized]
	public static float goGlowDifficulty;
	[System.NonSerialized]
	public static float gamecenter;
	[System.NonSerialized]
	public static float timer;
	[System.NonSerialized]
	public static float disScoreDistance;
	[System.NonSerialized]
	public static float setGameOverFont;
}
