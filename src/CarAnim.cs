/*
 * Moves a car forward along z each physics step by a speed kept in static fields, while each frame
 * moves its root back along z. Start resets the shared state and counts SignalValue down once a
 * second. When it reaches 1, the first OnGUI pass starts a speed ramp and enables the lane and
 * jump buttons. A collision spawns a wreck and plays a crash clip; if the other body has a
 * rigidbody, the car waits out the clip, snaps to a lane and ramps its speed up again.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CarAnim : MonoBehaviour
{
    public float motorSpeed;
    private float rot;
    private float turnPositionSpeed = 15.0f;
    private float acc;
    private float horiz;

    public static float motorInput = 3.5f;
    /// <summary>
    /// Rects use the 1024x768 layout that OnGUI scales to the screen; 768 / 3 is integer division,
    /// giving y 256, and 768 / 0.838f puts the right button at x ≈ 916.5.
    /// </summary>
    public static readonly Rect btnLeft = new Rect(0, (768 / 3), 120, 244);
    public static readonly Rect btnRight = new Rect((768 / 0.838f), (768 / 3), 120, 244);
    private float prevPos;
    private float tempTime;
    private CarMovingDir intCarMovingDir;
    public static bool blnAcceleration = true;
    private readonly float tolerance = 0.1f;
    private readonly float TrackChangeSpeed = 4;
    private string str;
    private bool blnSoundPlayed;

    public GameObject FuelEnergy;
    public Vector3 oldAccel1;
    public Vector3 oldAccel2;
    public float biasFraction = 0.75f;

    public Transform carShift;
    public Transform MainCarSound;

    public int[] arrFuelPos;
    private Touch tch;
    public static Rect rectJump0;
    public static Rect rectJump1;
    public static Rect rectJump2;
    public static Rect rectJumpAcc;

    public void FixedUpdate()
    {

        // While the crash clip plays, speed is forced to 0.4 every step, overriding the 1 set in
        // OnCollisionEnter.
        if (animation.IsPlaying("obstacle")) CarAnim.IncreaseMotSpeed1 = 0.4f;

        CarAnim.motorInput = CarAnim.IncreaseMotSpeed1;

        Vector3 v = transform.position;
        v.z = transform.position.z + CarAnim.motorInput;
        transform.position = v;
    }

    public void OnGUI()
    {

        // Scales the 1024x768 layout to the screen; on a 2048x1536 screen every rect is drawn
        // twice as large.
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1.0f * Screen.width / 1024, 1.0f * Screen.height / 768, 1));

        // Runs once SignalValue is 1 or less; setting mahi1 to 1 skips this block on later passes
        // until Start resets mahi1.
        if (this.mahi1 == 0 && !(SignalValue > 1))
        {
            bgsoundPlay = 1;
            StopJump = 1;
            CarAnim.IncreaseMotSpeed1 = 0;
            // Raises speed by 0.6 every 0.25 s, 2.4 a second, until IncreaseMotSpeed caps it at
            // TopSpeed and cancels itself.
            InvokeRepeating("IncreaseMotSpeed", 0, 0.25f);
            AnimatedTextureUV.stopGroundAni = 0;
            LeftRightButPlay = 1;
            TimerControlScript.timeStop = 1;
            Time.timeScale = 1;
            mahi1 = 1;
        }

        if (!(TimerControlScript.seconds < 1))
        {
            // LeftRightButPlay is an object, so this compares a boxed int; a boxed 1f would not
            // match.
            if (showLogo.playControl == "buttons" && object.Equals(LeftRightButPlay, 1))
            {
                if (GUI.Button(btnLeft, string.Empty, LeftUI) && TimerControlScript.pauseVar == 0) { leftBut = 1; rightBut = 0; }
                if (GUI.Button(btnRight, string.Empty, RightUI) && TimerControlScript.pauseVar == 0) { leftBut = 0; rightBut = 1; }
            }
            // Spans the full width from y 80 to 698, so a tap almost anywhere starts a jump.
            if (GUI.Button(new Rect(0, 80, 1024, 768 - 150), string.Empty, string.Empty))
            {

                // The zero lasts only until FixedUpdate next copies IncreaseMotSpeed1 into
                // motorInput.
                motorInput = 0;
                CarAnim.motorInput = 0;
                animation.Play("jump");
                AnimatedTextureUV.stopGroundAni = 0;
                StopJump = 0;
                Invoke("ControlXPosition", 0);
                // After 1 s the wheel clip returns, unless a rigidbody collision cancels this call
                // first.
                Invoke("RoadColliwithCar", 1);
            }
        }
    }

    public Vector2 pos;

    public void Update()
    {
        // The whole hierarchy goes once the car is over 50 units behind the camera.
        if (transform.position.z < goCamera.transform.position.z - 50) Destroy(transform.root.gameObject);

        if (transform.animation.IsPlaying("obstacle"))
        {
            // The root moves back 0.6 per frame while the wreck eases toward 2 units behind its
            // spawn z over about 0.4 s; zVelocity carries SmoothDamp's state between frames.
            Vector3 v3tempPosition = transform.root.position;
            v3tempPosition.z = transform.root.position.z - 0.6f;
            transform.root.position = v3tempPosition;

            float newZ = Mathf.SmoothDamp(goCarCrush.transform.root.position.z, tempZ - 2, ref zVelocity, 0.4f);
            Vector3 temp = goCarCrush.transform.root.position;
            temp.z = newZ;
            goCarCrush.transform.root.position = temp;
        }
        else
        {
            // None of these per-frame moves is scaled by Time.deltaTime, so their speed follows
            // the frame rate.
            Vector3 v3tempPosition2 = transform.root.position;
            v3tempPosition2.z = transform.root.position.z - 2.844f;
            transform.root.position = v3tempPosition2;
            if (dummyCar)
            {
                Vector3 v = dummyCar.transform.position;
                v.x = -0.2312168f;
                dummyCar.transform.position = v;
                Vector3 v2 = dummyCar.transform.position;
                v2.y = -0.812994f;
                dummyCar.transform.position = v2;
                Vector3 v3 = dummyCar.transform.position;
                v3.z = dummyCar.transform.position.z - 2.4f;
                dummyCar.transform.position = v3;

            }
        }
        // Restarts a stopped background or engine sound while sound is on and pauseVar is 0; the
        // engine sound also waits for SignalValue to reach 1.
        if (showLogo.soundOnOff == 1 && TimerControlScript.pauseVar == 0 && !goBgSound.audio.isPlaying) goBgSound.audio.Play();
        if (showLogo.soundOnOff == 1 && TimerControlScript.pauseVar == 0 && !(SignalValue > 1) && !goMainCarSound.audio.isPlaying) goMainCarSound.audio.Play();
    }
    private float tempZ;
    private float zVelocity;
    GameObject goCamera;

    void Start()
    {
        goCamera = GameObject.Find("MainCamera");
        // AudioSource.Play restarts a playing clip, so this sound starts over every second.
        if (showLogo.soundOnOff == 1) InvokeRepeating("AudioPlay", 0, 1);
        animation.Stop();

        posleft = 0f;
        posright = 0f;
        pos_LeftToRight = -8f;
        pos_RightToLeft = 8f;
        pos_jump = -3f;
        mahi = false;
        TimerControlScript.pauseVar = 0;

        Vector3 v = transform.position;
        v.x = 0;
        transform.position = v;
        mahi1 = 0;
        CarAnim.energyLevel = 1.2f;

        StopAcceleration = 0;
        StopJump = 1;
        leftBut = 0;
        rightBut = 0;
        CarAnim.IncreaseMotSpeed1 = 0;
        CarAnim.CarFalse = 0;
        bgsoundPlay = 0;
        LeftRightButPlay = 0;
        toggle = true;
        // DisplaySignal lowers this once a second from 6, so the fifth call brings it to 1 and
        // OnGUI starts the run; the countdown stops at -1.
        SignalValue = 6;
        InvokeRepeating("DisplaySignal", 0, 1);
        goBgSound = GameObject.Find("BgSound1");
        goMainCarSound = GameObject.Find("MainCarSound1");
        intCarMovingDir = CarMovingDir.Steady;
        arrFuelPos = new int[2];
        dummyCar = GameObject.Find("DummyCar1_1");
        dummyCar.transform.position = new Vector3(-0.2312168f, -0.812994f, 1067.335f);
    }

    public void DisplaySignal()
    {
        SignalValue--;
        if (SignalValue <= -1) CancelInvoke("DisplaySignal");
    }

    public void IncreaseMotSpeed()
    {
        CarAnim.IncreaseMotSpeed1 = CarAnim.IncreaseMotSpeed1 + 0.6f;
        if (CarAnim.IncreaseMotSpeed1 >= GlobalDefinitions.TopSpeed)
        {
            CarAnim.IncreaseMotSpeed1 = GlobalDefinitions.TopSpeed;
            CancelInvoke("IncreaseMotSpeed");
        }
    }

    public Transform energySparks;
    public float posleft;
    public float posright;
    public float pos_LeftToRight;
    public float pos_RightToLeft;
    public float pos_jump;
    public bool mahi;

    public object positionStore;
    public static float energyLevel;

    public float mahi1;
    /// <summary>
    /// These object fields box the ints and bools stored in them, so tests must compare by value
    /// with Equals, not ==.
    /// </summary>
    public static object StopJump;
    public object StopAcceleration;
    public object leftBut;
    public object rightBut;
    public static float IncreaseMotSpeed1;
    public GUIStyle LeftUI;
    public GUIStyle RightUI;
    public GUIStyle MainUI;
    public static object CarFalse;
    public GUIStyle StartBut;
    public object LeftRightButPlay;
    public object toggle;
    public static float SignalValue;
    private GameObject dummyCar;
    public static object bgsoundPlay;
    public static GameObject goBgSound;
    public static GameObject goMainCarSound;
    public GameObject carCrush;
    private GameObject goCarCrush;

    public IEnumerator OnCollisionEnter(Collision collision)
    {
        // Unity runs this as a coroutine; the wreck's spawn z is kept in tempZ as the SmoothDamp
        // target in Update.
        goCarCrush = (GameObject)Instantiate(carCrush, collision.transform.position, Quaternion.identity);
        tempZ = goCarCrush.transform.position.z;
        Destroy(collision.transform.gameObject);
        animation.Play("obstacle");
        if (collision.rigidbody)
        {
            if (CarAnim.energyLevel <= 0.01f) CarAnim.energyLevel = 0.01f;
            // Stops a pending jump timer from switching to the wheel clip mid-crash.
            CancelInvoke("RoadColliwithCar");
            CarAnim.IncreaseMotSpeed1 = 1;
            animation.Play("obstacle");
            CarAnim.CarFalse = 1;
            AnimatedTextureUV.stopGroundAni = 1;
            yield return new WaitForSeconds(animation["obstacle"].length);
            CarAnimation();
            AnimatedTextureUV.stopGroundAni = 0;
            // The first call comes at once, so speed goes 0.4, then 1.0, then 1.6 after 0.5 s, up
            // to TopSpeed.
            InvokeRepeating("IncreaseMotSpeed", 0, 0.5f);
            CarAnim.CarFalse = 0;
            // Snaps to the nearest lane centre: -9, 0 or 9. The bands overlap at -4.1 and from 4 to
            // 4.1, where the first match wins; x outside -13..13 is left as it is.
            if (transform.position.x >= -4.1f && transform.position.x <= 4.1f) { Vector3 v = transform.position; v.x = 0; transform.position = v; yield break; }
            if (transform.position.x >= -13 && transform.position.x <= -4.1f) { Vector3 v = transform.position; v.x = -9; transform.position = v; yield break; }
            if (transform.position.x >= 4 && transform.position.x <= 13) { Vector3 v = transform.position; v.x = 9; transform.position = v; }
        }
    }

    public void RoadColliwithCar()
    {

        CarAnimation();
        // The cancel also drops other pending calls, such as one from a second jump within 1 s.
        CancelInvoke("RoadColliwithCar");
    }

    public void AudioPlay()
    {

        audio.Play();
    }

    public void CarAnimation()
    {

        animation.Play("wheel");
    }
}
