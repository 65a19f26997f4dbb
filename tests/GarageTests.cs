using System.Linq;
using ArabicSupport;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class GarageTests : EngineTest
{
    /// <summary>
    /// Traced with FrameTime 0.02: Run(0.1) ends at 0.1 s with no car yet, and Run(0.15) ends at
    /// about 0.26 s with saved car 1 spawned. After nextcar the old car is still the one found 0.4
    /// s later and is gone 0.3 s after that, and Next stays disabled until then.
    /// </summary>
    [Fact]
    public void StartSpawnsTheSavedCarAndNextBackSwapAndWrap()
    {
        // deletepre is set before any frame runs, because Awake and Start are only sent inside
        // Player.Frame. False keeps the MyCarSelected value written on the next line.
        GarageScene g = GarageScene.Load();
        g.cars.deletepre = false;
        PlayerPrefs.SetInt("MyCarSelected", 1);
        Player.Run(0.1f);
        Assert.Null(Car());
        Player.Run(0.15f);
        GameObject first = Car();
        Assert.Equal("F_0_86-chevy-dually_29(Clone)", first.name);

        g.cars.nextcar();
        Assert.False(g.cars.NextB.interactable);
        Player.Run(0.4f);
        Assert.Same(first, Car());
        Player.Run(0.3f);
        Assert.True(first == null);
        Assert.Equal("F_0_2011-ford-expedition(Clone)", Car().name);
        Assert.Equal(2, PlayerPrefs.GetInt("MyCarSelected"));
        Assert.True(g.cars.NextB.interactable);
        g.cars.backcar();
        Player.Run(0.8f);
        Assert.Equal("F_0_86-chevy-dually_29(Clone)", Car().name);
        Assert.Equal(1, PlayerPrefs.GetInt("MyCarSelected"));

        // Next at the last car loads car 0, which takes its paint; back at car 0 loads the last.
        Resources.Put("Prefabs/new_cars/F_0_gTR 2015", Resources.Load(GarageScene.CarPaths[2]));
        // Setting i to 57 jumps to that index without stepping through the list. The back step
        // further down saves 57 again.
        g.cars.i = 57;
        g.cars.nextcar();
        Player.Run(0.8f);
        Assert.Equal("F_0_02duramaxpack_16(Clone)", Car().name);
        g.cars.color_Red();
        // Assert.Same checks that the Red texture object itself was put on material 0.
        Assert.Same(g.cars.Red, g.cars.carsColor[0].mainTexture);
        g.cars.backcar();
        Player.Run(0.8f);
        Assert.Equal(57, PlayerPrefs.GetInt("MyCarSelected"));
        Assert.Equal("F_0_2011-ford-expedition(Clone)", Car().name);
    }

    /// <summary>
    /// Money trace: a new save is expected to hold 100000. Buying the 30000 car stores 1 under its
    /// prefab name and leaves 100000 - 30000 = 70000, both in PlayerPrefs and on the label. The
    /// next car's purchase fails: GetMoreMoney shows, and the money and that car's key keep their
    /// values, where 0 is what GetInt returns for an unset key.
    /// </summary>
    [Fact]
    public void PriceLocksUntilBoughtAndDearCarAsksForMoney()
    {
        GarageScene g = Garage();
        Assert.Equal("", g.cars.myPriceText.text);
        Assert.False(g.locked.activeSelf);
        Assert.True(g.cars.PlayButton.activeSelf);
        Assert.Equal("100000", g.cars.myMonyTotal.text);

        g.cars.nextcar();
        Player.Run(0.7f);
        Assert.Equal("30000", g.cars.myPriceText.text);
        Assert.True(g.locked.activeSelf);
        Assert.False(g.cars.CoustomizeSETactive.activeSelf);
        g.cars.chickPaymint();
        Assert.Equal(1, PlayerPrefs.GetInt("F_0_86-chevy-dually_29"));
        Assert.Equal(70000, PlayerPrefs.GetInt("money"));
        Assert.Equal("70000", g.cars.myMonyTotal.text);
        Assert.False(g.locked.activeSelf);
        Assert.Equal("", g.cars.myPriceText.text);

        g.cars.nextcar();
        Player.Run(0.7f);
        g.cars.chickPaymint();
        Assert.True(g.cars.GetMoreMoney.activeSelf);
        Assert.Equal(70000, PlayerPrefs.GetInt("money"));
        Assert.Equal(0, PlayerPrefs.GetInt("F_0_2011-ford-expedition"));

        // A bought car shows unlocked even though its price tag stays visible.
        g.cars.backcar();
        Player.Run(0.8f);
        Assert.Equal("", g.cars.myPriceText.text);
        Assert.False(g.locked.activeSelf);
    }

    /// <summary>
    /// Each row starts from a save holding money 5 and IsStart2 1. With deletepre true the save is
    /// wiped first, so the grant sets 100000; with false the kept IsStart2 leaves money at 5. One
    /// Frame is enough, since the first frame sends Awake and Start to every new script.
    /// </summary>
    [Theory]
    [InlineData(true, 100000)]
    [InlineData(false, 5)]
    public void DeletepreWipesTheSaveBeforeTheOneTimeGrant(bool deletepre, int money)
    {
        PlayerPrefs.SetInt("money", 5);
        PlayerPrefs.SetInt("IsStart2", 1);
        GarageScene g = GarageScene.Load();
        g.cars.deletepre = deletepre;
        Player.Frame();
        Assert.Equal(money, PlayerPrefs.GetInt("money"));
        Assert.Equal(money.ToString(), g.cars.myMonyTotal.text);
    }

    /// <summary>
    /// The entered text is expected on the window in the shaped form that ArabicFixer gives for it,
    /// is saved under WindowsString, and is put again, together with the red from
    /// TextColoreChanger(4), on the window of the next car.
    /// </summary>
    [Fact]
    public void TypedWindowTextIsShapedShownSavedAndRestoredAtStart()
    {
        GarageScene g = Garage();
        TextMesh window = GameObject.FindGameObjectWithTag("WindowsString").GetComponent<TextMesh>();
        Assert.Equal("ﻪﻠﻟﺍ ﺔﻳﺎﻋﺭ ﻲﻓ", window.text);
        Assert.Equal(Color.white, window.GetComponent<Renderer>().material.color);
        g.cars.WindowText.text = "امامي";
        g.cars.AddTextToWindows();
        Assert.Equal("ﻲﻣﺎﻣﺍ", window.text);
        Assert.Equal("ﻲﻣﺎﻣﺍ", PlayerPrefs.GetString("WindowsString"));
        g.cars.TextColoreChanger(4);
        Assert.Equal(Color.red, window.GetComponent<Renderer>().material.color);

        g.cars.nextcar();
        Player.Run(0.7f);
        GameObject next = GameObject.FindGameObjectWithTag("WindowsString");
        // NotSame shows that the window belongs to a new car copy, so its text and colour were set
        // again on that copy.
        Assert.NotSame(window.gameObject, next);
        Assert.Equal("ﻲﻣﺎﻣﺍ", next.GetComponent<TextMesh>().text);
        Assert.Equal(Color.red, next.GetComponent<Renderer>().material.color);

        // 0 changes nothing, so a new copy of car 0 keeps its prefab's white, not the red its last copy had.
        g.cars.TextColoreChanger(0);
        g.cars.backcar();
        Player.Run(0.7f);
        Assert.Equal(Color.white, GameObject.FindGameObjectWithTag("WindowsString").GetComponent<Renderer>().material.color);
    }

    /// <summary>
    /// The cases cover letters joined within a word, word order reversed for left-to-right display,
    /// and digits and Latin runs kept in their own reading order inside the reversed line.
    /// </summary>
    [Fact]
    public void ArabicFixer_ShapesJoinsLigaturesAndOrdersForLeftToRight()
    {
        Assert.Equal("ﻪﻠﻟﺍ ﺔﻳﺎﻋﺭ ﻲﻓ", ArabicFixer.Fix("في رعاية الله"));
        Assert.Equal("ﻲﻣﺎﻣﺍ", ArabicFixer.Fix("امامي"));
        Assert.Equal("ﻲﻔﻠﺧ", ArabicFixer.Fix("خلفي"));
        Assert.Equal("ﻲﻋﺎﺑﺭ", ArabicFixer.Fix("رباعي"));
        Assert.Equal("ﻚﻴﺗﺎﻣﻮﺗﻭﺍ ﺮﻴﻗ", ArabicFixer.Fix("قير اوتوماتيك"));
        Assert.Equal("ﻱﺩﺎﻋ ﺮﻴﻗ", ArabicFixer.Fix("قير عادي"));
        Assert.Equal("ﻞﻌﻔﻣ ﺕﻼﺠﻌﻟﺍ ﺮﻴﺠﻔﺗ", ArabicFixer.Fix("تفجير العجلات مفعل"));
        Assert.Equal("ﻞﻄﻌﻣ ﺕﻼﺠﻌﻟﺍ ﺮﻴﺠﻔﺗ", ArabicFixer.Fix("تفجير العجلات معطل"));
        // Each lam followed by an alef becomes one ligature glyph. So the four-letter word gives
        // three glyphs and the two-letter word gives one.
        Assert.Equal("\uFEF9 \uFEE1\uFEFC\uFEB3", ArabicFixer.Fix("\u0633\u0644\u0627\u0645 \u0644\u0625"));
        // Only the Arabic word is shaped. The line's word order is reversed, but "BMW" and "2015"
        // keep their own character order.
        Assert.Equal("BMW 2015 \uFE93\uFEAD\uFE8E\uFEF4\uFEB3", ArabicFixer.Fix("سيارة 2015 BMW"));
        Assert.Equal("GT 86 ﻕﺎﺒﺳ", ArabicFixer.Fix("سباق GT 86"));
        Assert.Equal("٢٠٢٤ ﻕﺎﺒﺳ", ArabicFixer.Fix("سباق ٢٠٢٤"));
        // "3.5" stays one number, with its point, at the left of the reversed line.
        Assert.Equal("3.5 ﺮﻌﺳ", ArabicFixer.Fix("سعر 3.5"));
        // A string without Arabic letters comes back unchanged.
        Assert.Equal("xmx77x", ArabicFixer.Fix("xmx77x"));
    }

    /// <summary>
    /// Calls the handler directly with the given position, as a press at that point would, without
    /// any event system.
    /// </summary>
    static void Touch(IPointerDownHandler handler, float x, float y)
    {
        handler.OnPointerDown(new PointerEventData { position = new Vector2(x, y) });
    }

    /// <summary>
    /// A slider touch at y 0 is expected to paint pure red and save RedC 1, the specular slider
    /// value 5 and IsCoustom 1. A box drag to (0, -100) then gives grey 0.5 and saves GreenC 0.5.
    /// </summary>
    [Fact]
    public void PickerPaintsTheCarBodyOrSpecularWhileOn()
    {
        GarageScene g = Garage();
        Material body = Car().GetComponent<ColorPickerTester>().CarMat;
        // The texture is put on the body first so that the Null check below shows that painting a
        // colour removes it.
        body.mainTexture = new Texture2D(1, 1);
        g.cars.EnableCoustomColor();
        g.picker.sliderSoicular.value = 5;
        var slider = g.picker.hsvSlider.GetComponent<HsvSliderPicker>();
        var box = g.picker.hsvImage.GetComponent<HsvBoxSelector>();
        Touch(slider, 10, 0);
        Assert.Equal(Color.red, body.color);
        Assert.Null(body.mainTexture);
        Assert.Equal(5, body.GetFloat("_Shininess"));
        Assert.Equal(1f, PlayerPrefs.GetFloat("RedC"));
        Assert.Equal(5, PlayerPrefs.GetFloat("Reflction"));
        Assert.Equal(1, PlayerPrefs.GetInt("IsCoustom"));

        box.OnDrag(new PointerEventData { position = new Vector2(0, -100) });
        Assert.Equal(new Color(0.5f, 0.5f, 0.5f), body.color);
        Assert.Equal(0.5f, PlayerPrefs.GetFloat("GreenC"));

        // With ColorORSpecular at 1 the same kind of box touch changes _SpecColor and its save
        // SRedC, while the body keeps the grey set before.
        g.picker.ColorORSpecular = 1;
        Touch(box, 200, 0);
        Assert.Equal(new Color(0.5f, 0.5f, 0.5f), body.color);
        Assert.Equal(0.9999f, body.GetColor("_SpecColor").r, 4);
        Assert.Equal(0.9999f, PlayerPrefs.GetFloat("SRedC"), 4);

        // With IsColorePacer off, IsCoustom cleared and one frame run, the later slider touch is
        // expected to change neither _SpecColor nor IsCoustom.
        g.picker.IsColorePacer = 0;
        PlayerPrefs.SetInt("IsCoustom", 0);
        Player.Frame();
        Touch(slider, 10, -100);
        Assert.Equal(0.9999f, body.GetColor("_SpecColor").r, 4);
        Assert.Equal(0, PlayerPrefs.GetInt("IsCoustom"));
    }

    /// <summary>
    /// The expected colours fit a hue of -y/200 of a full turn. -200/3 gives one third (green),
    /// -400/3 two thirds (blue) and -100 one half (cyan). 50 and -300 lie outside that span and
    /// both give red.
    /// </summary>
    [Fact]
    public void HSVPicker_HueSectorsAndClampingAtTheEdges()
    {
        GarageScene g = Garage();
        var slider = g.picker.hsvSlider.GetComponent<HsvSliderPicker>();
        var box = g.picker.hsvImage.GetComponent<HsvBoxSelector>();
        void Hue(float y, float r, float gr, float b)
        {
            Touch(slider, 10, y);
            Color c = g.picker.hsvImage.color;
            Assert.Equal(new[] { r, gr, b }, new[] { c.r, c.g, c.b }, (p, q) => System.Math.Abs(p - q) < 1e-3);
        }
        Hue(-200 / 3f, 0, 1, 0);
        Hue(-400 / 3f, 0, 0, 1);
        Hue(-100, 0, 1, 1);
        Hue(50, 1, 0, 0);
        Hue(-300, 1, 0, 0);

        g.cars.EnableCoustomColor();
        Material body = Car().GetComponent<ColorPickerTester>().CarMat;
        // Box touches far outside on both sides are expected to clamp: (-50, -400) gives black,
        // and (400, 80) gives red within 4 digits of 0.9999 with green within 0.001 of 0.
        Touch(box, -50, -400);
        Assert.Equal(new Color(0, 0, 0), body.color);
        Touch(box, 400, 80);
        Assert.Equal(0.9999f, body.color.r, 4);
        Assert.Equal(0f, body.color.g, 3);
    }

    /// <summary>
    /// After the swap, the green preset puts its texture on carsColor[1], which is this car's own
    /// material, and leaves carsColor[0] bare. Each preset saves a fixed code: body green 4, yellow
    /// rims 6, silver rims 1 and pink smoke 6. Choosing a body preset sets IsCoustom back to 0.
    /// </summary>
    [Fact]
    public void BodyRimAndSmokePresetsPaintAndSave()
    {
        GarageScene g = Garage();
        g.cars.nextcar();
        Player.Run(0.7f);
        PlayerPrefs.SetInt("IsCoustom", 1);
        g.cars.color_Green();
        Assert.Equal("Green", g.cars.carsColor[1].mainTexture.name);
        Assert.Same(g.cars.carsColor[1], Car().GetComponent<ColorPickerTester>().CarMat);
        Assert.Null(g.cars.carsColor[0].mainTexture);
        Assert.Equal(4, PlayerPrefs.GetInt("carColorSave"));
        Assert.Equal(0, PlayerPrefs.GetInt("IsCoustom"));

        g.cars.Rim_Yalow();
        Assert.Equal("Yellow", g.cars.Rim_Color.mainTexture.name);
        Assert.Equal(6, PlayerPrefs.GetInt("carRimSave"));
        // ApplaySettings is built alone, with its own material and the garage's Silver texture, to
        // check that Rim_Silver paints and saves the same way outside the garage.
        var race = new GameObject("Car settings").AddComponent<ApplaySettings>();
        race.Rim_Color = new Material();
        race.Silver = g.cars.Silver;
        race.Rim_Silver();
        Assert.Same(g.cars.Silver, race.Rim_Color.mainTexture);
        Assert.Equal(1, PlayerPrefs.GetInt("carRimSave"));

        g.cars.Wheel_pink();
        Assert.Equal(new Color(0.36862746f, 0.25490198f, 0.36862746f, 0), g.cars.Wheels_Color.color);
        Assert.Equal(0.25490198f, PlayerPrefs.GetFloat("green"));
        Assert.Equal(0.36862746f, PlayerPrefs.GetFloat("Blue"));
        Assert.Equal(6, PlayerPrefs.GetInt("Smoke"));
    }

    /// <summary>
    /// With no scene loaded, the first frame's Start is expected to apply tint 2 to both materials
    /// and save 2. Tint 4 gives the red pair, and 7 leaves both the colours and the saved 4
    /// unchanged.
    /// </summary>
    [Fact]
    public void WindowTintStartsAtTwoAndSavesOnlyKnownTints()
    {
        var tint = new GameObject("Windows").AddComponent<carWindowsColores>();
        tint.windows1 = new Material();
        tint.windows2 = new Material();
        Player.Frame();
        Assert.Equal(new Color(0.2f, 0.2f, 0.2f, 0.7f), tint.windows1.GetColor("_DiffuseColor"));
        Assert.Equal(new Color(0.4f, 0.4f, 0.4f, 0), tint.windows2.color);
        Assert.Equal(2, PlayerPrefs.GetInt("WindowColor"));
        tint.changeWindoWColore(4);
        Assert.Equal(new Color(0.5f, 0, 0, 0.9f), tint.windows1.GetColor("_DiffuseColor"));
        Assert.Equal(new Color(0.2f, 0, 0, 0), tint.windows2.color);
        tint.changeWindoWColore(7);
        Assert.Equal(4, PlayerPrefs.GetInt("WindowColor"));
        Assert.Equal(new Color(0.2f, 0, 0, 0), tint.windows2.color);
    }

    /// <summary>
    /// The first toggle plays the clip at speed 1. The second sets speed -1 and time to the clip's
    /// length, so the clip runs backward from its end.
    /// </summary>
    static void AssertToggles(GameObject panel, string clip, System.Action toggle)
    {
        toggle();
        Assert.True(panel.animation.IsPlaying(clip));
        Assert.Equal(1, panel.animation[clip].speed);
        toggle();
        Assert.Equal(-1, panel.animation[clip].speed);
        Assert.Equal(panel.animation[clip].length, panel.animation[clip].time);
    }

    [Fact]
    public void PanelsPlayForwardThenBackwardFromTheirEnd()
    {
        GarageScene g = Garage();
        Animation_Garage a = g.garage;
        AssertToggles(a.Sussbintions, "Subsbintions", a.Sussbintions_wheels);
        AssertToggles(GameObject.Find("Wheel_Personalize"), "Wheel_Personalize", a.Wheel_Personalizea);
        AssertToggles(a.Packer, "PackerAnim", () => a.PackerAnimations(1));
        // NEXT_BACK(1) toggles BackArow on panel 4 and also leaves NextArow on panel 5 at speed
        // -1.
        AssertToggles(a.Wheel_Personal[4], "BackArow", () => a.NEXT_BACK(1));
        Assert.Equal(-1, a.Wheel_Personal[5].animation["NextArow"].speed);

        // After the checker call, WheelScall is expected to be hidden within 1.1 s of game time.
        a.Scall_wheels();
        Assert.True(a.WheelScall.activeSelf);
        a.WheelScallCHecker_Checker();
        Player.Run(1.1f);
        Assert.False(a.WheelScall.activeSelf);

        // After two Wheel_Drift calls, WheelDrift still shows at 0.9 s and is hidden by 1.1 s.
        a.Wheel_Drift();
        a.Wheel_Drift();
        Player.Run(0.9f);
        Assert.True(a.WheelDrift.activeSelf);
        Player.Run(0.2f);
        Assert.False(a.WheelDrift.activeSelf);

        // Personalize_0A flips the decal's DragDrop.xx to 1 and back to 0, and its second call
        // plays Personalize_0 backward.
        GameObject decal = GameObject.FindGameObjectWithTag("projector");
        a.Personalize_0A();
        Assert.Equal(1, decal.GetComponent<DragDrop>().xx);
        a.Personalize_0A();
        Assert.Equal(0, decal.GetComponent<DragDrop>().xx);
        Assert.Equal(-1, GameObject.Find("Personalize_0").animation["Personalize_0"].speed);

        // Wheel_PersonaClose clears test at once and hides panel 2 within 1.1 s, while TESTyaHoob
        // hides panel 1 at once.
        a.Wheel_Persona(2);
        Assert.True(a.Wheel_Personal[2].activeSelf);
        Assert.Equal(1, a.test);
        a.Wheel_PersonaClose(2);
        Assert.Equal(0, a.test);
        Player.Run(1.1f);
        Assert.False(a.Wheel_Personal[2].activeSelf);
        a.Wheel_Persona(1);
        a.TESTyaHoob();
        Assert.False(a.Wheel_Personal[1].activeSelf);
    }

    /// <summary>
    /// CameraMovmints turns the orbit camera off and plays CameraColor, and a second call while the
    /// orbit camera is off leaves it off.
    /// </summary>
    [Fact]
    public void CameraMovesHandTheOrbitCameraOffAndBack()
    {
        GarageScene g = Garage();
        Animation_Garage a = g.garage;
        var orbit = a.CameraTans.GetComponent<UltimateOrbitCamera>();
        a.CameraMovmints(1);
        Assert.False(orbit.enabled);
        Assert.True(g.camera.animation.IsPlaying("CameraColor"));
        g.camera.transform.position = new Vector3(3, 3, 3);
        a.CameraMovmints(1);
        Assert.False(orbit.enabled);
        // After CameraWheelPers, CameraCheckAnim is expected to turn the orbit camera on again,
        // run both clips backward and put the camera back from (3, 3, 3) to (0, 0.461, 0.26).
        a.CameraWheelPers(1);
        a.CameraCheckAnim();
        Assert.True(orbit.enabled);
        Assert.Equal(-1, g.camera.animation["CameraSubs"].speed);
        Assert.Equal(-1, g.camera.animation["CameraColor"].speed);
        Assert.Equal(new Vector3(0, 0.461f, 0.26f), g.camera.transform.position);

        // Protchase works as a toggle: the first call shows the purchase panel, hides MinuToHide
        // and stops the orbit camera, and the second call undoes all three.
        a.Protchase();
        Assert.True(a.InAppProtchase.activeSelf);
        Assert.False(a.MinuToHide.activeSelf);
        Assert.False(orbit.enabled);
        a.Protchase();
        Assert.False(a.InAppProtchase.activeSelf);
        Assert.True(orbit.enabled);
        a.GetMoremoney.SetActive(true);
        a.CancelProchase();
        Assert.False(a.GetMoremoney.activeSelf);
    }

    /// <summary>
    /// LoadingScens appears only on the last call. The earlier calls are blocked first with the
    /// arrows not out, then with panel 0 open, then with the Personalize_0 panel open, until the
    /// second Personalize_0A closes it.
    /// </summary>
    [Fact]
    public void BackToMainLoadsOnlyWithArrowsOutAndNoPanelOpen()
    {
        Animation_Garage a = Garage().garage;
        a.BackToMain();
        Assert.False(a.LoadingScens.activeSelf);
        a.NEXT_BACK(0);
        a.Wheel_Persona(0);
        a.BackToMain();
        Assert.False(a.LoadingScens.activeSelf);
        a.Wheel_PersonaTest(0);
        a.Personalize_0A();
        a.BackToMain();
        Assert.False(a.LoadingScens.activeSelf);
        a.Personalize_0A();
        a.BackToMain();
        Assert.True(a.LoadingScens.activeSelf);
    }

    /// <summary>
    /// Colour 7 and texture 9 change nothing, so red at alpha 0.24, the 1shanab texture and the
    /// saves 4 and 3 remain.
    /// </summary>
    [Fact]
    public void DecalColourAndTextureSavedAndRestoredNextScene()
    {
        GarageScene g = Garage();
        g.garage.changeDecalColres(4);
        g.garage.changeDecalTexture(3);
        g.garage.changeDecalColres(7);
        g.garage.changeDecalTexture(9);
        Assert.Equal(new Color(1, 0, 0, 0.24f), g.garage.DecalProjector.color);
        Assert.Equal("1shanab", g.garage.DecalProjector.mainTexture.name);
        Assert.Equal(4, PlayerPrefs.GetInt("changeDecalColres"));
        Assert.Equal(3, PlayerPrefs.GetInt("changeDecalTexture"));

        // In the new map, LoadSavedDecal restores the saved colour and texture onto a bare
        // projector in its first frame. Because destroys are carried out only at the end of a
        // frame, the component is checked as gone after the following frame.
        Application.LoadLevel("TestMap");
        var decal = new GameObject("Decal").AddComponent<Projector>();
        decal.material = new Material();
        LoadSavedDecal saved = decal.gameObject.AddComponent<LoadSavedDecal>();
        Player.Frame();
        Assert.Equal(new Color(1, 0, 0, 0.24f), decal.material.color);
        Assert.Equal("1shanab", decal.material.mainTexture.name);
        saved.changeDecalTexture(8);
        Assert.Equal("meranda1", decal.material.mainTexture.name);
        Player.Frame();
        Assert.Null(decal.GetComponent<LoadSavedDecal>());
    }

    /// <summary>
    /// Press marks the button held and sets the down frame to the next frame, so the following
    /// Frame sees a fresh press. With a target, Press also sends OnMouseDown at once.
    /// </summary>
    [Fact]
    public void DecalRestoredThenDraggedInTheGarageLeftWhereReleasedOrSnappedBack()
    {
        PlayerPrefs.SetFloat("deacalPosy", 0.8f);
        GarageScene g = Garage(true);
        Transform decal = GameObject.FindGameObjectWithTag("projector").transform;
        // Right after Garage the decal still sits at the origin, and the saved y 0.8 shows only
        // after another second of game time.
        Assert.Equal(new Vector3(0, 0, 0), decal.localPosition);
        Player.Run(1f);
        Assert.Equal(new Vector3(1.543001f, 0.8f, 0.5999997f), decal.localPosition);

        // With xx still 0 this press does not move the decal.
        Player.Press(decal.gameObject);
        Assert.Equal(0.8f, decal.localPosition.y);
        // With xx at 1, the mouse at (0.1, 0.3) is added to the decal: y gives 0.8 + 0.3 = 1.1,
        // and the saved x gives 1.543001 + 0.1 = 1.643001.
        decal.GetComponent<DragDrop>().xx = 1;
        Player.Press(decal.gameObject);
        Input.mousePosition = new Vector3(0.1f, 0.3f, 0);
        Player.Frame();
        Assert.Equal(1.1f, decal.localPosition.y, 4);
        Assert.Equal(1.1f, PlayerPrefs.GetFloat("deacalPosy"), 4);
        Assert.Equal(1.643001f, PlayerPrefs.GetFloat("deacalPosx"), 4);
        // Once the button is released, moving the mouse over two frames leaves the decal and its
        // save at 1.1.
        Player.Release();
        Input.mousePosition = new Vector3(0, 0.6f, 0);
        Player.Frame();
        Player.Frame();
        Assert.Equal(1.1f, decal.localPosition.y, 4);
        Assert.Equal(1.1f, PlayerPrefs.GetFloat("deacalPosy"), 4);

        // A drag to y 0.9 is expected to end at (1.362619, 0.6, 0) and to save that place.
        Player.Press(decal.gameObject);
        Input.mousePosition = new Vector3(0, 0.9f, 0);
        Player.Frame();
        Player.Frame();
        Assert.Equal(new Vector3(1.362619f, 0.6f, 0), decal.localPosition);
        Assert.Equal(0.6f, PlayerPrefs.GetFloat("deacalPosy"), 4);
        Assert.Equal(1.362619f, PlayerPrefs.GetFloat("deacalPosx"), 4);
    }

    /// <summary>
    /// Front width 1.3 goes only to the x scale of both front wheels, and the rear wheels stay at 1
    /// until WheelRearScall_change. Suspension is set per axle.
    /// </summary>
    [Fact]
    public void WheelWidthGripSuspensionAndMirroredCamber()
    {
        GarageScene g = Garage();
        Animation_Garage a = g.garage;
        GameObject Wheel(string tag) { return GameObject.FindGameObjectWithTag(tag); }
        a.WheelFrontScall_change(1.3f);
        Assert.Equal(1.3f, Wheel("FL").transform.localScale.x);
        Assert.Equal(1.3f, Wheel("FR").transform.localScale.x);
        Assert.Equal(1f, Wheel("RL").transform.localScale.x);
        a.WheelRearScall_change(1.2f);
        a.WheelFrontDrift_change(0.7f);
        a.WheelRearDrift_change(0.6f);
        Assert.Equal(new[] { 1.3f, 1.2f, 0.7f, 0.6f }, new[] { "Frontwheelscall", "Rearwheelscall", "frontSidewaysGrip", "rearSidewaysGrip" }.Select(k => PlayerPrefs.GetFloat(k)));
        a.Sussbintions_front(0.3f);
        a.Sussbintions_Rear(0.1f);
        Assert.Equal(new[] { 0.3f, 0.3f, 0.1f, 0.1f }, new[] { "FL", "FR", "RL", "RR" }.Select(t => Wheel(t).GetComponent<WheelCollider>().suspensionDistance));
        Assert.Equal(0.1f, PlayerPrefs.GetFloat("Rearsuss"));
        // Despite its name, wheelsHafarta_front(3) turns all four wheels about z, the left ones by
        // -3 and the right ones by +3, and saves 3.
        a.wheelsHafarta_front(3);
        Assert.Equal(Quaternion.Euler(0, 0, -3), Wheel("FL").transform.localRotation);
        Assert.Equal(Quaternion.Euler(0, 0, 3), Wheel("FR").transform.localRotation);
        Assert.Equal(Quaternion.Euler(0, 0, -3), Wheel("RL").transform.localRotation);
        Assert.Equal(Quaternion.Euler(0, 0, 3), Wheel("RR").transform.localRotation);
        Assert.Equal(3, PlayerPrefs.GetFloat("wheelsHafartal"));
    }

    /// <summary>
    /// The saved values show at start: power 76, and the drive, tyre-pop and gear labels in the
    /// shaped forms that ArabicFixer gives. FR keeps suspension 0.5 while RR takes 0.2 from
    /// Rearsuss, and frontSidewaysGrip reads 0.85.
    /// </summary>
    [Fact]
    public void PowerLabelsFromTheSaveSlidersRestoredAndPresets()
    {
        PlayerPrefs.SetInt("MotorPwoer", 76);
        PlayerPrefs.SetInt("MotorWheels", 0);
        PlayerPrefs.SetInt("tirepop", 1);
        PlayerPrefs.SetInt("gearBox", 1);
        PlayerPrefs.SetFloat("Rearsuss", 0.2f);
        CarPowerCoustomize p = Garage(true).power;
        WheelCollider Wheel(string tag) { return GameObject.FindGameObjectWithTag(tag).GetComponent<WheelCollider>(); }
        Assert.Equal("76", p.MotorPowerText.text);
        Assert.Equal("ﻲﻣﺎﻣﺍ", p.Wheels4X4Text.text);
        Assert.Equal("ﻞﻄﻌﻣ ﺕﻼﺠﻌﻟﺍ ﺮﻴﺠﻔﺗ", p.WheelsPOPstate.text);
        Assert.Equal("ﻱﺩﺎﻋ ﺮﻴﻗ", p.GearTypeText.text);
        Assert.Equal(0.5f, Wheel("FR").suspensionDistance);
        Assert.Equal(0.2f, Wheel("RR").suspensionDistance);
        Assert.Equal(0.85f, PlayerPrefs.GetFloat("frontSidewaysGrip"));

        // PowerUps(0) leaves 76 and PowerUps(1) lowers it by one, to 75.
        p.PowerUps(0);
        Assert.Equal(76, PlayerPrefs.GetInt("MotorPwoer"));
        p.PowerUps(1);
        Assert.Equal("75", p.MotorPowerText.text);
        Assert.Equal(75, PlayerPrefs.GetInt("MotorPwoer"));
        // Wheels4X4(1) keeps the label, while Wheels4X4(0) changes it and saves MotorWheels 1.
        // WheelsPoP and CarGear each flip their saved 1 to 0.
        p.Wheels4X4(1);
        Assert.Equal("ﻲﻣﺎﻣﺍ", p.Wheels4X4Text.text);
        p.Wheels4X4(0);
        Assert.Equal("ﻲﻔﻠﺧ", p.Wheels4X4Text.text);
        Assert.Equal(1, PlayerPrefs.GetInt("MotorWheels"));
        p.WheelsPoP();
        Assert.Equal("ﻞﻌﻔﻣ ﺕﻼﺠﻌﻟﺍ ﺮﻴﺠﻔﺗ", p.WheelsPOPstate.text);
        Assert.Equal(0, PlayerPrefs.GetInt("tirepop"));
        p.CarGear();
        Assert.Equal("ﻚﻴﺗﺎﻣﻮﺗﻭﺍ ﺮﻴﻗ", p.GearTypeText.text);
        Assert.Equal(0, PlayerPrefs.GetInt("gearBox"));

        // Speed mode gives power 15, suspension 0.4 and front grip 0.3. Normal mode gives 0.5 and
        // 0.85, and SuperSpeed gives 18, which a later PowerUps(1) lowers to 17.
        p.Speed_Mode();
        Assert.Equal("15", p.MotorPowerText.text);
        Assert.Equal(0.4f, Wheel("FL").suspensionDistance);
        Assert.Equal(0.4f, Wheel("RL").suspensionDistance);
        Assert.Equal(0.3f, PlayerPrefs.GetFloat("frontSidewaysGrip"));
        p.Normal_Mode();
        Assert.Equal(0.5f, Wheel("RL").suspensionDistance);
        Assert.Equal(0.85f, PlayerPrefs.GetFloat("frontSidewaysGrip"));
        p.SuperSpeed_Mode();
        Assert.Equal(18, PlayerPrefs.GetInt("MotorPwoer"));
        p.PowerUps(1);
        p.Wheels4X4(1);
        Assert.Equal(17, PlayerPrefs.GetInt("MotorPwoer"));
        Assert.Equal(1, PlayerPrefs.GetInt("MotorWheels"));
        p.LoadTestMapActive();
        Assert.True(p.LoadTestMap.activeSelf);
    }

    [Fact]
    public void RimSetsFitOntoTheWheels()
    {
        Garage();
        Wheels_Script w = Car().GetComponent<Wheels_Script>();
        Transform wheel = GameObject.Find("FLW").transform;
        Assert.Same(wheel, w.G1rimFL.transform.parent);
        Assert.Equal(wheel.position, w.G1rimFL.transform.position);
        Assert.Equal(GameObject.Find("RRW").transform.position, w.G1rimRR.transform.position);
        w.ChangeRimsOne();
        Assert.Same(wheel, w.G2rimFL.transform.parent);
        Assert.Same(w.rimsParint2.transform, wheel.parent);
        w.ChangeRimsTow();
        Assert.Same(wheel, w.G3rimFL.transform.parent);
        Assert.Equal(GameObject.Find("RLW").transform.position, w.G3rimRL.transform.position);
        // Moving the wheel under the car gives resetRims a parent to put back.
        wheel.parent = Car().transform;
        w.resetRims();
        Assert.Same(w.rimsParint2.transform, wheel.parent);
    }

    /// <summary>
    /// The first Frame sends Awake and Start to the loader. The Frame after each LoadCars carries
    /// out the deferred destroy; without it, Car() would return Old, found first in scene order.
    /// The new car takes the loader's position (1, 0, 2), and i becomes 1.
    /// </summary>
    [Fact]
    public void LoadCarsReplacesMyCarWithTheNextModel()
    {
        GameObject old = new GameObject("Old") { tag = "MyCar" };
        Resources.Put("Prefabs/toyota", new GameObject("toyota") { tag = "MyCar" });
        var loader = new GameObject("Loader").AddComponent<TestResorse>();
        loader.transform.position = new Vector3(1, 0, 2);
        Player.Frame();
        loader.LoadCars();
        // Each Frame after LoadCars removes the car it replaced, so Car() finds only the newest
        // copy.
        Player.Frame();
        Assert.True(old == null);
        Assert.Equal("toyota(Clone)", Car().name);
        Assert.Equal(new Vector3(1, 0, 2), Car().transform.position);
        Assert.Equal(1, loader.i);
        // After the last model the list starts again from the first.
        Resources.Put("Prefabs/bugati", new GameObject("bugati") { tag = "MyCar" });
        loader.i = 64;
        loader.LoadCars();
        Player.Frame();
        loader.LoadCars();
        Player.Frame();
        Assert.Equal("toyota(Clone)", Car().name);
    }
}
