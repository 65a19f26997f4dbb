/*
 * Tests the front-end menu components against the EngineTest harness by building bare GameObjects,
 * wiring the public fields each component reads, seeding PlayerPrefs and then driving frames.
 * Player.Frame or Player.Run runs before the first assertion, so each component's startup code
 * sees those fields and prefs. Timed behaviour is pinned by pairs of Player.Run calls that fall
 * just before and just after the moment a panel or clip changes. Global effects such as
 * Application.openedURL, Application.quit, Screen, Graphics and AudioListener values are read back
 * from the harness after each call.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : EngineTest
{
    /// <summary>
    /// Builds an inactive object, so an assertion that a panel became active shows the component
    /// switched it on rather than inheriting the default active state.
    /// </summary>
    static GameObject Off(string name)
    {
        var o = new GameObject(name);
        o.SetActive(false);
        return o;
    }

    [Fact]
    public void MainMenuScalesShowsAndTogglesItsPanels()
    {
        // A saved "scall" of 3 is expected to give GUIscaller an x-scale of 1.045, while y and z
        // stay 1.
        PlayerPrefs.SetInt("scall", 3);
        // The AudioSource on the same object is what m.audio reports as playing when a panel
        // button is pressed.
        Sinario_Anim m = new GameObject("Menu", typeof(AudioSource)).AddComponent<Sinario_Anim>();
        m.GUIscaller = (RectTransform)new GameObject("UI", typeof(RectTransform)).transform;
        m.DiviceName = new GameObject("Name").AddComponent<Text>();
        // The clip name passed to GarageScene.Clips is the one later looked up through
        // animation["hide_anim"]; menu and Sttings start inactive.
        m.menu = GarageScene.Clips(Off("Buttons"), "hide_anim");
        m.Sttings = GarageScene.Clips(Off("Settings"), "hide_anim");
        (m.About, m.Exit_Menu, m.LeaderBoard, m.loadingMenu) = (Off("About"), Off("Exit"), Off("Leaders"), Off("Loading"));
        Player.Frame();
        Assert.Equal(new Vector3(1.045f, 1, 1), m.GUIscaller.localScale);
        Assert.Equal(SystemInfo.deviceName, m.DiviceName.text);
        // The two runs bracket when the button panel reappears: still hidden at 0.9 s, active by
        // 1.0 s.
        Player.Run(0.9f);
        Assert.False(m.menu.activeSelf);
        Player.Run(0.1f);
        Assert.True(m.menu.activeSelf);

        // Each panel button is called twice: the first call shows its panel and hides the menu,
        // the second returns to the menu, so the next panel starts from the same state.
        m.AboutButton();
        Assert.True(m.About.activeSelf && !m.menu.activeSelf && m.audio.isPlaying);
        m.AboutButton();
        m.ExitButton();
        Assert.True(m.Exit_Menu.activeSelf && !m.About.activeSelf && !m.menu.activeSelf);
        m.ExitButton();
        m.LeaderBoardMenu();
        Assert.True(m.LeaderBoard.activeSelf && !m.menu.activeSelf);
        m.LeaderBoardMenu();
        Assert.True(m.menu.activeSelf && !m.LeaderBoard.activeSelf && !m.Exit_Menu.activeSelf);

        // Indices 1 and 5 of instagrams must open different addresses, so the index chooses which
        // page is opened.
        m.AboutLinks(1);
        Assert.Equal("fb://page/000000000000000", Application.openedURL);
        m.instagrams(1);
        Assert.Equal("https://instagram.com/example_user_one/", Application.openedURL);
        m.instagrams(5);
        Assert.Equal("https://instagram.com/example_user_two/", Application.openedURL);

        // Opening settings first reverses the menu's hide_anim to speed -1; the panels only swap
        // after about a third of a second, checked at 0.34 s.
        m.EnableSettings();
        Assert.Equal(-1, m.menu.animation["hide_anim"].speed);
        Player.Run(0.34f);
        Assert.True(m.Sttings.activeSelf && !m.menu.activeSelf);
        Assert.True(m.Sttings.animation.IsPlaying("hide_anim"));
        // BackButton performs the reverse swap over the same delay and leaves hide_anim playing
        // forward again.
        m.BackButton();
        Player.Run(0.34f);
        Assert.True(m.menu.activeSelf && !m.Sttings.activeSelf);
        Assert.Equal(1, m.menu.animation["hide_anim"].speed);

        // A choice of 2 writes nothing to MultiOrSingle, so the -1 fallback is read back; 1 is
        // stored, and the loading panel replaces the menu by 0.22 s.
        m.SingleAndMulti(2);
        Assert.Equal(-1, PlayerPrefs.GetInt("MultiOrSingle", -1));
        m.SingleAndMulti(1);
        Assert.Equal(1, PlayerPrefs.GetInt("MultiOrSingle"));
        Player.Run(0.22f);
        Assert.True(m.loadingMenu.activeSelf && !m.menu.activeSelf);
        m.QuitGame();
        Assert.True(Application.quit);
    }

    [Fact]
    public void MenuButtonsFoundByNameAllPlay()
    {
        // These exact object names are created because Buttons_maen_minu is given no button fields
        // and has to locate them by name on its first frame.
        string[] names = { "multi-player-button", "single-player-button", "settings-button", "about-button", "lable-main-menuu" };
        GameObject[] buttons = names.Select(n => GarageScene.Clips(new GameObject(n), "show")).ToArray();
        Buttons_maen_minu menu = new GameObject("Menu").AddComponent<Buttons_maen_minu>();
        Player.Frame();
        menu.playAnim();
        Assert.All(buttons, b => Assert.True(b.animation.IsPlaying("show")));
    }

    [Fact]
    public void RoomChoicePanels()
    {
        JoinRoomScript j = new GameObject("Rooms").AddComponent<JoinRoomScript>();
        (j.Creatroom, j.ChoiseLivel, j.LoadingM, j.LoadingGarage, j.IsOnline) = (Off("Create"), Off("Levels"), Off("LoadingM"), Off("LoadingGarage"), new GameObject("Online"));
        // MultiOrSingle 1 marks online play, so IsOnline must stay active after the first frame.
        PlayerPrefs.SetInt("MultiOrSingle", 1);
        Player.Frame();
        Assert.True(j.IsOnline.activeSelf);
        // In online mode GarageBack shows the create-or-join panel and keeps the garage loading
        // panel hidden.
        j.GarageBack();
        Assert.True(j.Creatroom.activeSelf && !j.LoadingGarage.activeSelf);
        // CreatORjoin(0) leads to level choice and stores IsJoin 0; CreatORjoin(1) goes straight
        // to LoadingM and stores 1.
        j.CreatORjoin(0);
        Assert.True(j.ChoiseLivel.activeSelf && !j.Creatroom.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("IsJoin", -1));
        j.BackButton();
        Assert.True(j.Creatroom.activeSelf && !j.ChoiseLivel.activeSelf);
        j.CreatORjoin(1);
        Assert.True(j.LoadingM.activeSelf && !j.Creatroom.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("IsJoin"));
        j.backMultyplayer();
        Assert.True(j.LoadingGarage.activeSelf);

        // A second instance with MultiOrSingle 0 covers single play: IsOnline is switched off and
        // GarageBack goes to the garage loading panel instead of Creatroom.
        PlayerPrefs.SetInt("MultiOrSingle", 0);
        JoinRoomScript single = new GameObject("Rooms 2").AddComponent<JoinRoomScript>();
        (single.IsOnline, single.LoadingGarage, single.Creatroom) = (new GameObject("Online 2"), Off("Loading 2"), Off("Create 2"));
        Player.Frame();
        Assert.False(single.IsOnline.activeSelf);
        single.GarageBack();
        Assert.True(single.LoadingGarage.activeSelf && !single.Creatroom.activeSelf);
    }

    [Fact]
    public void VolumesSavedAppliedAndMusicSurvivesAndCycles()
    {
        // Music sets the music AudioSource volume; FXS sets the global AudioListener volume and
        // the starting value of the slider named SoundFX_Slider.
        PlayerPrefs.SetFloat("Music", 0.3f);
        PlayerPrefs.SetFloat("FXS", 0.6f);
        SoundControl sound = new GameObject("Sound", typeof(AudioSource)).AddComponent<SoundControl>();
        sound.gameObject.AddComponent<SoundMusic>();
        Slider fx = new GameObject("SoundFX_Slider").AddComponent<Slider>();
        fx.gameObject.AddComponent<Slider_Defult_Value>();
        Player.Frame();
        Assert.Equal(0.3f, sound.audio.volume);
        Assert.Equal(0.6f, AudioListener.volume);
        Assert.Equal(0.6f, fx.value);
        // Both setters apply the value and also save it, checked through AudioListener, the
        // AudioSource and both prefs.
        sound.SuondFXFunctions(0.2f);
        sound.SuondMusecFunctions(0.9f);
        Assert.Equal((0.2f, 0.9f, 0.9f), (AudioListener.volume, sound.audio.volume, PlayerPrefs.GetFloat("Music")));
        Assert.Equal(0.2f, PlayerPrefs.GetFloat("FXS"));

        // After loading MainMenu the sound object must still exist while the slider is destroyed;
        // the comparisons use Unity's overloaded ==, under which a destroyed object equals null.
        Application.LoadLevel("MainMenu");
        Assert.True(sound != null);
        Assert.True(fx == null);

        ChangeMusic music = sound.gameObject.AddComponent<ChangeMusic>();
        (music.NextB, music.BackB) = (new GameObject("Next").AddComponent<Button>(), new GameObject("Back").AddComponent<Button>());
        // Clips are registered under Music/Music1 and Music/Music2 because ChangeMusic loads them
        // by those resource paths.
        Resources.Put("Music/Music2", new AudioClip());
        Resources.Put("Music/Music1", new AudioClip());
        Player.Frame();
        // nextcar locks both arrow buttons, switches to Music2 and sets i to 1 by 0.52 s, then
        // unlocks them within another 0.1 s.
        music.nextcar();
        Assert.False(music.NextB.interactable || music.BackB.interactable);
        Player.Run(0.52f);
        Assert.Same(Resources.Load("Music/Music2"), sound.audio.clip);
        Assert.Equal(1, music.i);
        Player.Run(0.1f);
        Assert.True(music.NextB.interactable);
        music.backcar();
        Player.Run(0.8f);
        Assert.Same(Resources.Load("Music/Music1"), sound.audio.clip);
        // With i at 0, backcar leaves it at 0; starting from 4, nextcar gives -1 and backcar then
        // brings it back to 0.
        music.backcar();
        Assert.Equal(0, music.i);
        music.i = 4;
        music.nextcar();
        Assert.Equal(-1, music.i);
        music.backcar();
        Assert.Equal(0, music.i);
    }

    [Fact]
    public void GraphicsSettingsAndLookupFilter()
    {
        // The Airport load counts as the first level load, so ApplaySettings reloading the level
        // shows up as levelLoads 2.
        Application.LoadLevel("Airport");
        // Only SSAO and effect are saved; blooms and colorEffects are unset and their sliders are
        // expected to show 1.
        PlayerPrefs.SetFloat("SSAO", 0);
        PlayerPrefs.SetInt("effect", 7);
        QualityManagers q = new GameObject("Quality").AddComponent<QualityManagers>();
        (q.Sblooms, q.ScolorEffects, q.SSSAO) = (new GameObject("B").AddComponent<Slider>(), new GameObject("C").AddComponent<Slider>(), new GameObject("S").AddComponent<Slider>());
        q.effectNumText = new GameObject("Effect").AddComponent<Text>();
        Player.Frame();
        Assert.Equal((1f, 1f, 0f), (q.Sblooms.value, q.ScolorEffects.value, q.SSSAO.value));
        Assert.Equal("7", q.effectNumText.text);
        // effect_change(0) leaves the effect number at 7, while effect_change(1) lowers it to 6,
        // updates the text and saves it.
        q.effect_change(0);
        Assert.Equal(7, q.effectNum);
        q.effect_change(1);
        Assert.Equal("6", q.effectNumText.text);
        Assert.Equal(6, PlayerPrefs.GetInt("effect"));
        q.BloomFun(0.4f);
        q.colorEffectsFun(0);
        q.SSAOFun(0.7f);
        Assert.Equal((0.4f, 0f, 0.7f), (PlayerPrefs.GetFloat("blooms"), PlayerPrefs.GetFloat("colorEffects", 1), PlayerPrefs.GetFloat("SSAO")));
        q.ApplaySettings();
        Assert.Equal(2, Application.levelLoads);

        // With effect 6 saved and colorEffects saved as 0 above, the filter loads the Resources
        // texture "Sutro", sets it as _LookupTex and renders with pass 0.
        Texture sutro = new Texture2D(1, 1);
        Resources.Put("Sutro", sutro);
        CC_LookupFilter filter = new GameObject("Camera").AddComponent<CC_LookupFilter>();
        Player.Frame();
        Assert.Same(sutro, filter.lookupTexture);
        Assert.Same(sutro, Graphics.material.GetTexture("_LookupTex"));
        Assert.Equal(0, Graphics.pass);

        // Effect 9 gives a filter with no material, yet a destination is still written; the first
        // filter is disabled so only the new one renders in this frame.
        PlayerPrefs.SetInt("effect", 9);
        CC_LookupFilter plain = new GameObject("Camera 2").AddComponent<CC_LookupFilter>();
        filter.enabled = false;
        Player.Frame();
        Assert.Null(Graphics.material);
        Assert.NotNull(Graphics.destination);

        // With colorEffects saved as 1, the new filter removes itself on its first frame and draws
        // nothing.
        PlayerPrefs.SetFloat("colorEffects", 1);
        PlayerPrefs.SetInt("effect", 6);
        CC_LookupFilter removed = new GameObject("Camera 3").AddComponent<CC_LookupFilter>();
        Player.Frame();
        Assert.True(removed == null);
        Assert.Null(Graphics.material);
    }

    [Theory]
    [InlineData(512, 480, 320, 1)]
    [InlineData(1024, 800, 480, 3)]
    [InlineData(1600, 1280, 720, 2)]
    [InlineData(4096, 1920, 1080, 2)]
    public void FpsScriptChoosesTheDeviceTier(int memory, int width, int height, int scall)
    {
        // Each row maps a system memory size to the resolution and saved "scall" value the script
        // picks, and each row expects windowed mode.
        SystemInfo.systemMemorySize = memory;
        FPS_Script fps = new GameObject("FPS").AddComponent<FPS_Script>();
        fps.Loading = Off("Loading");
        Player.Frame();
        Assert.Equal((width, height, false, scall), (Screen.width, Screen.height, Screen.fullScreen, PlayerPrefs.GetInt("scall")));
        // Continu shows the loading panel and exit quits the application.
        fps.Continu();
        Assert.True(fps.Loading.activeSelf);
        fps.exit();
        Assert.True(Application.quit);
    }

    [Fact]
    public void SplashThenLoadingOrNotAndFixedResolutions()
    {
        Splash_Screen_Script splash = new GameObject("Splash").AddComponent<Splash_Screen_Script>();
        (splash.Loading, splash.Not) = (Off("Loading"), Off("Not"));
        // ISgood is disabled so its own startup does not run, and goo 2 is the value under which
        // the Not panel is shown instead of Loading.
        splash.ISgood = splash.gameObject.AddComponent<FPS_Script>();
        splash.ISgood.enabled = false;
        splash.ISgood.goo = 2;
        // The splash movie starts between 0.45 s and 0.55 s.
        Player.Run(0.45f);
        Assert.Null(Handheld.movie);
        Player.Run(0.1f);
        Assert.Equal("splash 1.mp4", Handheld.movie);
        Assert.True(splash.Not.activeSelf && !splash.Loading.activeSelf);

        // NewBehaviourScript sets 1280x800 full screen at 30 frames per second on its first frame.
        new GameObject("Rate").AddComponent<NewBehaviourScript>();
        Player.Frame();
        Assert.Equal((1280, 800, true, 30), (Screen.width, Screen.height, Screen.fullScreen, Application.targetFrameRate));
        // mytestrate still applies 1082x678 with vSync off even though it is disabled before its
        // first frame.
        new GameObject("Rate 2").AddComponent<mytestrate>().enabled = false;
        Player.Frame();
        Assert.Equal((1082, 678, 0), (Screen.width, Screen.height, QualitySettings.vSyncCount));
    }

    [Fact]
    public void ControlSchemeLightsOneIconAndIsRestored()
    {
        // myOo 2 selects the third group, so only the arrows_ icon shows its lit sprite while the
        // other four show their OFF sprites.
        PlayerPrefs.SetInt("myOo", 2);
        string[] groups = { "Joystic_", "Wheel_", "arrows_", "accelerator_", "control_" };
        // Each group object gets a child named "icon" holding the Image that change_icon updates.
        Image[] icons = groups.Select(g => GarageScene.Obj("icon", new GameObject(g).transform).AddComponent<Image>()).ToArray();
        change_icon c = new GameObject("Controls").AddComponent<change_icon>();
        (c.joustic, c.wheel, c.buttons, c.accsel, c.control) = (new Sprite(), new Sprite(), new Sprite(), new Sprite(), new Sprite());
        (c.jousticOFF, c.wheelOFF, c.buttonsOFF, c.accselOFF, c.controlOFF) = (new Sprite(), new Sprite(), new Sprite(), new Sprite(), new Sprite());
        Player.Frame();
        Assert.Equal(new[] { c.jousticOFF, c.wheelOFF, c.buttons, c.accselOFF, c.controlOFF }, icons.Select(i => i.sprite));
        // SomeMethod(4) lights only the control_ icon and saves 4; SomeMethod(5) changes neither
        // the saved value nor the lit control_ icon.
        c.SomeMethod(4);
        Assert.Equal(new[] { c.jousticOFF, c.wheelOFF, c.buttonsOFF, c.accselOFF, c.control }, icons.Select(i => i.sprite));
        Assert.Equal(4, PlayerPrefs.GetInt("myOo"));
        c.SomeMethod(5);
        Assert.Equal(4, PlayerPrefs.GetInt("myOo"));
        Assert.Same(c.control, icons[4].sprite);
    }

    [Fact]
    public void SettingsButtonAndRatingByLanguageAndPress()
    {
        // Lang 1 selects the AR textures for both the info and the rate buttons.
        PlayerPrefs.SetInt("Lang", 1);
        GameObject info = GarageScene.Clips(new GameObject("Info", typeof(GUITexture), typeof(AudioSource)), "press");
        SettingsScript s = info.AddComponent<SettingsScript>();
        (s.InfoAR, s.InfoEN, s.SettingMenu, s.colores) = (new Texture2D(1, 1), new Texture2D(1, 1), Off("SettingMenu"), new GameObject("Colours"));
        GameObject rate = GarageScene.Clips(new GameObject("Rate", typeof(GUITexture), typeof(AudioSource)), "press");
        rating r = rate.AddComponent<rating>();
        (r.RateAR, r.RateEN) = (new Texture2D(1, 1), new Texture2D(1, 1));
        // timeScale starts at 0 so the test can show that startup resets it to 1.
        Time.timeScale = 0;
        Player.Frame();
        Assert.Same(s.InfoAR, info.guiTexture.texture);
        Assert.Same(r.RateAR, rate.guiTexture.texture);
        Assert.Equal(1, Time.timeScale);

        // Pressing info plays its press clip and sound at once; the settings menu opens between
        // 0.45 s and 0.55 s, with colores hidden.
        Player.Press(info);
        Assert.True(info.animation.IsPlaying("press") && info.audio.isPlaying);
        Player.Run(0.45f);
        Assert.False(s.SettingMenu.activeSelf);
        Player.Run(0.1f);
        Assert.True(s.SettingMenu.activeSelf && !s.colores.activeSelf);

        // The rate button opens its URL only after a delay between 0.9 s and 1.05 s.
        Player.Press(rate);
        Player.Run(0.9f);
        Assert.Null(Application.openedURL);
        Player.Run(0.15f);
        Assert.Equal("market://details?id=com.example.DriftPark3D", Application.openedURL);

        // Lang 0 on an object named "Sttings" shows SettingEN as its texture.
        PlayerPrefs.SetInt("Lang", 0);
        SettingsScript english = new GameObject("Sttings", typeof(GUITexture)).AddComponent<SettingsScript>();
        english.SettingEN = new Texture2D(1, 1);
        Player.Frame();
        Assert.Same(english.SettingEN, english.gameObject.guiTexture.texture);
    }
}
