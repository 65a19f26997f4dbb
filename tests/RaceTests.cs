/*
 * Tests in-race components through the EngineTest harness: the car's saved look and suspension,
 * the pause menu with its map and sky setup, sprite clicks, a projectile, a snowman target,
 * pedestrian AI, an anti-roll bar and GUI drawing. The helpers build the objects each component
 * expects to find before prefs are seeded. These are four named wheel colliders, an ApplaySettings
 * with blank materials and textures, and a pause menu whose button and panel fields are filled in.
 * Player.Frame or Player.Run then drives the frames, and timed effects are checked by runs that
 * fall on either side of the expected moment.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests : EngineTest
{
    static T Add<T>(string name) where T : Component, new() { return new GameObject(name).AddComponent<T>(); }

    /// <summary>
    /// Creates wheel colliders on objects named FL, FR, RL and RR; the first two are expected to
    /// get the front suspension value and the last two the rear value.
    /// </summary>
    static WheelCollider[] Wheels()
    {
        return new[] { "FL", "FR", "RL", "RR" }.Select(t => GarageScene.Obj(t, null, t).AddComponent<WheelCollider>()).ToArray();
    }

    /// <summary>
    /// Each call builds a new car with its own materials, so a second ApplaySettings in the same
    /// test is checked independently of the first.
    /// </summary>
    static ApplaySettings Settings()
    {
        ApplaySettings s = Add<ApplaySettings>("Car");
        s.CarMat = new Material();
        s.Rim_Color = new Material();
        s.Red = new Texture2D(1, 1);
        s.Blue = new Texture2D(1, 1);
        return s;
    }

    [Fact]
    public void SavedLookAppliedAndSuspensionOneSecondLater()
    {
        Application.LoadLevel("Airport");
        // carRimSave 3 is expected to pick the Blue texture for the rim, and carColorSave 2 the
        // Red texture for the body.
        PlayerPrefs.SetInt("carRimSave", 3);
        PlayerPrefs.SetInt("carColorSave", 2);
        PlayerPrefs.SetFloat("Rearsuss", 0.3f);
        WheelCollider[] wheels = Wheels();
        ApplaySettings s = Settings();
        Player.Frame();
        Assert.Same(s.Blue, s.Rim_Color.mainTexture);
        Assert.Same(s.Red, s.CarMat.mainTexture);
        // Suspension is untouched on the first frame and set after one second: 0.5 on the front
        // wheels and the saved Rearsuss 0.3 on the rear.
        Assert.Equal(0, wheels[0].suspensionDistance);
        Player.Run(1);
        Assert.Equal(new[] { 0.5f, 0.5f, 0.3f, 0.3f }, wheels.Select(w => w.suspensionDistance));
        // EndGame does nothing until end is true, then loads MainMenu.
        s.EndGame();
        Assert.Equal("Airport", Application.loadedLevelName);
        s.end = true;
        s.EndGame();
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void CustomColourOrPresetTwentyOne()
    {
        // IsCoustom 1 uses the saved channels: GreenC 0.6 with unset red and blue gives (0, 0.6,
        // 0), and SBlueC 0.9 feeds the specular colour (0.5, 0.5, 0.9) with shininess 8.
        PlayerPrefs.SetInt("IsCoustom", 1);
        PlayerPrefs.SetFloat("GreenC", 0.6f);
        PlayerPrefs.SetFloat("SBlueC", 0.9f);
        Wheels();
        ApplaySettings custom = Settings();
        Player.Frame();
        Assert.Equal(new Color(0, 0.6f, 0), custom.CarMat.color);
        Assert.Equal(new Color(0.5f, 0.5f, 0.9f), custom.CarMat.GetColor("_SpecColor"));
        Assert.Equal(8, custom.CarMat.GetFloat("_Shininess"));

        // With IsCoustom 0, preset 21 leaves the body untextured and white.
        PlayerPrefs.SetInt("IsCoustom", 0);
        PlayerPrefs.SetInt("carColorSave", 21);
        ApplaySettings preset = Settings();
        Player.Frame();
        Assert.Null(preset.CarMat.mainTexture);
        Assert.Equal(Color.white, preset.CarMat.color);
    }

    /// <summary>
    /// Loads the given level first because MainMenu shows a different loading panel in Airport than
    /// in TestMap, then wires the five button fields and six inactive panels.
    /// </summary>
    static INgameAnimations Pause(string level)
    {
        Application.LoadLevel(level);
        INgameAnimations p = Add<INgameAnimations>("Pause");
        string[] buttons = { "Resume", "Restart", "Settings", "Graphics", "MainMenu" };
        GameObject[] b = buttons.Select(n => GarageScene.Clips(new GameObject(n), "PauseMenu")).ToArray();
        (p.RESUME_GAME, p.RESTART, p.SETTINGS, p.SETTINGS_garaphucs, p.MAIN_MENU) = (b[0], b[1], b[2], b[3], b[4]);
        foreach (string n in new[] { "Settings_Minu", "Settings_Minu_graphics", "LoadingS", "LoadingGarage", "Map7", "GearBox" })
        {
            var o = new GameObject(n);
            o.SetActive(false);
            // Panel fields are set by reflection from the same names, so a name that is not a
            // public instance field of INgameAnimations makes GetField return null and SetValue
            // throw.
            typeof(INgameAnimations).GetField(n).SetValue(p, o);
        }
        return p;
    }

    [Fact]
    public void PauseMenuShowsStaggeredThenReverses()
    {
        INgameAnimations p = Pause("Airport");
        Player.Frame();
        // The buttons start one after another: the first is playing by 0.06 s, while the last
        // starts only later, checked by 0.66 s.
        p.Start_anim();
        Player.Run(0.06f);
        Assert.True(p.RESUME_GAME.animation.IsPlaying("PauseMenu"));
        Assert.False(p.MAIN_MENU.animation.IsPlaying("PauseMenu"));
        Player.Run(0.6f);
        Assert.True(p.MAIN_MENU.animation.IsPlaying("PauseMenu"));
        // Start_graphics_anim reverses the buttons in turn: the first gets speed -1 at once and
        // the last by 0.5 s, starting from time 1 so it plays back from its end.
        p.Start_graphics_anim();
        Assert.Equal(-1, p.RESUME_GAME.animation["PauseMenu"].speed);
        Assert.Equal(1, p.MAIN_MENU.animation["PauseMenu"].speed);
        Player.Run(0.5f);
        Assert.Equal(-1, p.MAIN_MENU.animation["PauseMenu"].speed);
        Assert.Equal(1, p.MAIN_MENU.animation["PauseMenu"].time);

        // Both settings panels open together between 0.9 s and 1.0 s; disabling them hides them at
        // once, and the buttons play forward again within 0.7 s.
        p.Settengs_anim();
        p.Settengs_graphics_anim();
        Player.Run(0.9f);
        Assert.False(p.Settings_Minu.activeSelf);
        Player.Run(0.1f);
        Assert.True(p.Settings_Minu.activeSelf);
        Assert.True(p.Settings_Minu_graphics.activeSelf);
        p.Desable_settings();
        p.Desable_garaphics_settings();
        Assert.False(p.Settings_Minu.activeSelf || p.Settings_Minu_graphics.activeSelf);
        Player.Run(0.7f);
        Assert.Equal(1, p.MAIN_MENU.animation["PauseMenu"].speed);

        // In Airport, MainMenu shows LoadingS rather than LoadingGarage.
        p.MainMenu();
        Assert.True(p.LoadingS.activeSelf);
        Assert.False(p.LoadingGarage.activeSelf);
        // In multiplayer Restart loads nothing, so levelLoads stays at the 1 from Pause; in single
        // play it reloads Airport, which destroys the pause object.
        PlayerPrefs.SetInt("MultiOrSingle", 1);
        p.Restart();
        Assert.Equal(1, Application.levelLoads);
        PlayerPrefs.SetInt("MultiOrSingle", 0);
        p.Restart();
        Assert.Equal(2, Application.levelLoads);
        Assert.Equal("Airport", Application.loadedLevelName);
        Assert.True(p == null);

        // In TestMap, MainMenu shows LoadingGarage instead.
        p = Pause("TestMap");
        p.MainMenu();
        Assert.False(p.LoadingS.activeSelf);
        Assert.True(p.LoadingGarage.activeSelf);
    }

    [Fact]
    public void NightSkyMapAndGearBox()
    {
        // daynight 2 gives a grey ambient of 0.215 and makes targetSky2 the global sky; LevelNum
        // map3 instantiates the Desert prefab from 1maps and destroys Map7; gearBox 1 shows the
        // gear box.
        PlayerPrefs.SetInt("daynight", 2);
        PlayerPrefs.SetString("LevelNum", "map3");
        PlayerPrefs.SetInt("gearBox", 1);
        Resources.Put("1maps/Desert", new GameObject("Desert"));
        INgameAnimations p = Pause("Airport");
        mset.SkyManager sky = Add<mset.SkyManager>("Sky");
        p.targetSky2 = Add<mset.Sky>("Night");
        p.Map7.SetActive(true);
        Player.Frame();
        Assert.Equal(new Color(0.215f, 0.215f, 0.215f, 1), RenderSettings.ambientLight);
        Assert.Same(p.targetSky2, sky.GlobalSky);
        Assert.NotNull(GameObject.Find("Desert(Clone)"));
        Assert.True(p.Map7 == null);
        Assert.True(p.GearBox.activeSelf);

        // daynight 1 gives the warm ambient (1, 1, 0.847), and LevelNum map7 keeps Map7 active.
        PlayerPrefs.SetInt("daynight", 1);
        PlayerPrefs.SetString("LevelNum", "map7");
        p = Pause("Airport");
        Player.Frame();
        Assert.Equal(new Color(1, 1, 0.847f, 1), RenderSettings.ambientLight);
        Assert.True(p.Map7.activeSelf);
    }

    [Fact]
    public void ClickOnTheSpriteBroadcastsToTheCalledObjectAndChildren()
    {
        // A MainCamera and a Collider2D are set up so the click can be resolved against the sprite
        // at (5, 5).
        new GameObject("Camera", typeof(Camera)).tag = "MainCamera";
        Button_Game button = Add<Button_Game>("Button");
        button.gameObject.AddComponent<Collider2D>();
        button.transform.position = new Vector3(5, 5, 0);
        button.calledObject = new GameObject("Menu");
        JoinRoomScript rooms = GarageScene.Obj("Rooms", button.calledObject.transform).AddComponent<JoinRoomScript>();
        rooms.IsOnline = rooms.LoadingGarage = new GameObject("Loading");
        rooms.LoadingGarage.SetActive(false);
        button.functionToCall = "backMultyplayer";
        // A press at the default mouse position misses, and moving the pointer onto the sprite
        // without pressing does nothing.
        Player.Press();
        Player.Frame();
        Assert.False(rooms.LoadingGarage.activeSelf);
        Input.mousePosition = new Vector3(5.2f, 4.9f, 0);
        Player.Frame();
        Assert.False(rooms.LoadingGarage.activeSelf);
        // A press over the sprite calls backMultyplayer on the JoinRoomScript under calledObject,
        // which shows LoadingGarage.
        Player.Press();
        Player.Frame();
        Assert.True(rooms.LoadingGarage.activeSelf);
    }

    [Fact]
    public void BulletFliesForwardAndIsGoneAfterTwoSeconds()
    {
        Bullet bullet = Add<Bullet>("Bullet");
        // Yawed 90 degrees, forward is +x, so after one second the bullet sits at x 10 with z
        // unchanged, a speed of 10 units per second; it is destroyed between 2.0 s and 2.1 s.
        bullet.transform.rotation = Quaternion.Euler(0, 90, 0);
        Player.Run(1);
        Assert.Equal(10, bullet.transform.position.x, 3);
        Assert.Equal(0, bullet.transform.position.z, 3);
        Player.Run(1.1f);
        Assert.True(bullet == null);
    }

    [Fact]
    public void SnowBallsShrinkTheSnowmanUntilItIsGone()
    {
        SnowManController man = Add<SnowManController>("Snowman");
        // decreaseScale is private, so reflection sets it to 0.5 to give round numbers.
        typeof(SnowManController).GetField("decreaseScale", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(man, 0.5f);
        man.transform.localPosition = new Vector3(2, 1, 9);
        // The first frame moves the snowman to a z within 1.5 of zero while keeping x at 2.
        Player.Frame();
        Assert.InRange(man.transform.localPosition.z, -1.5f, 1.5f);
        Assert.Equal(2, man.transform.localPosition.x);
        // Only colliders tagged SnowBall count: the rock survives, the ball is destroyed, and the
        // scale drops from 1 to (0.5, 0.75, 0.5), so x and z lose decreaseScale and y loses half
        // of it.
        Collider ball = Add<Collider>("Ball"), rock = Add<Collider>("Rock");
        ball.tag = "SnowBall";
        Player.Trigger(man.gameObject, rock);
        Player.Trigger(man.gameObject, ball);
        Player.Frame();
        Assert.True(ball == null);
        Assert.False(rock == null);
        Assert.Equal(new Vector3(0.5f, 0.75f, 0.5f), man.transform.localScale);
        // An untagged ball is ignored again, and the second tagged hit removes the snowman.
        Player.Trigger(man.gameObject, Add<Collider>("Ball 2"));
        Collider second = Add<Collider>("Ball 3");
        second.tag = "SnowBall";
        Player.Trigger(man.gameObject, second);
        Player.Frame();
        Assert.True(man == null);
    }

    [Fact]
    public void TrafficAIDrivesThePedestrianAnimator()
    {
        PedestrianController walker = Add<PedestrianController>("Walker");
        Rigidbody body = walker.gameObject.AddComponent<Rigidbody>();
        Animator animator = walker.gameObject.AddComponent<Animator>();
        TSTrafficAI ai = walker.gameObject.AddComponent<TSTrafficAI>();
        Player.Frame();
        // The animator receives Speed 0.5 and Direction 22.5, and the body's rotation is frozen.
        ai.OnUpdateAI(0.5f, 0.3f, 0.8f, false);
        Player.Frame();
        Assert.Equal(0.5f, animator.GetFloat("Speed"), 5);
        Assert.Equal(22.5f, animator.GetFloat("Direction"));
        Assert.Equal(RigidbodyConstraints.FreezeRotation, body.constraints);
        // A negative speed reaches the animator as 0.
        ai.OnUpdateAI(-1, 0.9f, 0.2f, false);
        Player.Frame();
        Assert.Equal(0, animator.GetFloat("Speed"));
        // UpdateCarSpeed reports the velocity magnitude: (3, 0, -4) has length 5.
        body.velocity = new Vector3(3, 0, -4);
        ai.UpdateCarSpeed(out float speed);
        Assert.Equal(5, speed);
    }

    [Fact]
    public void AntiRollBarPushesBothWheelsOpposite()
    {
        TSAntiRollBar bar = Add<TSAntiRollBar>("Axle");
        bar.wheel1 = Add<TSSimpleCar_Wheel>("Left");
        bar.wheel2 = Add<TSSimpleCar_Wheel>("Right");
        // A compression difference of 0.2 yields forces of equal size and opposite sign: +1200 on
        // the more compressed wheel and -1200 on the other.
        bar.wheel1.compression = 0.3f;
        bar.wheel2.compression = 0.1f;
        Player.Frame();
        Assert.Equal(1200, bar.wheel1.AntiRollBarForce, 2);
        Assert.Equal(-1200, bar.wheel2.AntiRollBarForce, 2);
    }

    [Fact]
    public void GuiItemDrawnRotatedAboutItsCentre()
    {
        RotatableGuiItem item = Add<RotatableGuiItem>("Needle");
        item.texture = new Texture2D(1, 1);
        Player.Frame();
        // After one frame the needle angle is 1.02 degrees, and the texture is drawn in a 128 by
        // 128 rect at (659, 246).
        Assert.Equal(1.02f, item.angle, 4);
        Assert.Same(item.texture, GUI.drawnTexture);
        Assert.Equal(new Rect(659, 246, 128, 128), GUI.drawnRect);
        // The rotation pivot is the rect centre, 659 + 64 = 723 and 246 + 64 = 310, so that point
        // maps to itself and m10 holds the sine of the angle.
        Vector3 pivot = GUI.drawnMatrix.MultiplyPoint(new Vector3(723, 310, 0));
        Assert.Equal(723, pivot.x, 3);
        Assert.Equal(310, pivot.y, 3);
        Assert.Equal(System.Math.Sin(1.02 * System.Math.PI / 180), GUI.drawnMatrix.m10, 5);
        // GUI.matrix is back to identity after drawing, so later GUI calls are not rotated.
        Assert.Equal(Matrix4x4.identity, GUI.matrix);
        // With isEditor set, the next frame advances the angle to 2.04.
        Application.isEditor = true;
        Player.Frame();
        Assert.Equal(2.04f, item.angle, 4);
    }

    [Fact]
    public void WheelGizmoIsAYellowSphereOfTheColliderRadius()
    {
        WheelCollider wheel = Add<WheelCollider>("Wheel");
        wheel.radius = 0.35f;
        wheel.gameObject.AddComponent<ITSWheelSize>();
        wheel.transform.position = new Vector3(1, 2, 3);
        Player.Frame();
        // The gizmo is a yellow sphere at the wheel's position with the collider radius of 0.35.
        Assert.Equal(Color.yellow, Gizmos.sphereColor);
        Assert.Equal(0.35f, Gizmos.sphereRadius);
        Assert.Equal(new Vector3(1, 2, 3), Gizmos.sphereCenter);
    }
}
