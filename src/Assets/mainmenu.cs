/*
 * Drives the title screen with Unity's immediate-mode GUI: a title, a pulsing play button, a sound
 * toggle, two link buttons and a quit dialog, followed by a chain of full-screen pickers for day
 * or night scene, game or simulation mode, and view type. Boolean flags, several of them static,
 * decide which screen OnGUI draws on each pass, and Update's Escape handling steps back through
 * the same flags. Each choice is written to PlayerPrefs string keys that Start reads again. The
 * last button either loads "daymode" or "nightmode" asynchronously under a progress bar, or shows
 * a splash image and loads the scene a few seconds later.
 */
using System;
using UnityEngine;
using System.Collections;

public class mainmenu : MonoBehaviour {
    /// <summary>
    /// Most buttons come as a small/big Rect pair plus an unsuffixed Rect. OnGUI copies the big one
    /// into the unsuffixed Rect while the pointer is inside the small one, so a button grows on
    /// hover.
    /// </summary>
    private Rect smallPlayRect,bigPlayRect, smallMoreRect, bigMoreRect, smallShareRect, bigShareRect,playRect,MoreRect, ShareRect;
    private Rect smallbackRect, bigbackRect;
    public Texture texTitle;
    public Texture DialogueQuit;
    public GUISkin skin;
    /// <summary>
    /// isQuit shows the quit dialog in place of the main menu. istry decides which play rect is
    /// drawn and is flipped by the timer in Update, reset and reset1.
    /// </summary>
    bool isQuit,showTex;
    bool istry;
    Rect smallyesRect, bigyesRect, smallnoRect, bignoRect, yesRect, noRect;
    public Texture blackimage;
    public bool isBgshow;
    /// <summary>
    /// These static flags are shared by every instance and keep their values across scene loads,
    /// because statics are not re-created when a scene loads.
    /// </summary>
    public static bool isPlay1, isPlay2;
    public static bool selection;
    /// <summary>
    /// single and dual hold the chosen view type and place its check mark. dualmode and singlemode
    /// are cleared in Start.
    /// </summary>
    public bool single, dualmode, singlemode;
    public static bool control2,control1;
    /// <summary>
    /// game/simulate and mark1/mark2 each act as an exclusive pair that places a check mark on the
    /// right or left card of their screen.
    /// </summary>
    public bool game, simulate;
    public bool mark2, mark1;
    public bool dual;
    /// <summary>
    /// Setting any of these four flags hides every picker and shows the full-screen splash;
    /// gyroimage1 and gyroimage12 lead to the day scene, gyroimage2 and gyroimage22 to the night
    /// scene.
    /// </summary>
    public bool gyroimage1, gyroimage2, gyroimage12, gyroimage22;
    public static bool modeselec;
    public Texture screenBg;
    /// <summary>
    /// Counts down in Update. It starts at 2, and reset1 fires once it drops below 1.5.
    /// </summary>
    private float myTimer;
    public Texture selectionbg;
    public Texture ok1;
    private Rect BigVRDemo, SmallVrDemo, VRRect;
    private Rect BiggameDemo, SmallgameDemo, gameRect;
    private Rect BigDayMode, SmallDayMode, dayRect;
    private Rect BigNightMode, SmallNightMode, nightRect;
    public Texture Back;
    public Texture Next;
    public Texture LetsPlay;
    private Rect BigGameMode, SmallGameMode, mode1Rect;
    private Rect BigSimulationMode, SmallSimulationMode, mode2Rect;
    private Rect BigSingleview, SmallSingleview, singleRect;
    private Rect BigDoubleview, SmallDoubleview, doubleRect;
    /// <summary>
    /// Sets the initial flags and all button geometry from the current screen size. It then
    /// normalises the sound, mode, scene and view-type preferences, so that later reads find "True"
    /// or "False".
    /// </summary>
    void Start() {

        gyroimage1 = false;
        gyroimage2 = false;
        gyroimage12 = false;
        gyroimage22 = false;
        dualmode = false;
        singlemode = false;
        control1 = false;
        control2 = false;
        // Multiplying by 152f / 152 leaves the height equal to the width, so these buttons are
        // squares sized from screen width. At 1280x720 the small play button is 153.6 px square at
        // (204.8, 352.8), and the big one is 166.4 px at (198.4, 345.6).
        smallPlayRect = new Rect(Screen.width * 0.16f, Screen.height * 0.49f, Screen.width * 0.12f, Screen.width * 0.12f * 152f / 152);
        bigPlayRect = new Rect(Screen.width * 0.155f, Screen.height * 0.48f, Screen.width * 0.13f, Screen.width * 0.13f * 152f / 152);
        smallMoreRect=new Rect(Screen.width * 0.85f, Screen.height * 0.36f, Screen.width * 0.11f, Screen.width * 0.11f * 152f / 152);
        bigMoreRect = new Rect(Screen.width * 0.845f, Screen.height * 0.35f, Screen.width * 0.12f, Screen.width * 0.12f * 152f / 152);
        smallShareRect = new Rect(Screen.width * 0.85f, Screen.height * 0.59f, Screen.width * 0.11f, Screen.width * 0.11f * 152f / 152);
        bigShareRect = new Rect(Screen.width * 0.845f, Screen.height * 0.58f, Screen.width * 0.12f, Screen.width * 0.12f * 152f / 152);
        // The yes and no buttons sit in the lower part of the quit dialog. At 1280x720, y = (720 -
        // 320) / 2 + 216 = 416, yes starts at x = 480 and no at x = 678.4. Each big variant moves
        // 1% of width left and 1% of height up.
        smallyesRect = new Rect(Screen.width * 0.25f + Screen.width * 0.125f, (Screen.height - Screen.width * 0.25f * 152f / 152) / 2 + Screen.height * 0.3f, Screen.width * 0.11f, Screen.width * 0.11f * 152f / 152);
        bigyesRect = new Rect(Screen.width * 0.25f + Screen.width * 0.125f - Screen.width * 0.01f, (Screen.height - Screen.width * 0.25f * 152f / 152) / 2 + Screen.height * 0.3f - Screen.height * 0.01f, Screen.width * 0.13f, Screen.width * 0.13f * 152f / 152);
        smallnoRect = new Rect(Screen.width * 0.65f - Screen.width * 0.12f, (Screen.height - Screen.width * 0.25f * 152f / 152) / 2 + Screen.height * 0.3f, Screen.width * 0.11f, Screen.width * 0.11f * 152f / 152);
        bignoRect = new Rect(Screen.width * 0.65f - Screen.width * 0.12f - Screen.width * 0.01f, (Screen.height - Screen.width * 0.25f * 152f / 152) / 2 + Screen.height * 0.3f - Screen.height * 0.01f, Screen.width * 0.13f, Screen.width * 0.13f * 152f / 152);
        // Picker cards keep a 277:241 aspect. At 1280 wide a small card is 320 x 278.4. The big
        // card is 0.01 of width wider and moves 0.005 of width left and up, so it grows around the
        // same spot.
        SmallgameDemo = new Rect(Screen.width * 0.56f, Screen.height * 0.15f, Screen.width * 0.25f, Screen.width * 0.25f * 241 / 277);
        BiggameDemo = new Rect(Screen.width * 0.56f - Screen.width * 0.005f, Screen.height * 0.15f -Screen.width * 0.005f, Screen.width * 0.26f, Screen.width * 0.26f * 241 / 277);
        SmallVrDemo = new Rect(Screen.width * 0.21f, Screen.height * 0.15f, Screen.width * 0.25f, Screen.width * 0.25f * 241 / 277);
        BigVRDemo = new Rect(Screen.width * 0.21f - Screen.width * 0.005f, Screen.height * 0.15f - Screen.width * 0.005f, Screen.width * 0.26f, Screen.width * 0.26f * 241 / 277);
        // Every picker screen reuses the same two slots. The left card starts at 21% of width
        // (day, game mode, double view, VR demo) and the right card at 56% (night, simulation,
        // single view, game demo).
        SmallDayMode = new Rect(Screen.width * 0.21f, Screen.height * 0.15f, Screen.width * 0.25f, Screen.width * 0.25f * 241 / 277);
        BigDayMode = new Rect(Screen.width * 0.21f - Screen.width * 0.005f, Screen.height * 0.15f - Screen.width * 0.005f, Screen.width * 0.26f, Screen.width * 0.26f * 241 / 277);
        SmallNightMode = new Rect(Screen.width * 0.56f, Screen.height * 0.15f, Screen.width * 0.25f, Screen.width * 0.25f * 241 / 277);
        BigNightMode = new Rect(Screen.width * 0.56f - Screen.width * 0.005f, Screen.height * 0.15f - Screen.width * 0.005f, Screen.width * 0.26f, Screen.width * 0.26f * 241 / 277);
        SmallGameMode = new Rect(Screen.width * 0.21f, Screen.height * 0.15f, Screen.width * 0.25f, Screen.width * 0.25f * 241 / 277);
        BigGameMode = new Rect(Screen.width * 0.21f - Screen.width * 0.005f, Screen.height * 0.15f - Screen.width * 0.005f, Screen.width * 0.26f, Screen.width * 0.26f * 241 / 277);
        SmallSimulationMode = new Rect(Screen.width * 0.56f, Screen.height * 0.15f, Screen.width * 0.25f, Screen.width * 0.25f * 241 / 277);
        BigSimulationMode = new Rect(Screen.width * 0.56f - Screen.width * 0.005f, Screen.height * 0.15f - Screen.width * 0.005f, Screen.width * 0.26f, Screen.width * 0.26f * 241 / 277);
        SmallDoubleview = new Rect(Screen.width * 0.21f, Screen.height * 0.15f, Screen.width * 0.25f, Screen.width * 0.25f * 241 / 277);
        BigDoubleview = new Rect(Screen.width * 0.21f - Screen.width * 0.005f, Screen.height * 0.15f - Screen.width * 0.005f, Screen.width * 0.26f, Screen.width * 0.26f * 241 / 277);
        SmallSingleview = new Rect(Screen.width * 0.56f, Screen.height * 0.15f, Screen.width * 0.25f, Screen.width * 0.25f * 241 / 277);
        BigSingleview = new Rect(Screen.width * 0.56f - Screen.width * 0.005f, Screen.height * 0.15f - Screen.width * 0.005f, Screen.width * 0.26f, Screen.width * 0.26f * 241 / 277);
        // timeScale persists across scene loads. Setting it to 1 keeps Time.deltaTime, which
        // drives myTimer, from staying frozen if another scene left it at 0.
        Time.timeScale = 1;
        isQuit = false;
        istry = false;
        showTex = false;
        myTimer = 2;
        // Any stored value other than "False", including a missing key, which reads as an empty
        // string, is rewritten as "True", so the sound key always holds one of the two strings
        // afterwards.
        if (PlayerPrefs.GetString("SoundOn") == "False")
        {
            PlayerPrefs.SetString("SoundOn", "False");
            PlayerPrefs.Save();
        }
        else {
            PlayerPrefs.SetString("SoundOn", "True");
            PlayerPrefs.Save();
        }
        // Requires an AudioSource on the same GameObject. It starts or stops the menu music to
        // match the normalised preference.
        if (PlayerPrefs.GetString("SoundOn") == "True") {
            GetComponent<AudioSource>().Play();
        }
        if(PlayerPrefs.GetString("SoundOn")=="False")
        {
            GetComponent<AudioSource>().Stop();
        }
       
        // Writes the key "Empty" with "True" on every start. No method shown here reads it.
        PlayerPrefs.SetString("Empty", "True");
        PlayerPrefs.Save();
        // On a first run GameMode is stored as "True". Only PlayerPrefs.Save calls further down
        // write it to disk.
        if (!PlayerPrefs.HasKey("GameMode")) {
            game = true;
            simulate = false;
            PlayerPrefs.SetString("GameMode", "True");
        }
        // GameMode wins over SimulationMode. If neither key reads "True", game and simulate keep
        // their inspector values.
        if (PlayerPrefs.GetString("GameMode") =="True") {
            game = true;
            simulate = false;
            PlayerPrefs.Save();
        }

        else if (PlayerPrefs.GetString("SimulationMode") == "True") {
            game = false;
            simulate = true;
            PlayerPrefs.Save();

        }

        // Same defaulting as the mode keys: a missing Scene1 becomes "True", and Scene1 is tested
        // before Scene2.
        if (!PlayerPrefs.HasKey("Scene1")) {
            mark1 = true;
            mark2 = false;
            PlayerPrefs.SetString("Scene1", "True");
        }
        if (PlayerPrefs.GetString("Scene1") == "True") {
            mark1 = true;
            mark2 = false;
            PlayerPrefs.Save();
        }

        else if (PlayerPrefs.GetString("Scene2") == "True") {
            mark1 = false;
            mark2 = true;
            PlayerPrefs.Save();
        }


        // "True" is stored only when the key does not exist yet and the device reports a
        // gyroscope. On any later start, or on a device without one, the else branch stores
        // "False" and selects single view.
        if (!PlayerPrefs.HasKey("DualMode") && SystemInfo.supportsGyroscope){
            PlayerPrefs.SetString("DualMode", "True");
            PlayerPrefs.Save();
            dual = true;
            single = false;
          

        }
         else {
           
            PlayerPrefs.SetString("DualMode", "False");
            PlayerPrefs.Save();
            dual = false;
            single = true;
        }

        // Clears the play flags but not selection or modeselec. Those static values carry over
        // from any earlier visit to this scene during the same run.
        isPlay1 = false;
        isPlay2 = false;
        showtex = false;
        isBgshow = false;
    }

    /// <summary>
    /// Handles the back key, keeps the listener volume in line with the sound preference, and runs
    /// the play-button pulse timer.
    /// </summary>
    void Update()
    {
        // loadingbar, levelname and async are set together by the final buttons in OnGUI. Nothing
        // in this class sets loadingbar back to false.
        if (loadingbar == true) {
            LoadALevel(levelname);
        }
        // Escape goes back one screen, checked in priority order: overlay, scene picker, mode
        // picker, then either view picker. Only when none of them is open does it toggle the quit
        // dialog, so pressing it twice on the main menu opens and then closes the dialog.
        if (Input.GetKeyDown(KeyCode.Escape)) {
                if (isBgshow) {
                    isBgshow = false;
            }
            else if (selection) {
                selection = false;
                isPlay1 = false;
                isPlay2 = false;
            }
            else if (modeselec) {
                modeselec = false;
                selection = true;
            }
            else if (control2) {
                modeselec = true;
                control2 = false;
                control1 = false;
                selection = false;

            }
            else if (control1) {
                modeselec = true;
                control1 = false;
                control2 = false;
                selection = false;

            }
            else {
                isQuit = !isQuit;
            }
        }
        // Setting AudioListener.volume mutes or restores all audio globally, not only this
        // object's AudioSource.
        if (PlayerPrefs.GetString("SoundOn") == "True") {
            AudioListener.volume = 1;
        }
        if (PlayerPrefs.GetString("SoundOn") == "False")
        {
            AudioListener.volume = 0;
        }
        // Starting from 2, the timer drops below 1.5 after about 0.5 s. reset1 then clears istry
        // and schedules reset 0.5 s later, which sets istry and restarts the timer at 2. The play
        // button therefore switches between its two rects.
        myTimer -= Time.deltaTime;
        if (myTimer < 1.5f) {
            
            Invoke("reset1", 0);

        }
    }
    /// <summary>
    /// Second half of the pulse: sets istry so OnGUI draws the hoverable playRect, and restarts the
    /// countdown.
    /// </summary>
    private void reset() {
        istry = true;
        myTimer = 2f;
    }
    /// <summary>
    /// First half of the pulse: clears istry so OnGUI draws the big play rect, then schedules reset
    /// to run after half a second.
    /// </summary>
    private void reset1()
    {        istry = false;
        Invoke("reset", 0.5f);
    }
        /// <summary>
        /// Runs for every GUI event. It first picks the hover size of each button, then draws the
        /// quit dialog or the main menu, then whichever picker, overlay, splash or progress bar the
        /// flags call for. Later blocks draw over earlier ones.
        /// </summary>
        void OnGUI()
    {

        GUI.skin = skin;
        // Event.current.mousePosition uses GUI coordinates with the origin at the top left, the
        // same space as these Rects. The hit test always uses the small rect, so a growing button
        // does not change its own hover area.
        yesRect = smallyesRect;
        if (smallyesRect.Contains(Event.current.mousePosition))
        {
            yesRect = bigyesRect;
        }
        noRect = smallnoRect;
        if (smallnoRect.Contains(Event.current.mousePosition))
        {
            noRect = bignoRect;
        }
        MoreRect = smallMoreRect;
        if (smallMoreRect.Contains(Event.current.mousePosition))
        {
            MoreRect = bigMoreRect;
        }
        ShareRect = smallShareRect;
        if (smallShareRect.Contains(Event.current.mousePosition))
        {
            ShareRect =bigShareRect;
        }
        playRect = smallPlayRect;
        if (smallPlayRect.Contains(Event.current.mousePosition))
        {
            playRect = bigPlayRect;
        }
        VRRect = SmallVrDemo;
        if (SmallVrDemo.Contains(Event.current.mousePosition))
        {
            VRRect = BigVRDemo;
        }
        gameRect = SmallgameDemo;
        if (SmallgameDemo.Contains(Event.current.mousePosition))
        {
            gameRect = BiggameDemo;
        }
        dayRect = SmallDayMode;
        if (SmallDayMode.Contains(Event.current.mousePosition))
        {
            dayRect = BigDayMode;
        }
        nightRect = SmallNightMode;
        if (SmallNightMode.Contains(Event.current.mousePosition))
        {
            nightRect = BigNightMode;
        }
        mode1Rect = SmallGameMode;
        if (SmallGameMode.Contains(Event.current.mousePosition))
        {
            mode1Rect = BigGameMode;
        }
        mode2Rect = SmallSimulationMode;
        if (SmallSimulationMode.Contains(Event.current.mousePosition))
        {
            mode2Rect = BigSimulationMode;
        }
        singleRect = SmallSingleview;
        if (SmallSingleview.Contains(Event.current.mousePosition))
        {
            singleRect = BigSingleview;
        }
        doubleRect = SmallDoubleview;
        if (SmallDoubleview.Contains(Event.current.mousePosition))
        {
            doubleRect = BigDoubleview;
        }

        // GUI.Button returns true only on the event in which the click completes, so each branch
        // below runs once per press.
        if (isQuit)
        {
            // The x position (width - 0.5 * width) / 2 is a quarter of the width, 320 px at 1280
            // wide. The height keeps a 635:369 aspect.
            GUI.DrawTexture(new Rect((Screen.width - Screen.width * 0.5f) / 2, (Screen.height - Screen.width * 0.63f * 369 / 635) / 2, Screen.width * 0.53f, Screen.width * 0.53f * 369 / 635), DialogueQuit);

            // customStyles is indexed by position, so the skin assigned in the inspector must hold
            // at least as many custom styles as the highest index used, 27 here.
            if (GUI.Button(yesRect, string.Empty, skin.customStyles[11]))
            {
                Application.Quit();
            }

            if (GUI.Button(noRect, string.Empty, skin.customStyles[12]))
            {
                isQuit = false;
            }
        }
        else
        {
            // The title is drawn whenever the quit dialog is closed, including under the
            // full-screen picker backgrounds drawn later on the same pass.
            GUI.DrawTexture(new Rect(Screen.width * 0.05f, Screen.height * 0.01f, Screen.width * 0.35f, Screen.width * 0.35f * 339 / 511), texTitle);
            // The main-menu buttons appear only when no other screen flag is set, so they cannot
            // be clicked through a picker.
            if (!isPlay1 && !isBgshow && !selection && !isPlay2 && !control2 && !control1 && !modeselec)
            {
               
                // While istry is true the button follows the hover size; while it is false it is
                // always drawn big. Either way a press opens the scene picker.
                if (istry == true)
                {
                    if (GUI.Button(playRect, string.Empty, skin.customStyles[15]))
                    {
                        isPlay1 = false;
                        isPlay2 = false;
                        selection = true;
                    }
                }
                else if (istry == false)
                {
                    if (GUI.Button(bigPlayRect, string.Empty, skin.customStyles[15]))
                    {
                        isPlay1 = false;
                        isPlay2 = false;
                        selection = true;
                    }
                }
                // The toggle's style shows the current sound state. A press stops or starts the
                // music and saves the opposite value, so the other style appears from the next
                // pass.
                if (PlayerPrefs.GetString("SoundOn") == "True")
                {
                    if (GUI.Button(new Rect(Screen.width * 0.85f, Screen.height * 0.13f, Screen.width * 0.11f, Screen.width * 0.11f * 152f / 152), string.Empty, skin.customStyles[13]))
                    {

                        GetComponent<AudioSource>().Stop();
                        PlayerPrefs.SetString("SoundOn", "False");
                        PlayerPrefs.Save();
                    }
                } else
                {
                    if (GUI.Button(new Rect(Screen.width * 0.85f, Screen.height * 0.13f, Screen.width * 0.11f, Screen.width * 0.11f * 152f / 152), string.Empty, skin.customStyles[14]))
                    {
                       
                        GetComponent<AudioSource>().Play();
                        PlayerPrefs.SetString("SoundOn", "True");
                        PlayerPrefs.Save();
                        GetComponent<AudioSource>().Play();
                    }
                }
                // Opens a fixed external web page with the platform's default handler.
                if (GUI.Button(MoreRect,string.Empty,skin.customStyles[16])) {
                    Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
                }
      	
                if (GUI.Button(ShareRect, string.Empty, skin.customStyles[17]))
                {
                    // Builds a mailto link whose body is the same address. Uri.EscapeDataString
                    // percent-encodes characters such as ':', '/', '?', '=' and '+' so the address
                    // survives as a single query value.
                    Application.OpenURL("mailto:?body=" + Uri.EscapeDataString("https://play.google.com/store/apps/developer?id=Sample+Studio"));
                }
            }


        }


        // Scene picker. The full-screen background hides the main menu drawn earlier on this pass.
        if (selection)
        {
           
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), selectionbg);
            // Day and night write Scene1 and Scene2 as an exclusive pair, and the final buttons
            // read them later. The keys are only flushed to disk by a later Save.
            if (GUI.Button(dayRect, string.Empty, skin.customStyles[4]))
            {
                PlayerPrefs.SetString("Scene1", "True");
                PlayerPrefs.SetString("Scene2", "False");
                mark1 = true;
                mark2 = false;
                isPlay1 = true;
                isPlay2 = false;
            }
            if (GUI.Button(nightRect, string.Empty, skin.customStyles[5]))
            {
                PlayerPrefs.SetString("Scene2", "True");
                PlayerPrefs.SetString("Scene1", "False");
                mark2 = true;
                mark1 = false;
                isPlay2 = true;
                isPlay1 = false;
            }
            // The check mark sits at 40% of width for the left card and 75% for the right one. Its
            // size keeps a 64:63 aspect, about 57.6 x 56.7 px at 1280 wide.
            if (mark1)
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.4f, Screen.height * 0.43f, Screen.width * 0.045f, Screen.width * 0.045f * 63 / 64), ok1);
            }
            if (mark2)
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f, Screen.height * 0.43f, Screen.width * 0.045f, Screen.width * 0.045f * 63 / 64), ok1);
            }

            // Back clears every screen flag and returns to the main menu.
            if (GUI.Button(new Rect(Screen.width * 0.13f, Screen.height * 0.59f, Screen.width * 0.095f, Screen.width * 0.095f * 152f / 152), string.Empty, skin.customStyles[21]))
            {
                
                isPlay1 = false;
                isPlay2 = false;
                control1 = false;
                control2 = false;
                selection = false;
                modeselec = false;
            }
            // Next moves on to the mode picker. Unlike Update's Escape path, it also clears both
            // control flags.
            if (GUI.Button(new Rect(Screen.width * 0.79f, Screen.height * 0.59f, Screen.width * 0.095f, Screen.width * 0.095f * 152f / 152), string.Empty, skin.customStyles[22]))
            {
               
                isPlay1 = false;
                isPlay2 = false;
                modeselec = true;
                control2 = false;
                selection = false;
                control1 = false;
            }
        }


        // Mode picker. It is shown only while no splash or overlay flag is set.
        if (modeselec == true && selection == false&&gyroimage1==false&&gyroimage2==false&&isBgshow==false&&gyroimage12==false&&gyroimage22==false)
        {
            
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), selectionbg);
            // Game and simulation write GameMode and SimulationMode as an exclusive pair. The Next
            // button on this screen reads GameMode.
            if (GUI.Button(mode1Rect, string.Empty, skin.customStyles[24]))
            {
               PlayerPrefs.SetString("GameMode","True");
                PlayerPrefs.SetString("SimulationMode", "False");
                game = true;
                simulate = false;
                isPlay1 = false;
                isPlay2= false;
            }
            if (GUI.Button(mode2Rect, string.Empty, skin.customStyles[25]))
            {
                PlayerPrefs.SetString("SimulationMode", "True");
                PlayerPrefs.SetString("GameMode", "False");
                simulate = true;
                game = false;
                isPlay2 = false;
                isPlay1 = false;
            }
            if (game)
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.4f, Screen.height * 0.43f, Screen.width * 0.045f, Screen.width * 0.045f * 63 / 64), ok1);
            }
            if (simulate)
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f, Screen.height * 0.43f, Screen.width * 0.045f, Screen.width * 0.045f * 63 / 64), ok1);
            }

            // Back returns to the scene picker.
            if (GUI.Button(new Rect(Screen.width * 0.13f, Screen.height * 0.59f, Screen.width * 0.095f, Screen.width * 0.095f * 152f / 152), string.Empty, skin.customStyles[21]))
            {
                isPlay1 = false;
                isPlay2 = false;
                control1 = false;
                control2 = false;
                selection = true;
                modeselec = false;
            }
            // GameMode "True" leads to the view picker driven by control1, "False" to the one
            // driven by control2. Any other stored value leaves both flags false, so no picker is
            // drawn.
            if (GUI.Button(new Rect(Screen.width * 0.79f, Screen.height * 0.59f, Screen.width * 0.095f, Screen.width * 0.095f * 152f / 152), string.Empty, skin.customStyles[22]))
            {
                modeselec = false;
                selection = false;
                if (PlayerPrefs.GetString("GameMode") == "True") { 
                    PlayerPrefs.SetString("GameMode", "True");
                    control1 = true;
                    control2 = false;
                }
                else if(PlayerPrefs.GetString("GameMode") =="False"){
                    PlayerPrefs.SetString("GameMode", "False");
                    control2 = true;
                    control1 = false;
                }

            }



        }


        // View picker reached from game mode. It offers double or single view, and its final
        // button raises gyroimage12 or gyroimage22.
        if (control1 == true && modeselec== false && control2 ==false && selection==false&&gyroimage1==false&&gyroimage2==false&&isBgshow==false && gyroimage12==false&&gyroimage22==false)
        {
           
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), selectionbg);
            // Input.gyro.enabled reports whether the gyroscope is currently switched on, which is
            // a different check from the SystemInfo.supportsGyroscope test in Start. When it is
            // on, both choices write DualMode directly.
            if (Input.gyro.enabled) {
               
                if (GUI.Button(doubleRect, string.Empty, skin.customStyles[26]))
                {
                    PlayerPrefs.SetString("DualMode", "True");
                    dual = true;
                    single = false;
                    PlayerPrefs.Save();
                }
                if (GUI.Button(singleRect, string.Empty, skin.customStyles[27]))
                {

                    PlayerPrefs.SetString("DualMode", "False");
                    single = true;
                    dual = false;
                    PlayerPrefs.Save();
                }

            }
            else {
               
                if (GUI.Button(singleRect, string.Empty, skin.customStyles[27]))
                {

                    PlayerPrefs.SetString("DualMode", "False");
                    single = true;
                    dual = false;
                    PlayerPrefs.Save();
                }
                // Without an active gyroscope, double view does not store a choice. It clears both
                // view flags and raises the black overlay, and the overlay stores "False".
                if (GUI.Button(doubleRect, string.Empty, skin.customStyles[26]))
                {
                   
                    isBgshow = true;
                    dual = false;
                    single = false;
                    PlayerPrefs.Save();
                }
            }
			 if (GUI.Button(new Rect(Screen.width * 0.13f, Screen.height * 0.59f, Screen.width * 0.095f, Screen.width * 0.095f * 152f / 152), string.Empty, skin.customStyles[21]))
            {
                
                 control2 = false;
                selection = false;
                modeselec = true;
                control1 = false;
            }
            // The scene key decides day or night. DualMode "True" shows the splash and loads the
            // scene later; anything else starts an asynchronous load at once and turns on the
            // progress bar.
            if (GUI.Button(new Rect(Screen.width * 0.79f, Screen.height * 0.59f, Screen.width * 0.095f, Screen.width * 0.095f * 152f / 152), string.Empty, skin.customStyles[23]))
            {
                if (PlayerPrefs.GetString("Scene1") == "True")
                {
                    if (PlayerPrefs.GetString("DualMode") == "True")
                    {
                        gyroimage12 = true;
                    }
                    else {
                        // Application.LoadLevelAsync starts loading immediately. Keeping the
                        // AsyncOperation in async is what makes the progress-bar block at the end
                        // of OnGUI appear.
                        async =Application.LoadLevelAsync("daymode");
                        levelname = "daymode";
                        loadingbar = true;

                    }
                }
                if (PlayerPrefs.GetString("Scene2") == "True")

                {
                    if (PlayerPrefs.GetString("DualMode") == "True")
                    {
                        gyroimage22 = true;
                    }
                    else {
                        async = Application.LoadLevelAsync("nightmode");

                        levelname = "nightmode";
                        loadingbar = true;

                    }
                }
                
            }
            // Unlike the other pickers, the check marks here are drawn after the buttons, so they
            // appear on top of them.
            if (dual) {
                GUI.DrawTexture(new Rect(Screen.width * 0.4f, Screen.height * 0.43f, Screen.width * 0.045f, Screen.width * 0.045f * 63 / 64), ok1);
            }
            if (single)
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f, Screen.height * 0.43f, Screen.width * 0.045f, Screen.width * 0.045f * 63 / 64), ok1);
            }
        }
        // Full-screen overlay raised by the double-view button when the gyroscope is off. Every
        // picker's condition excludes isBgshow, so the overlay hides them.
        if (isBgshow) {
            // Written on every GUI pass while the overlay is up, so a "Let's play" press
            // afterwards takes the immediate-load path.
            PlayerPrefs.SetString("DualMode", "False");
            GUI.DrawTexture(new Rect(Screen.width * 0, Screen.height * 0, Screen.width, Screen.height), blackimage);
            // A transparent full-screen button, styled with style 0, dismisses the overlay on any
            // tap and selects single view.
            if (GUI.Button(new Rect(Screen.width * 0, Screen.height * 0, Screen.width, Screen.height), string.Empty, skin.customStyles[0]))
            {
                isPlay1 = false;
                isPlay2 = false;
                isBgshow = false;
                single = true;
            }
        }
        // Splash before the delayed day load. Invoke is issued on each OnGUI pass while the flag
        // is set, and the earliest of those calls runs load1 about three seconds after the splash
        // first appears.
        if (gyroimage12) {
            
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), screenBg);
            Invoke("load1", 3f);
        }
        if (gyroimage22) {
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), screenBg);
            Invoke("load2", 3f);
        }

        // View picker reached from simulation mode. It offers VR demo or game demo and writes
        // DualMode the same way as the other view picker, but its final button raises gyroimage1
        // or gyroimage2.
        if (control2 == true && selection == false && gyroimage1 == false && gyroimage2 == false && isBgshow == false && gyroimage22 == false &&gyroimage12==false)
        {
            
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), selectionbg);
            if (Input.gyro.enabled) {
               
                if (GUI.Button(VRRect, string.Empty, skin.customStyles[20]))
                {
                    PlayerPrefs.SetString("DualMode", "True");
                    dual = true;
                    single = false;
                    PlayerPrefs.Save();
                }
                if (GUI.Button(gameRect, string.Empty, skin.customStyles[19]))
                {

                    PlayerPrefs.SetString("DualMode", "False");
                    single = true;
                    dual = false;
                    PlayerPrefs.Save();
                }

            }
            else {
               
                if (GUI.Button(gameRect, string.Empty, skin.customStyles[19]))
                {

                    PlayerPrefs.SetString("DualMode", "False");
                    single = true;
                    dual = false;
                    PlayerPrefs.Save();
                }
                if (GUI.Button(VRRect, string.Empty, skin.customStyles[20]))
                {
                   
                    isBgshow = true;
                    dual = false;
                    single = false;
                    PlayerPrefs.Save();
                }
            }
			 // Back returns to the mode picker. It leaves control1 as it is, which is already
			 // false whenever this screen is visible.
			 if (GUI.Button(new Rect(Screen.width * 0.13f, Screen.height * 0.59f, Screen.width * 0.095f, Screen.width * 0.095f * 152f / 152), string.Empty, skin.customStyles[21]))
            {
                control2 = false;
                selection = false;
                modeselec = true;
			}
            // Same day/night and DualMode branching as the other view picker's final button.
            if (GUI.Button(new Rect(Screen.width * 0.79f, Screen.height * 0.59f, Screen.width * 0.095f, Screen.width * 0.095f * 152f / 152), string.Empty, skin.customStyles[23]))
            {
                if (PlayerPrefs.GetString("Scene1") == "True")
                {
                    if (PlayerPrefs.GetString("DualMode") == "True")
                    {
                        gyroimage1 = true;
                    }
                    else {
                        async =Application.LoadLevelAsync("daymode");

                        levelname = "daymode";
                        loadingbar = true;

                    }
                }
                if (PlayerPrefs.GetString("Scene2") == "True")

                {
                    if (PlayerPrefs.GetString("DualMode") == "True")
                    {
                        gyroimage2 = true;
                    }
                    else {
                        async = Application.LoadLevelAsync("nightmode");

                        levelname = "nightmode";
                        loadingbar = true;

                    }
                }
                
            }
            if (dual)
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.4f, Screen.height * 0.43f, Screen.width * 0.045f, Screen.width * 0.045f * 63 / 64), ok1);
            }
            if (single)
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f, Screen.height * 0.43f, Screen.width * 0.045f, Screen.width * 0.045f * 63 / 64), ok1);
            }
        }
        // Splash for the simulation path. The timed loads run the same way as in the gyroimage12
        // and gyroimage22 blocks.
        if (gyroimage1) {

            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), screenBg);
            Invoke("load1", 3f);
            }
        if (gyroimage2) {
           
                GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), screenBg);
            Invoke("load2", 3f);
        }
       // Draws the "loading" label, the empty bar and the fill over it while an asynchronous load
       // is running.
       if(async != null){  	
		GUI.DrawTexture(new Rect(Screen.width-Screen.width*0.7f, Screen.height*0.90f, Screen.width*0.15f, Screen.width*0.15f*82/512),loadingtext ); 
        GUI.DrawTexture(new Rect(Screen.width-Screen.width*0.50f, Screen.height*0.90f, Screen.width*0.25f, Screen.width*0.25f*72/853),emptyProgressBar ); 
	    // The fill width scales with async.progress. At 1280 wide, with progress 0.5, it is 0.25 *
	    // 1280 * 0.5 = 160 px of the 320 px bar, starting 6.4 px inside the bar's left edge.
	    GUI.DrawTexture(new Rect(Screen.width-Screen.width*0.495f, Screen.height*0.905f, Screen.width*0.25f*async.progress, Screen.width*0.24f*31/512),fullProgressBar  );
        }




    }
    /// <summary>
    /// Synchronous scene load used by the delayed Invoke after the splash. load2 does the same for
    /// the night scene.
    /// </summary>
    void load1() {
        Application.LoadLevel("daymode");
    }
    void load2() {
        Application.LoadLevel("nightmode");
    }
    public Texture2D emptyProgressBar; // Set this in the inspector. 
    public Texture2D fullProgressBar;
    /// <summary>
    /// Stays null until one of the final buttons starts a load. The progress bar is drawn only when
    /// it is set.
    /// </summary>
    AsyncOperation async;
    /// <summary>
    /// loadingbar and levelname make Update call LoadALevel with the chosen scene name on every
    /// frame.
    /// </summary>
    private bool loadingbar;
    private string levelname;
    public Texture2D loadingtext;
	/// <summary>
	/// An iterator that starts an asynchronous load of the named scene and yields the operation. A
	/// coroutine running it resumes once loading completes.
	/// </summary>
	private IEnumerator LoadALevel(string levelName) 
   {
		async = Application.LoadLevelAsync(levelName); 
		yield return async; 
    }
    /// <summary>
    /// A static flag cleared in Start. It is separate from the instance field showTex, whose name
    /// differs only in case.
    /// </summary>
    public static bool showtex = false;
    /// <summary>
    /// Shows the large-style system activity indicator through Unity's Handheld API.
    /// </summary>
    private void Load() {
       
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        
     }
}
