/*
 * Builds and keeps the endless road scene running. It places road segments ahead of the camera,
 * dummy traffic cars in three lanes at x = -9, 0 and 9, a milestone sphere 5000 units ahead of the
 * car, and a time-bonus pickup when the timer runs low. Start sizes the per-lane arrays and
 * schedules the spawners by method name through InvokeRepeating. It also writes the chosen
 * difficulty preset into shared statics of GlobalDefinitions and TimerControlScript. Update starts
 * a new level whenever the milestone sphere is gone, and raises the per-lane car cap every
 * nDifficultyIncAfterLevels levels.
 */
using UnityEngine;
using System;

[Serializable]
public class ResourcesLoad : MonoBehaviour
{
	public int Addroad = 0;
	public int AddMileStone = 1000;
	[NonSerialized]
	public const int AddSphere = 5000;
	public int AddFuelEnergyleft = 1000;
	public int AddFuelEnergyright = 1500;
	public int AddFuelEnergymiddle = 2000;
	public int TinControl = 30;
	public int DummyCarControl=20;
	public int StoneControl=30;
	public int MainCarControl=0;
	public object MainCamera;
	public GameObject goTimerGain;
	public Texture[] carTextureInspector;
	[NonSerialized]
	public static Texture[] carTextures;
	public GameObject[] CarCrushTransforms_Inspector;
	
	public GameObject DummyCar1;
	public GameObject DummyCar2;
	public GameObject DummyCar3;
	
	public GameObject Obstacles1;
	public GameObject Obstacles2;
	public GameObject Obstacles3;
	
	public GameObject TinObstalce1;
	
	public GameObject TestingRoad1;

	public object storeName;
	
	public GameObject Tree1_GB;
	public GameObject Tree2_GB;
	public GameObject Tree3_GB;
	public GameObject Tree4_GB;
	
	[NonSerialized]
	public const int TRACK_LEFT = 0;
	[NonSerialized]
	public const int TRACK_MID = 1;
	[NonSerialized]
	public const int TRACK_RIGHT = 2;
	[NonSerialized]
	public const int MAX_DIST_FOR_RELOAD = 4000;
	[NonSerialized]
	public const int nTracks = 3;
	[NonSerialized]
	public static float fDifficultyPercentage = 0.7f;
	/// <summary>
	/// Update compares this with TimerControlScript.Levels. It is changed only when the cap is
	/// actually raised.
	/// </summary>
	private int prevLevel = 1;
	float[] arrDifficulty_Obstacle;
	float[] arrDifficulty_Tin;
	float[] arrDifficulty_DummyCar;
	float[] arrDifficulty_FuelEnergy;
	[NonSerialized]
	public static int[] arrCount_ObstaclesPerLane;
	[NonSerialized]
	public static int[] arrCount_TinsPerLane;
	[NonSerialized]
	public static int[] arrCount_CarsPerLane;
	[NonSerialized]
	public static int[] arrCount_FuelEnergyPerLane;
	/// <summary>
	/// This caps the number of dummy cars per lane. It starts at 3 and grows by
	/// GlobalDefinitions.MaxCarsIncrement.
	/// </summary>
	int intDifficulty_MaxCarsPerLane = 3;
	int intDifficulty_MaxTinsPerLane = 2;
	int intDifficulty_MaxObstaclesPerLane = 2;
	int intDifficulty_MaxFuelEnergyPerLane = 4;
	
	Collider bndCar;
	
	float speed;
	
	float prevZPos;
	
	/// <summary>
	/// This has two slots because, with the car in one of the three lanes, the lane checks in
	/// Update fill exactly two.
	/// </summary>
	int[] arrTimeGainPos;
	
	//Internal play logic
	bool bln;
	
	[NonSerialized]
	public static int intTimeGainedAtLevel = 0;

	[NonSerialized]
	public const string strOtherCar = "dummucar/MAIN CAR BODY";
	[NonSerialized]
	public static int carColor;
	
	public void Awake()
	{
	}
	
	public void Start()
	{
		Screen.fullScreen = true;
		
		// Every per-lane array is sized nTracks and indexed by TRACK_LEFT, TRACK_MID and
		// TRACK_RIGHT.
		arrDifficulty_Obstacle   = new float[nTracks];
		arrDifficulty_Tin        = new float[nTracks];
		arrDifficulty_DummyCar   = new float[nTracks];
		arrDifficulty_FuelEnergy = new float[nTracks];
		
		arrCount_CarsPerLane   	  = new int[nTracks];
		arrCount_ObstaclesPerLane = new int[nTracks];
		arrCount_TinsPerLane      = new int[nTracks];
		arrCount_FuelEnergyPerLane= new int[nTracks];

		
		Addroad = 0;
		AddMileStone = 1000;
		AddFuelEnergyleft = 1000;
		AddFuelEnergyright = 1500;
		AddFuelEnergymiddle = 2000;
		// GlobalDefinitions.goCar must already be assigned when Start runs.
		bndCar = GlobalDefinitions.goCar.collider;
		arrDifficulty_Obstacle[0] = 1000;
		arrDifficulty_Obstacle[1] = 1200;
		arrDifficulty_Obstacle[2] = 1400;
		
		arrDifficulty_Tin[0] = 1000;
		arrDifficulty_Tin[1] = 1200;
		arrDifficulty_Tin[2] = 1400;
		
		arrDifficulty_DummyCar[0] = 1000;
		arrDifficulty_DummyCar[1] = 1200;
		arrDifficulty_DummyCar[2] = 1400;
		
		arrDifficulty_FuelEnergy[0] = 700;
		arrDifficulty_FuelEnergy[1] = 800;
		arrDifficulty_FuelEnergy[2] = 900;
		
		arrCount_CarsPerLane[0] = 1;
		arrCount_CarsPerLane[1] = 1;
		arrCount_CarsPerLane[2] = 1;
		
		arrCount_TinsPerLane[0] = 1;
		arrCount_TinsPerLane[1] = 1;
		arrCount_TinsPerLane[2] = 1;
		
		arrCount_ObstaclesPerLane[0] = 1;
		arrCount_ObstaclesPerLane[1] = 1;
		arrCount_ObstaclesPerLane[2] = 1;
		
		arrCount_FuelEnergyPerLane[0] = 1;
		arrCount_FuelEnergyPerLane[1] = 1;
		arrCount_FuelEnergyPerLane[2] = 1;

		// InvokeRepeating calls the method by its name string, so renaming TestingRoad silently
		// stops road spawning. It runs once a second.
		InvokeRepeating("TestingRoad", 0, 1);
		AddSphere1();
		
		// Left spawns every 2 s from now, middle every 1 s after 1 s, and right every 1 s after 2
		// s, so the three lanes do not all spawn in the first frame.
		InvokeRepeating("DummyCarAddLeft", 0, 2);
		InvokeRepeating("DummyCarAddMiddle", 1, 1);
		InvokeRepeating("DummyCarAddRight", 2, 1);
		
		TinControl = 30;
		DummyCarControl = 20;
		StoneControl = 30;
		MainCarControl = 0;
        
		// Only DiffLow, DiffMed and DiffHigh set a preset; any other value leaves the global values as
		// they were. nDifficultyIncAfterLevels must not be zero because Update divides by it.
		switch(GlobalDefinitions.Difficulty)
		{
		case GlobalDefinitions.DiffLow:
			GlobalDefinitions.TopSpeed = GlobalDefinitions.DiffLowSpeed;
			GlobalDefinitions.nDifficultyIncAfterLevels = 5;
			GlobalDefinitions.MaxCarsIncrement = 4;
			TimerControlScript.LEVEL_TIME = 35;
			break;
		
		case GlobalDefinitions.DiffMed: 
			GlobalDefinitions.TopSpeed = GlobalDefinitions.DiffMedSpeed;
			GlobalDefinitions.nDifficultyIncAfterLevels = 3;
			GlobalDefinitions.MaxCarsIncrement = 8;
			TimerControlScript.LEVEL_TIME = 32;
			break;
		
		case GlobalDefinitions.DiffHigh:
			GlobalDefinitions.TopSpeed = GlobalDefinitions.DiffHighSpeed;
			GlobalDefinitions.nDifficultyIncAfterLevels = 1;
			GlobalDefinitions.MaxCarsIncrement = 10;
			TimerControlScript.LEVEL_TIME = 28;
			break;
		}
		
		// The timer begins at the level time of the preset just chosen.
		TimerControlScript.seconds = TimerControlScript.LEVEL_TIME;
	    
		// Only the z of the fuel-empty marker moves, to the car's z plus intTotalDistForFuel; x
		// and y stay as they were.
		float zPos = GlobalDefinitions.goCar.transform.position.z + GlobalDefinitions.intTotalDistForFuel;
		
		Vector3 fuelEmptyMilleStonevec = GlobalDefinitions.goFuelEmptyMileStone.transform.position;
		fuelEmptyMilleStonevec.z = zPos;
		GlobalDefinitions.goFuelEmptyMileStone.transform.position = fuelEmptyMilleStonevec;
		
		
		arrTimeGainPos = new int[2];
		
		// These copy the inspector arrays into statics so that other scripts can read them.
		carTextures = carTextureInspector;
		GlobalDefinitions.CarCrushTransforms = CarCrushTransforms_Inspector;
	}
	
	public void Update()
	{
		// The cap is raised when the level has changed, is a multiple of
		// nDifficultyIncAfterLevels, and both caps are within MaxObstaclesInGame. For example, on
		// DiffMed (every 3 levels, +8) it goes from 3 to 11 at level 3, and prevLevel becomes 3.
		// The next rise can then only come at level 6.
		if(prevLevel != TimerControlScript.Levels)
		{
			if(TimerControlScript.Levels % GlobalDefinitions.nDifficultyIncAfterLevels == 0 &&
			   intDifficulty_MaxCarsPerLane <= GlobalDefinitions.MaxObstaclesInGame &&
			   intDifficulty_MaxObstaclesPerLane <= GlobalDefinitions.MaxObstaclesInGame )
			{
				prevLevel = (int)TimerControlScript.Levels;
				intDifficulty_MaxCarsPerLane    += GlobalDefinitions.MaxCarsIncrement;
			}
		}
		
		// Unity's bool test on GameObject is false once the object is destroyed, which SphereAdd
		// does when the car passes the sphere. The next level then begins: a new sphere, Levels +
		// 1, a full timer and normal time scale.
		if(!GlobalDefinitions.goMileStone)
		{
			AddSphere1();
			SphereAdd.DistOfCar = AddSphere;
			
			TimerControlScript.Levels++;
			TimerControlScript.seconds = TimerControlScript.LEVEL_TIME;
			
			Time.timeScale = 1f;
		}
		
		// creating the time gained vessels
		if(GlobalDefinitions.intTimeDisplay <= GlobalDefinitions.intTimeGainAlert && GlobalDefinitions.intTimeDisplay > 0 &&
		   GlobalDefinitions.intDistance > 5 && !GlobalDefinitions.goTimeGain &&
		   intTimeGainedAtLevel != TimerControlScript.Levels)
		{
			//removing the positions containing the car currently
			int index = 0;
			
			if(GlobalDefinitions.intCarPos != GlobalDefinitions.CarPos_Left)
			{
				arrTimeGainPos[index] = GlobalDefinitions.CarPos_Left;
				index++;
			}
			
			if(GlobalDefinitions.intCarPos != GlobalDefinitions.CarPos_Middle)
			{
				arrTimeGainPos[index] = GlobalDefinitions.CarPos_Middle;
				index++;
			}
			
			if(GlobalDefinitions.intCarPos != GlobalDefinitions.CarPos_Right)
			{
				arrTimeGainPos[index] = GlobalDefinitions.CarPos_Right;
				index++;
			}
			
			// The z is the car's z plus intTimeGainPos, clamped to 1 before the milestone so the
			// pickup lies inside the level. For x, Random.value in [0,1] rounds to index 0 or 1,
			// picking one of the two free lanes, and that lane value is used directly as the x
			// coordinate.
			float timeGainZPos = GlobalDefinitions.goCar.transform.position.z + GlobalDefinitions.intTimeGainPos;
			GlobalDefinitions.goTimeGain = (GameObject)Instantiate(Resources.Load("TimeGainContainer"), 
					  			new Vector3(arrTimeGainPos[Mathf.RoundToInt(UnityEngine.Random.value)],
											GlobalDefinitions.goCar.transform.position.y + 4.3f,
											timeGainZPos >= GlobalDefinitions.goMileStone.transform.position.z ?
					  						GlobalDefinitions.goMileStone.transform.position.z - 1 : timeGainZPos),
									Quaternion.Euler(0,0,0)); 
	        
			speed = Mathf.Abs(GlobalDefinitions.goCar.transform.position.z - prevZPos) / Time.deltaTime;
	        prevZPos = GlobalDefinitions.goCar.transform.position.z;
	    }
	}
	
	public void OnGUI()
	{
	}
	
	//dummycar adding logic
	public void DummyCarAddLeft() {
		// Once the lane holds as many cars as the cap, nothing spawns. Each spawn adds one to the
		// lane count.
		if(arrCount_CarsPerLane[TRACK_LEFT] >= intDifficulty_MaxCarsPerLane) return;
			
		// The z is drawn uniformly from [camera z + 1000, camera z + 3000]. The middle lane uses
		// 1200 to 3200 and the right lane 1400 to 3400.
		float CarZPosFormel1 = GlobalDefinitions.goMainCamera.transform.position.z + arrDifficulty_DummyCar[TRACK_LEFT];
		Vector3 CarPositionformel1 = new Vector3(-9f,2.096214f, UnityEngine.Random.Range(CarZPosFormel1,CarZPosFormel1+2000));
		Quaternion CarR = Quaternion.identity;
		GameObject newcar = Instantiate(DummyCar2, CarPositionformel1, CarR) as GameObject;
		// Range(0, Length - 0.1) floored gives 0 to Length - 1. With 4 textures the range is [0,
		// 3.9), which floors to 0 to 3.
		newcar.transform.Find(strOtherCar).renderer.material.mainTexture = carTextures[(int)Mathf.Floor(
																				UnityEngine.Random.Range(0, carTextures.Length - 0.1f))];
		arrCount_CarsPerLane[TRACK_LEFT]++;
	}
		
	public void DummyCarAddMiddle() {
		if(arrCount_CarsPerLane[TRACK_MID] >= intDifficulty_MaxCarsPerLane) return;
		
		float CarZPosForme2 = GlobalDefinitions.goMainCamera.transform.position.z + arrDifficulty_DummyCar[TRACK_MID];
		Vector3 CarPositionformel2 = new Vector3(0f,2.096214f, UnityEngine.Random.Range(CarZPosForme2,CarZPosForme2+2000));
		Quaternion CarR = Quaternion.identity;
		GameObject newcar2 = Instantiate(DummyCar1, CarPositionformel2, CarR) as GameObject;
		newcar2.transform.Find(strOtherCar).renderer.material.mainTexture = carTextures[(int)Mathf.Floor(
																				UnityEngine.Random.Range(0, carTextures.Length - 0.1f))];
		arrCount_CarsPerLane[TRACK_MID]++;
	}
		
	public void DummyCarAddRight() {
		if(arrCount_CarsPerLane[TRACK_RIGHT] >= intDifficulty_MaxCarsPerLane) return;
			
		float CarZPosForme3 = GlobalDefinitions.goMainCamera.transform.position.z + arrDifficulty_DummyCar[TRACK_RIGHT];
		Vector3 CarPositionformel3 = new Vector3(9f,2.096214f, UnityEngine.Random.Range(CarZPosForme3,CarZPosForme3+2000));
		Quaternion CarR = Quaternion.identity;
		GameObject newcar3 = Instantiate(DummyCar3, CarPositionformel3, CarR) as GameObject;
		newcar3.transform.Find(strOtherCar).renderer.material.mainTexture = carTextures[(int)Mathf.Floor(
																				UnityEngine.Random.Range(0, carTextures.Length - 0.1f))];
		arrCount_CarsPerLane[TRACK_RIGHT]++;
	}
	
	//-------------------
	//dummycar end logic
	
	public void TestingRoad()
	{
		// A 2000-long segment is added while the next start is less than 6000 ahead of the camera.
		// With the camera at z = 0, ticks place segments at 0, 2000 and 4000. The next one waits
		// until the camera passes 0.
		if(Addroad - GlobalDefinitions.goMainCamera.transform.position.z < 6000)
		{
			Vector3 vecon = new Vector3(0,-2.096214f,Addroad);
			Instantiate(TestingRoad1,vecon,Quaternion.Euler(-90, -180, 0));
			Addroad+=2000;
		}
		
	}
	/// <summary>
	/// Tree1 to Tree4 share the AddMileStone cursor. Each places a tree there and advances it by
	/// 300, 300, 500 or 400.
	/// </summary>
	public void Tree1(){
		if(AddMileStone - GlobalDefinitions.goCar.transform.position.z <= MAX_DIST_FOR_RELOAD)
		{
			Vector3 vectree1 = new Vector3(27,-2.096214f,AddMileStone);
			Instantiate(Tree1_GB,vectree1, Quaternion.Euler(0, 180, 0));
			AddMileStone+=300;
		}
	}
	public void Tree2(){
		if(AddMileStone - GlobalDefinitions.goCar.transform.position.z <= MAX_DIST_FOR_RELOAD)
		{
			Vector3 vectree2 = new Vector3(-25,-2.096214f,AddMileStone);
			Instantiate(Tree2_GB,vectree2, Quaternion.Euler(0, 180, 0));
			AddMileStone+=300;
		}
	}
	public void Tree3(){
		if(AddMileStone - GlobalDefinitions.goCar.transform.position.z <= MAX_DIST_FOR_RELOAD)
		{
			Vector3 vectree3 = new Vector3(25,-2.096214f,AddMileStone);
			Instantiate(Tree3_GB,vectree3, Quaternion.Euler(0, 180, 0));
			AddMileStone+=500;
		}
	}
	public void Tree4(){
		if(AddMileStone - GlobalDefinitions.goCar.transform.position.z <= MAX_DIST_FOR_RELOAD)
		{
			Vector3 vectree4 = new Vector3(-27,-2.096214f,AddMileStone);
			Instantiate(Tree4_GB,vectree4, Quaternion.Euler(0, 180, 0));
			AddMileStone+=400;
		}
	}
	
	public void AddSphere1()
	{
		// Update checks GlobalDefinitions.goMileStone, which holds this instance, to detect the
		// end of a level.
		GlobalDefinitions.goMileStone = (GameObject)Instantiate(Resources.Load("Sphere"),
									 new Vector3(  0,-2.096214f,GlobalDefinitions.goCar.transform.position.z + AddSphere), 
									   Quaternion.identity);
	}
	
	/// <summary>
	/// This looks up a dummy car's texture in carTextures. It returns 0 when there is no match, the
	/// same result as the first color.
	/// </summary>
	public static int FindOtherCarColor(GameObject goOtherCar) {
		Texture otherCarTexture = goOtherCar.transform.Find(strOtherCar).renderer.material.mainTexture;
		for(int color = 0; color < carTextures.Length; color++)
		{
			if(otherCarTexture == carTextures[color])
				return(color);
		}
		return(0);
	}
}
