/*
 * Runs the bottom customization panel while main menu index 5 is active: five tabs toggle facial
 * features and clothing, show a points area, pick a background (a preset material, or a photo from
 * the gallery or camera) and pick an environment light color. Start copies the current feature and
 * clothing flags from PlayerSet and RoleAttire, and the tab methods write the toggles back on
 * every GUI pass. OnGUI lays out the panel, shrinks the camera viewport above it and computes the
 * two touch rectangles that Update reads in later frames. Update uses them to tell ViewRole
 * whether a touch is in the view and to drag the background row with an inertial glide, limited
 * through scrollButtonNum, which BackgroundSetting sets. When the menu index is no longer 5, the
 * component destroys itself.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityScript.Lang;

[Serializable]
public class Setting : MonoBehaviour
{
    /// <summary>
    /// Screen-space rectangle of the character view, rebuilt in OnGUI and tested in Update; touch
    /// positions count y from the bottom, so starting at the scaled guiGroupHeight puts it just
    /// above the panel.
    /// </summary>
    private Rect touchArea = default(Rect);

    private Rect guiGroupRect = default(Rect);

    /// <summary>
    /// Selected tab, 0..4, in the order of toolbarStrings and of the cases in OnGUI.
    /// </summary>
    private int toolbarInt = 0;

    /// <summary>
    /// Tab labels: appearance, attire, points, background and environment color.
    /// </summary>
    private string[] toolbarStrings = {"五官容貌", "着装配饰", "获取积分", "更换背景", "环境颜色"};

    private GameObject background = default(GameObject);

    private GameObject viewCamera = default(GameObject);

    private GameObject viewCameraTarget = default(GameObject);

    /// <summary>
    /// Local copies of the feature and clothing flags, loaded in Start and written back by
    /// AppearanceSetting and DressSetting.
    /// </summary>
    private bool toggleHair = true;

    private bool toggleEyebrow = true;

    private bool toggleEyeflash = true;

    private bool togglePupil = true;

    private bool toggleTeeth = true;

    private bool toggleWrinkle = default(bool);

    private bool toggleMuscle = true;

    private bool toggleTattoo = true;

    private bool toggleUpperGarment = default(bool);

    private bool toggleLowerGarment = default(bool);

    private bool toggleOnepiece = default(bool);

    private bool toggleUnderclothes = default(bool);

    private bool toggleBag = default(bool);

    private bool toggleEyeglass = default(bool);

    private bool toggleHat = default(bool);

    private bool toggleShoes = default(bool);

    /// <summary>
    /// Glide speed in pixels per second, set when a drag on the background row ends; zero means no
    /// glide is running.
    /// </summary>
    private float scrollVelocity = 0f;

    private float timeTouchPhaseEnded = 0;

    /// <summary>
    /// Seconds over which the glide slows linearly to a stop.
    /// </summary>
    private float inertiaDuration = 0.5f;

    /// <summary>
    /// Delta of the last Moved touch, kept so the release can judge the drag's final speed.
    /// </summary>
    private Vector2 lastDeltaPos = default(Vector2);

    /// <summary>
    /// Shared by the touch code in Update and the scroll view in OnGUI, which both read and write
    /// it.
    /// </summary>
    private Vector2 scrollPosition = Vector2.zero;

    /// <summary>
    /// Height of the panel's content area below the toolbar; background buttons are this minus 15
    /// pixels square.
    /// </summary>
    private int scrollAreaHeight = 0;

    [NonSerialized]
    public static int scrollButtonNum = 0;

    /// <summary>
    /// Touch rectangle of the content area under the toolbar, where horizontal drags scroll the
    /// background row.
    /// </summary>
    private Rect bottomSliderTouchArea = default(Rect);

    private int integral = default(int);

    /// <summary>
    /// Y of the points label, recomputed on each OnGUI pass so the label sits 20 pixels above the
    /// panel.
    /// </summary>
    private int integralTipPY = 120;

    private AndroidJavaClass jc = default(AndroidJavaClass);

    private AndroidJavaObject jo = default(AndroidJavaObject);

    /// <summary>
    /// Texture last loaded from disk by LoadTexture; this component destroys it before replacing
    /// it.
    /// </summary>
    private Texture customTexture = default(Texture);

    [NonSerialized]
    public static int environmentColorInt = 0;

    [NonSerialized]
    public static Texture[] environmentColorTextures = default(Texture[]);

    [NonSerialized]
    public static UnityScript.Lang.Array environmentColorTextureLoad = default(UnityScript.Lang.Array);

    public virtual void Start()
    {
        background = GameObject.Find("Background");
        viewCamera = GameObject.Find("viewCamera");
        toggleHair = PlayerSet.hairOn;
        toggleEyebrow = PlayerSet.eyebrowOn;
        toggleEyeflash = PlayerSet.eyeflashOn;
        togglePupil = PlayerSet.pupilOn;
        toggleTeeth = PlayerSet.teethOn;
        toggleWrinkle = PlayerSet.wrinkleOn;
        toggleMuscle = PlayerSet.muscleOn;
        toggleTattoo = PlayerSet.tattooOn;
        toggleLowerGarment = RoleAttire.lowerGarmentOn;
        toggleOnepiece = RoleAttire.onePieceOn;
        toggleUnderclothes = RoleAttire.underclothesOn;
        toggleUpperGarment = RoleAttire.upperGarmentOn;
        toggleBag = RoleAttire.bagOn;
        toggleEyeglass = RoleAttire.eyeglassOn;
        toggleHat = RoleAttire.hatOn;
        toggleShoes = RoleAttire.shoesOn;
        // Same height as the area OnGUI gives the tab content: e.g. group 200, toolbar 50 and
        // margin 10 give 130, so background buttons are 115 pixels.
        scrollAreaHeight = (int)(MyGUI.guiGroupHeight - MyGUI.toolbarHeight - MyGUI.iconsAreaMargin * 2);
    }

    public virtual void Update()
    {
        // Touch handling looks at the first touch; the glide in the else branch runs only while no
        // finger is down.
        if ((Input.touchCount > 0))
        {
            Vector2 touchPos = Input.GetTouch(0).position;
            if ((touchArea.Contains(touchPos)))
            {
                ViewRole.isTouchArea = true;
            }
            else
            {
                ViewRole.isTouchArea = false;
            }
            if ((bottomSliderTouchArea.Contains(touchPos)))
            {
                if ((Input.GetTouch(0).phase == TouchPhase.Moved))
                {
                    // A drag moves the row twice as fast as the finger, in the opposite sense: a
                    // 10-pixel move right lowers scrollPosition.x by 20.
                    scrollPosition.x = (scrollPosition.x - (Input.GetTouch(0).deltaPosition.x * 2));
                    lastDeltaPos = Input.GetTouch(0).deltaPosition;
                }
                else
                {
                    if ((Input.GetTouch(0).phase == TouchPhase.Ended))
                    {
                        // A release whose last step was 20 pixels or less stops dead; faster ones
                        // glide.
                        if (!((Mathf.Abs(lastDeltaPos.x) <= 20f)))
                        {
                            // Half the last step per second of its frame: 30 pixels in 0.016 s
                            // gives about 937 pixels per second.
                            scrollVelocity = ((lastDeltaPos.x * 0.5f) / Input.GetTouch(0).deltaTime);
                        }
                        else
                        {
                            scrollVelocity = 0;
                        }
                        timeTouchPhaseEnded = Time.time;
                    }
                }
            }
        }
        else if ((scrollVelocity != 0))
        {
            // Fraction of the glide time gone; 0.25 s after release, t = 0.5 and the speed has
            // halved.
            float t = ((Time.time - timeTouchPhaseEnded) / inertiaDuration);
            float frameVelocity = Mathf.Lerp(scrollVelocity, 0, t);
            // The glide keeps the drag's direction, opposite to the finger as in the drag above.
            scrollPosition.x = (scrollPosition.x - (frameVelocity * Time.deltaTime));
            if ((t >= 1))
            {
                scrollVelocity = 0;
            }
        }
        /// ---------move bottom slider------------------------        
        scrollPosition.x = Mathf.Clamp(scrollPosition.x, 0, ((scrollAreaHeight - 15) * scrollButtonNum + 5 * (scrollButtonNum - 1)));
        // Runs every frame while the loaded role is named girl.
        if ((PlayerSet.loadRoleName == "girl"))
        {
            GirlFoldArms.FoldArms(GameObject.Find("girl"));
        }
        // The panel lives only while main menu 5 is selected.
        if ((MainMenu.mainMenuInt != 5))
        {
            UnityEngine.Object.Destroy(this);
        }
    }

    public virtual void OnGUI()
    {
        // Each pass starts from the global enabled state; tab code may switch it off for single
        // controls.
        GUI.enabled = MyGUI.enabled;
        MyGUI.AppearanceGUIset();
        MyGUI.ScaleGUI((int)MyGUI.screenWidth, (int)MyGUI.screenHeight);
        if ((MyGUI.showMenu))
        {
            String text = ("当前积分：" + integral);
            Vector2 textSpace = GUI.skin.GetStyle("Box").CalcSize(new GUIContent(text));
            // Places the label 20 pixels above the panel in GUI coordinates, which count y from
            // the top.
            integralTipPY = (int)(MyGUI.screenHeight - MyGUI.guiGroupHeight - textSpace.y - 20);
            Rect integralTipRect = new Rect(20, integralTipPY, textSpace.x, textSpace.y);
            if ((toolbarInt == 2 && !MyGUI.isSnapshot))
            {
                GUI.Box(integralTipRect, text);
            }
            guiGroupRect = new Rect(0, (MyGUI.screenHeight - MyGUI.guiGroupHeight), MyGUI.screenWidth, MyGUI.guiGroupHeight);
            // Viewport values are fractions with y from the bottom, so the camera draws between
            // the panel and the top menu bar: screen 1280, panel 200 and bar 80 give y ≈ 0.156 and
            // height ≈ 0.781.
            viewCamera.camera.rect = new Rect(0, (MyGUI.guiGroupHeight / MyGUI.screenHeight), 1, (1 - ((MyGUI.guiGroupHeight + MyGUI.mainMenuBarHeight) / MyGUI.screenHeight)));
            GUI.skin.GetStyle("Button").fontSize = 24;
            // Everything drawn until EndGroup is placed relative to the panel's top-left corner.
            GUI.BeginGroup(guiGroupRect, MyGUI.appearanceGUI);
            toolbarInt = GUILayout.Toolbar(toolbarInt, toolbarStrings, new GUILayoutOption[] {GUILayout.Width(MyGUI.screenWidth), GUILayout.Height(MyGUI.toolbarHeight)});
            GUILayout.BeginArea(new Rect(MyGUI.iconsAreaMargin, (MyGUI.iconsAreaMargin + MyGUI.toolbarHeight), MyGUI.screenWidth - MyGUI.iconsAreaMargin * 2, MyGUI.guiGroupHeight - MyGUI.toolbarHeight - MyGUI.iconsAreaMargin * 2));
            GUI.skin.GetStyle("Label").fontSize = 24;
            switch (toolbarInt)
            {
                case 0:
                    AppearanceSetting();
                    break;
                case 1:
                    DressSetting();
                    break;
                case 2:
                    GUI.enabled = false;
                    GUILayout.BeginHorizontal();
                    GUILayout.Button("拼像积分");
                    GUILayout.Space(5);
                    GUILayout.Button("购买积分");
                    GUILayout.EndHorizontal();
                    GUI.enabled = true;
                    break;
                case 3:
                    // Content width and height of the scroll view; the width matches the clamp
                    // in Update.
                    var viewWidth = (scrollAreaHeight-15) * scrollButtonNum + 5 * (scrollButtonNum-1);
                    var viewHeight = scrollAreaHeight - 15;
                    // BeginScrollView returns the position after user scrolling, so this and
                    // Update both move the same field. With 115-pixel buttons and 13 of them, the
                    // content is 115 × 13 + 5 × 12 = 1555 pixels wide, which is also the largest
                    // offset Update allows.
                    scrollPosition = GUI.BeginScrollView(new Rect(0, 0, MyGUI.screenWidth - MyGUI.iconsAreaMargin * 2, scrollAreaHeight), scrollPosition, new Rect(0, 0, viewWidth, viewHeight-5));
                    BackgroundSetting();
                    GUI.EndScrollView();
                    break;
                case 4:
                    EnvironmentColorSetting();
                    break;
            }
            GUILayout.EndArea();
            GUI.EndGroup();
            // Converted with scaleRateHeight into the pixel units of touch positions; Update reads
            // these rectangles in later frames.
            touchArea = new Rect(0, (MyGUI.guiGroupHeight * MyGUI.scaleRateHeight), Screen.width, ((MyGUI.screenHeight - MyGUI.guiGroupHeight - MyGUI.mainMenuBarHeight) * MyGUI.scaleRateHeight));
            bottomSliderTouchArea = new Rect(0, 0, MyGUI.screenWidth, ((MyGUI.guiGroupHeight - MyGUI.toolbarHeight - MyGUI.iconsAreaMargin) * MyGUI.scaleRateHeight));
        }
        else
        {
            // With the panel hidden, the camera fills the screen and every touch counts as in the
            // view.
            viewCamera.camera.rect = new Rect(0, 0, 1, 1);
            touchArea = new Rect(0, 0, Screen.width, Screen.height);
        }
    }

    public virtual void AppearanceSetting()
    {
        MyGUISkin.SetGUISkin();
        GUILayout.Space(10);
        GUILayout.BeginHorizontal();
        GUILayout.Space(15);
        toggleHair = GUILayout.Toggle(toggleHair, "头 发", new GUILayoutOption[] {GUILayout.Width(64), GUILayout.Height(64)});
        GUILayout.Space(20);
        toggleEyebrow = GUILayout.Toggle(toggleEyebrow, "眉毛", new GUILayoutOption[] {GUILayout.Width(64), GUILayout.Height(64)});
        GUILayout.Space(20);
        toggleEyeflash = GUILayout.Toggle(toggleEyeflash, "睫毛", new GUILayoutOption[] {GUILayout.Width(64), GUILayout.Height(64)});
        GUILayout.Space(20);
        togglePupil = GUILayout.Toggle(togglePupil, "瞳孔", new GUILayoutOption[] {GUILayout.Width(64), GUILayout.Height(64)});
        GUILayout.Space(20);
        toggleTeeth = GUILayout.Toggle(toggleTeeth, "牙 齿", new GUILayoutOption[] {GUILayout.Width(64), GUILayout.Height(64)});
        GUILayout.Space(20);
        toggleWrinkle = GUILayout.Toggle(toggleWrinkle, "皱纹", new GUILayoutOption[] {GUILayout.Width(64), GUILayout.Height(64)});
        GUILayout.Space(20);
        toggleMuscle = GUILayout.Toggle(toggleMuscle, "肌肉", new GUILayoutOption[] {GUILayout.Width(64), GUILayout.Height(64)});
        GUILayout.Space(20);
        toggleTattoo = GUILayout.Toggle(toggleTattoo, "纹身", new GUILayoutOption[] {GUILayout.Width(64), GUILayout.Height(64)});
        GUILayout.EndHorizontal();
        // Written back on every GUI pass, so while this tab is open the toggles override any other
        // change to these PlayerSet flags.
        PlayerSet.hairOn = toggleHair;
        PlayerSet.eyebrowOn = toggleEyebrow;
        PlayerSet.eyeflashOn = toggleEyeflash;
        PlayerSet.pupilOn = togglePupil;
        PlayerSet.teethOn = toggleTeeth;
        PlayerSet.wrinkleOn = toggleWrinkle;
        PlayerSet.muscleOn = toggleMuscle;
        PlayerSet.tattooOn = toggleTattoo;
    }

    /// <summary>
    /// Draws the clothing toggles and writes them to RoleAttire; underwear state then follows
    /// the lower garment, and while one stays worn the user's own underwear toggle decides.
    /// </summary>
    public virtual void DressSetting()
    {
        MyGUISkin.SetGUISkin();
        GUILayout.Space(10);
        GUILayout.BeginHorizontal();
        GUILayout.Space(15);
        /// 显示每件服装的开关
        toggleUpperGarment = GUILayout.Toggle(toggleUpperGarment, "上 装", new GUILayoutOption[] {GUILayout.Width(64), GUILayout.Height(64)});
        GUILayout.Space(20);
        toggleLowerGarment = GUILayout.Toggle(toggleLowerGarment, "下 装", new GUILayoutOption[] {GUILayout.Width(64), GUILayout.Height(64)});
        GUILayout.Space(20);
        toggleOnepiece = GUILayout.Toggle(toggleOnepiece, "长 装", new GUILayoutOption[] {GUILayout.Width(64), GUILayout.Height(64)});
        GUILayout.Space(20);
        // Read before the writes below, so it holds the lower-garment state from the previous
        // pass; the underwear toggle is clickable only if it was worn then.
        bool lowerGarmentWorn = RoleAttire.lowerGarmentOn;
        GUI.enabled = MyGUI.enabled && lowerGarmentWorn;
        toggleUnderclothes = GUILayout.Toggle(toggleUnderclothes, "内 衣", new GUILayoutOption[] {GUILayout.Width(64), GUILayout.Height(64)});
        GUI.enabled = MyGUI.enabled;
        GUILayout.Space(20);
        toggleBag = GUILayout.Toggle(toggleBag, "皮 包", new GUILayoutOption[] {GUILayout.Width(64), GUILayout.Height(64)});
        GUILayout.Space(20);
        toggleEyeglass = GUILayout.Toggle(toggleEyeglass, "眼 镜", new GUILayoutOption[] {GUILayout.Width(64), GUILayout.Height(64)});
        GUILayout.Space(20);
        toggleHat = GUILayout.Toggle(toggleHat, "帽 子", new GUILayoutOption[] {GUILayout.Width(64), GUILayout.Height(64)});
        GUILayout.Space(20);
        toggleShoes = GUILayout.Toggle(toggleShoes, "鞋 子", new GUILayoutOption[] {GUILayout.Width(64), GUILayout.Height(64)});
        GUILayout.EndHorizontal();
        RoleAttire.lowerGarmentOn = toggleLowerGarment;
        RoleAttire.onePieceOn = toggleOnepiece;
        RoleAttire.underclothesOn = toggleUnderclothes;
        RoleAttire.upperGarmentOn = toggleUpperGarment;
        RoleAttire.bagOn = toggleBag;
        RoleAttire.eyeglassOn = toggleEyeglass;
        RoleAttire.hatOn = toggleHat;
        RoleAttire.shoesOn = toggleShoes;
        // With underwear locked, taking off the lower garment forces underwear on; putting one on
        // forces it off, and while one stays worn the toggle is kept.
        if ((!toggleLowerGarment && RoleAttire.underclothesLock))
        {
            toggleUnderclothes = true;
            RoleAttire.underclothesOn = true;
        }
        else if (!lowerGarmentWorn)
        {
            toggleUnderclothes = false;
            RoleAttire.underclothesOn = false;
        }
        // Checked last, so with the lock set a worn one-piece forces underwear off even when the
        // lower garment is off and the first rule turned it on.
        if ((toggleOnepiece && RoleAttire.underclothesLock))
        {
            toggleUnderclothes = false;
            RoleAttire.underclothesOn = false;
        }
    }

    /// <summary>
    /// Starts loading the named file from persistentDataPath as the new background texture.
    /// </summary>
    public virtual void Message(String fileName)
    {
        StartCoroutine(LoadTexture(fileName));
    }

    public virtual IEnumerator LoadTexture(String name)
    {
        String path = ("file://" + Application.persistentDataPath + "/" + name);
        var www = new WWW(path);
        yield return www;
        // A failed or missing load gives an error, and its texture is only a placeholder, so the
        // current background is left unchanged; the one replaced is released.
        if (www.error == null)
        {
            if ((bool)customTexture)
            {
                UnityEngine.Object.Destroy(customTexture);
            }
            customTexture = www.texture;
            background.renderer.material.mainTexture = customTexture;
        }
        www.Dispose();
    }

    public virtual void BackgroundSetting()
    {
        // Loads all thirteen icons and materials on each call, that is on each GUI pass while the
        // background tab is open.
        Texture[] icons = default(Texture[]);
        UnityScript.Lang.Array iconLoad = default(UnityScript.Lang.Array);
        iconLoad = new UnityScript.Lang.Array();
        iconLoad.Add(Resources.Load("ReplaceIcons/background/default/gallery"));
        iconLoad.Add(Resources.Load("ReplaceIcons/background/default/photograph"));
        iconLoad.Add(Resources.Load("ReplaceIcons/background/default/cameraBg"));
        iconLoad.Add(Resources.Load("ReplaceIcons/background/default/cameraBg01"));
        iconLoad.Add(Resources.Load("ReplaceIcons/background/default/cameraBg02"));
        iconLoad.Add(Resources.Load("ReplaceIcons/background/default/cameraBg03"));
        iconLoad.Add(Resources.Load("ReplaceIcons/background/other/cameraBg_brandStore"));
        iconLoad.Add(Resources.Load("ReplaceIcons/background/other/cameraBg_businessCenter"));
        iconLoad.Add(Resources.Load("ReplaceIcons/background/other/cameraBg_car"));
        iconLoad.Add(Resources.Load("ReplaceIcons/background/other/cameraBg_chinesePainting"));
        iconLoad.Add(Resources.Load("ReplaceIcons/background/other/cameraBg_oilPainting"));
        iconLoad.Add(Resources.Load("ReplaceIcons/background/other/cameraBg_scenery"));
        iconLoad.Add(Resources.Load("ReplaceIcons/background/other/cameraBg_cyans"));
        icons = ((Texture[])iconLoad.ToBuiltin(typeof(Texture2D)));
        Material mat1 = (Material)Resources.Load("Materials/background/default/cameraBg");
        Material mat2 = (Material)Resources.Load("Materials/background/default/cameraBg");
        Material mat3 = (Material)Resources.Load("Materials/background/default/cameraBg");
        Material mat4 = (Material)Resources.Load("Materials/background/default/cameraBg01");
        Material mat5 = (Material)Resources.Load("Materials/background/default/cameraBg02");
        Material mat6 = (Material)Resources.Load("Materials/background/default/cameraBg03");
        Material mat7 = (Material)Resources.Load("Materials/background/other/cameraBg_brandStore");
        Material mat8 = (Material)Resources.Load("Materials/background/other/cameraBg_businessCenter");
        Material mat9 = (Material)Resources.Load("Materials/background/other/cameraBg_car");
        Material mat10 = (Material)Resources.Load("Materials/background/other/cameraBg_chinesePainting");
        Material mat11 = (Material)Resources.Load("Materials/background/other/cameraBg_oilPainting");
        Material mat12 = (Material)Resources.Load("Materials/background/other/cameraBg_scenery");
        Material mat13 = (Material)Resources.Load("Materials/background/other/cameraBg_cyans");
        // Index i in mats goes with icon i: buttons 2 to 12 assign mats[2] to mats[12], while
        // buttons 0 and 1 call the Android activity instead.
        Material[] mats = {mat1, mat2, mat3, mat4, mat5, mat6, mat7, mat8, mat9, mat10, mat11, mat12, mat13};
        // Feeds the scroll limit in Update and the content width in OnGUI.
        scrollButtonNum = icons.Length;
        // Square button size; matches the per-button width used for the content width.
        var wh = (scrollAreaHeight - 15);
        GUILayout.BeginHorizontal();
        if ((GUILayout.Button(icons[0], new GUILayoutOption[] {GUILayout.Width(wh), GUILayout.Height(wh)})))
        {
            // Asks the current Android activity, through its TakePhoto method, to open the
            // gallery; the next button does the same with openCamera.
            jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("TakePhoto", "openGallery");
        }
        if ((GUILayout.Button(icons[1], new GUILayoutOption[] {GUILayout.Width(wh), GUILayout.Height(wh)})))
        {
            jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("TakePhoto", "openCamera");
        }
        if ((GUILayout.Button(icons[2], new GUILayoutOption[] {GUILayout.Width(wh), GUILayout.Height(wh)})))
        {
            background.renderer.material = mats[2];
        }
        if ((GUILayout.Button(icons[3], new GUILayoutOption[] {GUILayout.Width(wh), GUILayout.Height(wh)})))
        {
            background.renderer.material = mats[3];
        }
        if ((GUILayout.Button(icons[4], new GUILayoutOption[] {GUILayout.Width(wh), GUILayout.Height(wh)})))
        {
            background.renderer.material = mats[4];
        }
        if ((GUILayout.Button(icons[5], new GUILayoutOption[] {GUILayout.Width(wh), GUILayout.Height(wh)})))
        {
            background.renderer.material = mats[5];
        }
        if ((GUILayout.Button(icons[6], new GUILayoutOption[] {GUILayout.Width(wh), GUILayout.Height(wh)})))
        {
            background.renderer.material = mats[6];
        }
        if ((GUILayout.Button(icons[7], new GUILayoutOption[] {GUILayout.Width(wh), GUILayout.Height(wh)})))
        {
            background.renderer.material = mats[7];
        }
        if ((GUILayout.Button(icons[8], new GUILayoutOption[] {GUILayout.Width(wh), GUILayout.Height(wh)})))
        {
            background.renderer.material = mats[8];
        }
        if ((GUILayout.Button(icons[9], new GUILayoutOption[] {GUILayout.Width(wh), GUILayout.Height(wh)})))
        {
            background.renderer.material = mats[9];
        }
        if ((GUILayout.Button(icons[10], new GUILayoutOption[] {GUILayout.Width(wh), GUILayout.Height(wh)})))
        {
            background.renderer.material = mats[10];
        }
        if ((GUILayout.Button(icons[11], new GUILayoutOption[] {GUILayout.Width(wh), GUILayout.Height(wh)})))
        {
            background.renderer.material = mats[11];
        }
        if ((GUILayout.Button(icons[12], new GUILayoutOption[] {GUILayout.Width(wh), GUILayout.Height(wh)})))
        {
            background.renderer.material = mats[12];
        }
        GUILayout.EndHorizontal();
        // Updated each pass, so MyColor always sees the material currently on the background.
        MyColor.backgroundMaterial = background.renderer.material;
    }

    public virtual void EnvironmentColorSetting()
    {
        environmentColorTextureLoad = new UnityScript.Lang.Array();
        environmentColorTextureLoad.Add(Resources.Load("ReplaceIcons/environment/color01"));
        environmentColorTextureLoad.Add(Resources.Load("ReplaceIcons/environment/color02"));
        environmentColorTextureLoad.Add(Resources.Load("ReplaceIcons/environment/color03"));
        environmentColorTextureLoad.Add(Resources.Load("ReplaceIcons/environment/color04"));
        environmentColorTextureLoad.Add(Resources.Load("ReplaceIcons/environment/color05"));
        // Five icons, shown in one row since the grid's column count equals their number.
        environmentColorTextures = ((Texture[])environmentColorTextureLoad.ToBuiltin(typeof(Texture2D)));
        environmentColorInt = GUILayout.SelectionGrid(environmentColorInt, environmentColorTextures, environmentColorTextures.Length);
        // Colors are index-aligned with the icons: 0 is white, the others pale tints.
        Color[] colors = {new Color(1.0f, 1.0f, 1.0f, 1.0f), new Color(0.859f, 0.929f, 1.0f, 1.0f), new Color(0.784f, 0.961f, 0.941f, 1.0f), new Color(0.941f, 0.98f, 0.863f, 1.0f), new Color(0.875f, 0.902f, 0.875f, 1.0f)};
        int i = 0;
        // Only the entry matching the selection changes the lights: the Light on viewCamera and
        // the one on Skylight both take colors[selection].
        while ((i < environmentColorTextures.Length))
        {
            GameObject viewObj = GameObject.Find("viewCamera");
            GameObject skyLight = GameObject.Find("Skylight");
            if ((environmentColorInt == i))
            {
                viewObj.GetComponent<Light>().color = colors[i];
                skyLight.light.color = colors[i];
            }
            i++;
        }
    }

    public virtual void Main()
    {
    }

    public Setting()
    {
    }
}
