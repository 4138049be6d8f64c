using UnityEngine;

/// <summary>
/// Shared static settings. Statics keep their values across scene loads unless they are reset, as
/// intCarPos is in Awake.
/// </summary>
[System.Serializable]
public class GlobalDefinitions : MonoBehaviour
{
	#region "Global References"
	[System.NonSerialized]
	public static GameObject goMainCamera;
	[System.NonSerialized]
	public static GameObject goCar;
	[System.NonSerialized]
	public static GameObject goFuelEmptyMileStone;
	[System.NonSerialized]
	public static GameObject goMileStone;
	[System.NonSerialized]
	public static GameObject goTimeGain;
	#endregion
	
	[System.NonSerialized]
	public static float TopSpeed;
	[System.NonSerialized]
	public static int nDifficultyIncAfterLevels = 2;	// --> New Difficulty Level after this many levels
	[System.NonSerialized]
	public static int MaxCarsIncrement = 1;
	[System.NonSerialized]
	public static int MaxObstaclesIncrement = 1;
	[System.NonSerialized]
	public static int MaxObstaclesInGame = 20; 	// --> (x) The maximum number of obstacles on screen (x-1)
	#region "Difficulty"
	[System.NonSerialized]
	public const int DiffLow = 0;
	[System.NonSerialized]
	public const int DiffMed = 1;
	[System.NonSerialized]
	public const int DiffHigh = 2;
	[System.NonSerialized]
	public static int Difficulty = DiffLow; // --> 0:Low,1:Medium,2:High
	[System.NonSerialized]
	public const float DiffLowSpeed = 3.5f;
	[System.NonSerialized]
	public const float DiffMedSpeed = 5;
	[System.NonSerialized]
	public const float DiffHighSpeed = 7;
	/// <summary>
	/// The cast truncates, so 3.5f becomes 3.
	/// </summary>
	[System.NonSerialized]
	public static int DifficultySpeed = (int)DiffLowSpeed; // --> 3::Low,5::Medium,7::High --> To adjust the speed of Obstacles and CarAdds relative to the player
	#endregion
	
	#region "Fuel Calculations"
	[System.NonSerialized]
	public static readonly int intTotalDistForFuel = 10000;	// --> Distance b/w 2 milestone at inspector
	[System.NonSerialized]
	public const int intFuelDiv = 10;		// --> intFuelDiv x [10]
    /// <summary>
    /// intCrushPointsIncrement is a const, so its later declaration does not affect this
    /// initialiser: (10000 / 100) * 50 = 5000.
    /// </summary>
    [System.NonSerialized]
	public static readonly int intFuelIncrement = (intTotalDistForFuel / intCrushPointsIncrement) * 50;
	/// <summary>
	/// 10000 / 10.0f = 1000 per division.
	/// </summary>
	[System.NonSerialized]
	public static readonly float fltSingleDiv = intTotalDistForFuel / 10.0f;	// --> Each fuel energy gain +(fltSingleDiv)mtr
	[System.NonSerialized]		public const int intFuelAlertDistance = 1200;	// --> fuel alert text position at screen
	[System.NonSerialized]		public const int intFuelCanPos = 700;		// --> distance b/w camera and obstacles
	[System.NonSerialized]
	public static int intDistance;		// --> Distane completed.
	[System.NonSerialized]
	public static int intDistLeftWithFuel = intTotalDistForFuel;
	[System.NonSerialized]
	public static int intCurrentFuelIndex;	// --> Current index of fuel array [0-9]
	[System.NonSerialized]
	public static GameObject goFuelCan;		// --> Fuel Object Prefab
    #endregion
	#region "Time Calculations"
	[System.NonSerialized]
	public const int intTimeIncrement = 5;		// --> Points to deduct from intTimeLimit
	[System.NonSerialized]
	public const int intTimeGainAlert = 7;		// --> Time gain alert text position at screen
	[System.NonSerialized]
	public const int intTimeGainPos = 1200;		// --> distance b/w camera and obstacles
	[System.NonSerialized]
	public const int intDistForTimeUp = 1500;
	[System.NonSerialized]
	public static int intTimeDisplay;		// --> intTimeLimit - Time.timeSinceLevelLoad - game pause time
	#endregion
	#region "Car Crush Calculation"
	[System.NonSerialized]
	public const int intCrushPointsIncrement = 100;	// --> Score add after crushing 1 car
	[System.NonSerialized]
	public static int intTotalCrushBonus;
	[System.NonSerialized]
	public static GameObject[] CarCrushTransforms;  // --> To check if car is crushed by checking transform position
	#endregion
	[System.NonSerialized]
	public const int PlayAcce = 0;	// --> To select Play control method
	[System.NonSerialized]
	public const int PlayButton = 1;
	[System.NonSerialized]
	public static int PlayControls = PlayAcce;
	[System.NonSerialized]
	public const int SoundOff = 0;
	[System.NonSerialized]
	public const int SoundOn = 1;
	[System.NonSerialized]
	public static int Sound = SoundOn;
	[System.NonSerialized]
	public static readonly int CarPos_Left = -9;	// --> Car position relative to X axis
	[System.NonSerialized]
	public const int CarPos_Middle = 0;
	[System.NonSerialized]
	public const int CarPos_Right = 9;
	[System.NonSerialized]
	public static int intCarPos = CarPos_Middle;
	[System.NonSerialized]
	public const float TimeBonus = 5.0f;		// --> Start time limit to complete the game
	[System.NonSerialized]
	public static readonly float FuelBonus = 1.0f;		// --> Additional per car fuel increment
	[System.NonSerialized]
	public static GameObject goBonusTime;
	
	/// <summary>
	/// GameObject.Find returns null when there is no active object with that exact name.
	/// FuelEnegyAdd moves goFuelEmptyMileStone, so the scene needs an object named
	/// FuelEmptyMileStone.
	/// </summary>
	public void Awake()
	{
		goMainCamera = GameObject.Find("MainCamera");
		goCar = GameObject.Find("Car");
		goFuelEmptyMileStone = GameObject.Find("FuelEmptyMileStone");
		goFuelCan = GameObject.Find("FuelEnergy");
		
		// Puts the car back in the middle lane on every load, since the static would otherwise
		// keep the last lane.
		intCarPos = CarPos_Middle;				// --> Default seetings on awake
	}
	
	/// <summary>
	/// Each call adds 100 to the running crush bonus.
	/// </summary>
	public static void CrushBonus()
	{
		intTotalCrushBonus += intCrushPointsIncrement;
	}
	
}
