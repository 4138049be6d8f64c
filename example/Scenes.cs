// The host's part that the engine's editor would hold: each scene's objects, inspector values and prefabs,
// built in code, with blank placeholder textures. Build indexes follow the order of Register.
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Each scene name is paired with the builder that makes its objects, so PlayMovie gets build
	/// index 0, mainScene 3 and settings 6; moving one of these calls renumbers every scene after
	/// it.
	/// </summary>
	public static void Register()
	{
		Host.AddScene("PlayMovie", () => new GameObject("PlayMovie").AddComponent<PlayMovie>());
		Host.AddScene("showlogo", ShowLogo);
		Host.AddScene("SceneAnimation", SceneAnimation);
		Host.AddScene("mainScene", MainScene);
		Host.AddScene("HighScore2", HighScore2);
		// The scene called HighScore holds only the HighScoreStore script, while HighScore2 holds
		// HighScoreStore1 and the table's objects.
		Host.AddScene("HighScore", () => new GameObject("HighScoreStore").AddComponent<HighScoreStore>());
		Host.AddScene("settings", Settings);
	}

	/// <summary>
	/// The parent is set before the position, and the position setter subtracts the parent's
	/// position, so x, y and z always end up as a world position; the truck made at -40 under an
	/// object at the origin therefore has a local x of -40.
	/// </summary>
	static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	/// <summary>
	/// A GUI object whose texture has the object's own name.
	/// </summary>
	static GameObject Gui(string name)
	{
		GameObject go = Obj(name);
		go.AddComponent<GUITexture>().texture = new Texture2D(name);
		return go;
	}

	/// <summary>
	/// Several scenes make sound objects such as BgSound1 and MainCarSound1 that no field here
	/// refers to.
	/// </summary>
	static GameObject Sound(string name)
	{
		GameObject go = Obj(name);
		go.AddComponent<AudioSource>();
		return go;
	}

	/// <summary>
	/// The SoundDelete object goes to Host.Prefab, and callers keep only the returned Transform
	/// because their prefab fields take Transforms.
	/// </summary>
	static Transform SoundPrefab(string name)
	{
		GameObject go = Sound(name);
		go.AddComponent<SoundDelete>();
		return Host.Prefab(go).transform;
	}

	/// <summary>
	/// Adds a collider box that is width on x, height on y and length on z around the object's
	/// position, plus a Rigidbody. The main car's box is 4 × 10 × 8 and a traffic car's is 4 × 6 ×
	/// 8.
	/// </summary>
	static GameObject Body(GameObject go, float width, float height, float length)
	{
		go.AddComponent<Collider>().size = new Vector3(width, height, length);
		go.AddComponent<Rigidbody>();
		return go;
	}

	/// <summary>
	/// Returns the Renderer rather than the object, so a caller can set its box size in the same
	/// expression, as ShowLogo does for menuCar.
	/// </summary>
	static Renderer Paint(GameObject go, string texture)
	{
		Renderer renderer = go.AddComponent<Renderer>();
		renderer.material.mainTexture = new Texture2D(texture);
		return renderer;
	}

	/// <summary>
	/// "wheel" loops, so it counts as playing until it is stopped. "obstacle" and "jump" count as
	/// playing only for 1.5 and 1 seconds after they start.
	/// </summary>
	static void CarClips(GameObject car)
	{
		Animation clips = car.AddComponent<Animation>();
		clips.AddClip("obstacle", 1.5f);
		clips.AddClip("jump", 1);
		clips.AddClip("wheel", 1, true);
	}

	static void ShowLogo()
	{
		GameObject menu = Sound("showLogo");
		// One object carries both the background audio and the showLogo script, whose fields are
		// filled below the way an inspector would fill them.
		showLogo logo = menu.AddComponent<showLogo>();
		logo.SettingTexture = Gui("SettingTexture");
		logo.BackGroundSound = Sound("BackGroundSound");
		logo.plane1 = Obj("plane1");
		logo.goMainButton = Gui("goMainButton");
		logo.Buttons = new Texture2D("Buttons");
		logo.MoreButtons = new Texture2D("MoreButtons");
		// No field refers to these objects, so a script can reach them only by a lookup such as
		// GameObject.Find.
		foreach (string name in new[] { "TopTenScore_MainMenu", "guiGlow_Control_Acc", "guiGlow_Control_Btn", "guiGlow_Sound_On",
			"guiGlow_Sound_Off", "guiGlow_Difficulty", "guiLoading", "guiDisabled" })
			Gui(name);
		GameObject animation = Obj("main_menu_animation");
		// The 4-second menu clip does not loop, and ClipMotion reads its time to move the truck.
		Animation clip = animation.AddComponent<Animation>();
		clip.AddClip("menu", 4);
		GameObject car = Obj("menuCar", 0, 0, 0, animation);
		// The car's renderer box is 4 × 3 × 8 around the origin.
		Paint(car, "menuCar").size = new Vector3(4, 3, 8);
		TextureSwapScript swap = car.AddComponent<TextureSwapScript>();
		// This reads back the texture that Paint set two lines above, so Paint must run first; the
		// swap script's normal texture is then the same menuCar texture the car starts with.
		swap.normalTexture = (Texture2D)car.renderer.material.mainTexture;
		swap.crushTexture = new Texture2D("crushCar");
		// The truck starts at x -40 and moves 20 per second of clip time, so it reaches x 0 at 2
		// s. Its 4-wide collider first touches the car's 4-wide renderer box when the truck is 4
		// short, at 1.8 s, inside the 4-second clip.
		GameObject truck = Obj("truck", -40, 0, 0, animation);
		truck.AddComponent<Collider>().size = new Vector3(4, 4, 10);
		ClipMotion drive = truck.AddComponent<ClipMotion>();
		// Update reads clip.time, so the clip must be set before the first frame.
		drive.clip = clip;
		drive.velocity = new Vector3(20, 0, 0);
		swap.truck = truck.transform;
	}

	static void SceneAnimation()
	{
		// The object holding the skip script also carries a 5-second moveCamera clip and an
		// AudioSource.
		GameObject next = Sound("NextLevelMainMenu");
		next.AddComponent<Animation>().AddClip("moveCamera", 5);
		NextLevelMainMenu skip = next.AddComponent<NextLevelMainMenu>();
		skip.Cylinder01 = Obj("Cylinder01");
		GameObject road = Obj("RoadAniPlay");
		// The road clip loops, so it counts as playing until it is stopped.
		road.AddComponent<Animation>().AddClip("RoadImageAni", 5, true);
		road.AddComponent<RoadAniPlay>();
		Obj("Camera", 0, 5, 1000);
		Obj("SceneAniForSound").AddComponent<SceneAniForSound>().BgSound = SoundPrefab("BgSound");
		// The car slides back to about z 590 in the five seconds; CarAnim removes it once it is 50 behind this camera.
		Obj("MainCamera", 0, 5, 500);
		// The intro car starts 30 ahead of the car it runs into; its script slides both back every frame.
		GameObject car = Body(Sound("Car"), 4, 3, 8);
		// Sound and Body leave the car at the origin, so its start position is set afterwards.
		car.transform.position = new Vector3(0, -0.8f, 1097);
		CarClips(car);
		// carCrush is handed over as a prefab, not as an object in the scene.
		car.AddComponent<CarAnim>().carCrush = Host.Prefab(Obj("carCrush"));
		Body(Obj("DummyCar1_1"), 4, 3, 8);
		Sound("BgSound1");
		Sound("MainCarSound1");
	}

	static void MainScene()
	{
		Obj("GlobalDefinitions").AddComponent<GlobalDefinitions>();
		// The car's box is tall enough for the rays of the pick-ups floating above the road.
		GameObject car = Body(Sound("Car"), 4, 10, 8);
		// The "Car" tag lets FindWithTag find the player's car; traffic cars carry "DummyCar"
		// instead.
		car.tag = "Car";
		CarClips(car);
		Car drive = car.AddComponent<Car>();
		// The shadow starts 1 below the origin, and SmoothFollowShadow follows the car's
		// transform.
		GameObject shadow = Obj("MainCarShadow1", 0, -1, 0);
		shadow.AddComponent<SmoothFollowShadow>().mycontroller = car.transform;
		drive.MainCarShadow1 = shadow.transform;
		drive.carShift = SoundPrefab("CarShiftSound");
		drive.Plane1 = Obj("Plane1");
		drive.Plane2 = Obj("Plane2");
		drive.Plane3 = Obj("Plane3");
		drive.Plane4 = Obj("Plane4");
		// The glow child is attached before the can goes to Host.Prefab, and Car keeps what that
		// call returns as FuelEnergy.
		GameObject fuel = Obj("FuelEnergy");
		FuelEnegyAdd can = fuel.AddComponent<FuelEnegyAdd>();
		can.PetrolBonusSound = SoundPrefab("PetrolBonusSound");
		can.goGlowIndicator = Obj("glow", 0, 0, 0, fuel).transform;
		drive.FuelEnergy = Host.Prefab(fuel);

		// The camera starts 10 above and 40 behind the origin, and it both follows the car and
		// faces it.
		GameObject camera = Obj("MainCamera", 0, 10, -40);
		camera.AddComponent<SmoothFollow>().mycontroller = car.transform;
		camera.AddComponent<SmoothLookAt>().target = car.transform;
		Obj("FuelEmptyMileStone");
		Sound("BgSound1");
		Sound("MainCarSound1");
		Sound("jumpsound");
		Gui("fuel_red");
		Gui("fuel_green");
		Gui("guiEnergyBar");

		TimerControlScript timer = Sound("TimerControlScript").AddComponent<TimerControlScript>();
		timer.gamestatus = Gui("gamestatus");
		// Only the game-status GUI starts hidden; every other GUI object made here stays active.
		timer.gamestatus.active = false;
		timer.pauseOnBut = Gui("pauseOnBut");
		timer.pauseOffBut = Gui("pauseOffBut");
		timer.SoundOnBut = Gui("SoundOnBut");
		timer.SoundOffBut = Gui("SoundOffBut");
		timer.SPEEDUP_DISABLED = Gui("SPEEDUP_DISABLED");
		timer.SPEEDUP_ENABLED = Gui("SPEEDUP_ENABLED");
		timer.hurryup = new Texture2D("hurryup");
		// Exactly ten fuel textures, fuel0 to fuel9, in index order.
		timer.guiFuel = new Texture[10];
		for (int i = 0; i < 10; i++) timer.guiFuel[i] = new Texture2D("fuel" + i);

		ResourcesLoad traffic = Obj("ResourcesLoad").AddComponent<ResourcesLoad>();
		// Both arrays are filled at the same index, so index 2 pairs the yellow texture with
		// wreck_yellow. A colour added to this list grows both arrays.
		string[] colours = { "red", "blue", "yellow", "white" };
		traffic.carTextureInspector = new Texture[colours.Length];
		traffic.CarCrushTransforms_Inspector = new GameObject[colours.Length];
		for (int i = 0; i < colours.Length; i++)
		{
			traffic.carTextureInspector[i] = new Texture2D(colours[i]);
			GameObject wreck = Obj("wreck_" + colours[i]);
			wreck.AddComponent<CarCrush>();
			traffic.CarCrushTransforms_Inspector[i] = Host.Prefab(wreck);
		}
		// One crash-sound prefab is shared by all three traffic cars.
		Transform crash = SoundPrefab("CarHitFerariSound");
		traffic.DummyCar1 = TrafficCar("DummyCar1");
		traffic.DummyCar1.AddComponent<DummyCarAdd1>().CarCrushSound = crash;
		traffic.DummyCar2 = TrafficCar("DummyCar2");
		traffic.DummyCar2.AddComponent<DummyCarAdd2>().CarCrushSound = crash;
		traffic.DummyCar3 = TrafficCar("DummyCar3");
		traffic.DummyCar3.AddComponent<DummyCarAdd3>().CarCrushSound = crash;
		// The road piece carries RemoveRoad and a painted box, and ResourcesLoad keeps it as a
		// prefab.
		GameObject road = Obj("TestingRoad1");
		road.AddComponent<RemoveRoad>();
		Paint(road, "road");
		traffic.TestingRoad1 = Host.Prefab(road);

		GameObject sphere = Obj("Sphere");
		sphere.AddComponent<SphereAdd>();
		// Registered with the host under the name Sphere so that it can be fetched by that name.
		Host.AddResource("Sphere", Host.Prefab(sphere));
		// The registered resource is the container. It holds the pickup, which holds its glow, and
		// the pickup's script keeps the glow's transform.
		GameObject container = Obj("TimeGainContainer");
		GameObject pickup = Obj("TimeGain", 0, 0, 0, container);
		TimeGainScript gain = pickup.AddComponent<TimeGainScript>();
		gain.TimeBonusSound = SoundPrefab("TimeBonusSound");
		gain.goGlowIndicator = Obj("glow", 0, 0, 0, pickup).transform;
		Host.AddResource("TimeGainContainer", Host.Prefab(container));

		GameObject ground = Obj("Ground", 0, -2, 0);
		Paint(ground, "ground");
		// The ground's animated texture runs at 10 frames per second.
		ground.AddComponent<AnimatedTextureUV>().framesPerSecond = 10;
		Obj("Sky").AddComponent<AutoRotate>();
		GameObject hills = Obj("Hills");
		Paint(hills, "hills");
		hills.AddComponent<mipmap>();
		// The first milestone stands 12 to the right and 300 ahead of the origin.
		Obj("MileStone", 12, 0, 300).AddComponent<mileStoneAdd>();
		GameObject banner = Obj("MilestoneBanner");
		banner.AddComponent<TextMesh>();
		banner.AddComponent<MilestoneBannerText>();
		Obj("UsernameText").AddComponent<TextMesh>();
	}

	/// <summary>A traffic prefab tagged DummyCar, with the painted body that ResourcesLoad colours.</summary>
	static GameObject TrafficCar(string name)
	{
		GameObject car = Body(Obj(name), 4, 6, 8);
		car.tag = "DummyCar";
		// Arguments are evaluated first, so dummucar is made under the car before MAIN CAR BODY is
		// made under it. From the car's transform the painted body is found as dummucar/MAIN CAR
		// BODY.
		Paint(Obj("MAIN CAR BODY", 0, 0, 0, Obj("dummucar", 0, 0, 0, car)), "body");
		return Host.Prefab(car);
	}

	static void HighScore2()
	{
		// The table script sits on a sound object of its own, and a second sound object serves as
		// its background sound.
		HighScoreStore1 table = Sound("HighScoreStore1").AddComponent<HighScoreStore1>();
		table.BackGroundSound = Sound("BackGroundSound");
		table.topscore_new = Obj("topscore_new");
		Gui("guiLoading");
		Gui("guiDisabled");
	}

	static void Settings()
	{
		Obj("settings").AddComponent<settings>();
		foreach (string name in new[] { "cont_accel_glow", "cont_button_glow", "soundon_glow", "soundoff_glow", "diff_glow", "guiLoading" })
			Gui(name);
	}
}

/// <summary>
/// The host's stand-in for an animation clip's curves: moves its object along a straight line for as long as the
/// clip has been playing (the engine stand-in does not animate transforms).
/// </summary>
public class ClipMotion : MonoBehaviour
{
	/// <summary>
	/// The clip whose elapsed time drives the motion; it must be set before the first Update.
	/// </summary>
	public Animation clip;
	/// <summary>
	/// The distance moved per second of clip time, in local coordinates.
	/// </summary>
	public Vector3 velocity;
	/// <summary>
	/// The local position captured in Awake, so the object must already be placed when Awake runs.
	/// </summary>
	Vector3 from;

	void Awake() { from = transform.localPosition; }

	/// <summary>
	/// The position is recomputed from the start point each frame rather than stepped. A velocity
	/// of 20 per second therefore puts the object 30 from its start after 1.5 s of clip time.
	/// </summary>
	void Update() { transform.localPosition = from + velocity * clip.time; }
}
