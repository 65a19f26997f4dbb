using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The saved garage scene ("Garage camera"), built as the Unity player loads it: its objects with their
/// names, tags and wiring, and three car prefabs in Resources. Textures are blank placeholders.
/// </summary>
public class GarageScene
{
    /// <summary>
    /// Each path ends with its car's name, which is how Car finds where to put the car; carsColor
    /// is built in this order, so body material k comes from the prefab at CarPaths[k].
    /// </summary>
    public static readonly string[] CarPaths = { "Prefabs/new_cars/F_0_02duramaxpack_16", "Prefabs/new_cars/F_0_86-chevy-dually_29", "Prefabs/new_cars/F_0_2011-ford-expedition" };
    public car_man cars;
    public Animation_Garage garage;
    public CarPowerCoustomize power;
    public HSVPicker picker;
    public GameObject camera, locked;

    public static GameObject Obj(string name, Transform parent = null, string tag = "Untagged", params System.Type[] components)
    {
        var go = new GameObject(name, components) { tag = tag };
        if (parent != null) go.transform.parent = parent;
        return go;
    }

    /// <summary>An Animation holding the named clips, one second each; the first is the default.</summary>
    public static GameObject Clips(GameObject go, params string[] names)
    {
        Animation animation = go.AddComponent<Animation>();
        foreach (string name in names) animation.AddClip(new AnimationClip { length = 1 }, name);
        return go;
    }

    /// <summary>
    /// Puts a UI component of type T on a new child of the canvas named after the control, and
    /// returns the component rather than its object.
    /// </summary>
    static T Ui<T>(string name, Transform canvas) where T : Behaviour, new() { return Obj(name, canvas).AddComponent<T>(); }

    /// <summary>
    /// A 1×1 texture that carries only its name; that name is what the host prints to tell which
    /// colour or rim texture a script applied.
    /// </summary>
    static Texture2D Blank(string name) { return new Texture2D(1, 1) { name = name }; }

    /// <summary>A car: tagged MyCar, with its price tag, body material (the one car_man.carsColor lists),
    /// window text, wheel colliders, wheels and rims.</summary>
    static GameObject Car(string name, int price, bool priceHides)
    {
        GameObject car = Obj(name, null, "MyCar");
        GameObject priceTag = Obj("price", car.transform, "carPrice");
        carInfo info = priceTag.AddComponent<carInfo>();
        info.carName = name;
        info.carPrice = price;
        // Only the free first car passes true, so its carInfo starts enabled; the 30000 and 150000
        // cars start with it disabled.
        info.enabled = priceHides;
        car.AddComponent<ColorPickerTester>().CarMat = new Material { name = name + " body" };
        GameObject window = Obj("Windows", car.transform, "WindowsString");
        window.AddComponent<TextMesh>();
        window.AddComponent<Renderer>();
        window.AddComponent<SetText>();
        Wheels_Script rims = car.AddComponent<Wheels_Script>();
        rims.rimsParint2 = Obj("rims", car.transform);
        foreach (string wheel in new[] { "FL", "FR", "RL", "RR" })
        {
            // Each collider object is tagged with its wheel name, which is how the host finds the
            // FL and RL colliders to print their suspension.
            GameObject collider = Obj(wheel, car.transform, wheel);
            collider.AddComponent<WheelCollider>().radius = 0.4f;
            // The second letter picks the side and the first the axle: FL lands at (-0.8, 0.4,
            // 1.4), RR at (0.8, 0.4, -1.4).
            collider.transform.localPosition = new Vector3(wheel[1] == 'L' ? -0.8f : 0.8f, 0.4f, wheel[0] == 'F' ? 1.4f : -1.4f);
            Obj(wheel + "W", car.transform, wheel + "W").transform.localPosition = collider.transform.localPosition;
            // Reflection fills the Wheels_Script fields named by set, rim and wheel, such as
            // G2rimRL, with children of the rims object; a name with no such public field makes
            // GetField return null and SetValue throw.
            foreach (string set in new[] { "G1", "G2", "G3" })
                typeof(Wheels_Script).GetField(set + "rim" + wheel).SetValue(rims, Obj(set + "rim" + wheel, rims.rimsParint2.transform));
        }
        // Put removes the car and its children from the scene, so from here on it exists only as a
        // prefab; First throws if no path ends with the name.
        Resources.Put(CarPaths.First(p => p.EndsWith(name)), car);
        return car;
    }

    public static GarageScene Load()
    {
        // Loading the level removes every root object not kept on load, so it has to run before
        // anything below is built.
        Application.LoadLevel("Garage camera");
        Car("F_0_02duramaxpack_16", 0, true);
        Car("F_0_86-chevy-dually_29", 30000, false);
        Car("F_0_2011-ford-expedition", 150000, false);
        foreach (string texture in new[] { "fresnel", "saoudi", "1shanab", "Car-font", "aigle", "apple", "meranda", "meranda1" })
            Resources.Put(texture, Blank(texture));

        var scene = new GarageScene();
        GameObject rig = Obj("CameraRig");
        rig.AddComponent<UltimateOrbitCamera>();
        scene.camera = Clips(Obj("Main Camera", rig.transform, "MainCamera", typeof(Camera)), "CameraColor", "CameraSubs");
        Transform canvas = Obj("Canvas", null, "Untagged", typeof(RectTransform), typeof(Canvas)).transform;

        GameObject packer = Clips(Obj("Packer", canvas, "Ccolor"), "PackerAnim");
        HSVPicker picker = scene.picker = packer.AddComponent<HSVPicker>();
        picker.hsvImage = Obj("HsvBox", packer.transform, "Untagged", typeof(RectTransform)).AddComponent<Image>();
        picker.hsvSlider = Obj("HsvSlider", packer.transform, "Untagged", typeof(RectTransform)).AddComponent<Image>();
        picker.hsvImage.rectTransform.rect = new Rect(0, 0, 200, 200);
        picker.hsvSlider.rectTransform.rect = new Rect(0, 0, 20, 200);
        picker.hsvImage.gameObject.AddComponent<HsvBoxSelector>().picker = picker;
        picker.hsvSlider.gameObject.AddComponent<HsvSliderPicker>().picker = picker;
        picker.sliderSoicular = Ui<Slider>("Shininess", canvas);
        picker.IsColorePacer = 1;

        car_man cars = scene.cars = Obj("CarSpawn").AddComponent<car_man>();
        cars.Rim_Color = new Material { name = "Rims" };
        cars.Wheels_Color = new Material { name = "Smoke" };
        cars.Red = Blank("Red"); cars.Whait = Blank("White"); cars.Blue = Blank("Blue"); cars.Green = Blank("Green");
        cars.Black = Blank("Black"); cars.Silver = Blank("Silver"); cars.Yalow = Blank("Yellow");
        // Reads each car's body material back from its prefab; a path with nothing stored makes
        // Load return null and this line throw.
        cars.carsColor = CarPaths.Select(p => ((GameObject)Resources.Load(p)).GetComponent<ColorPickerTester>().CarMat).ToArray();
        cars.myPriceText = Ui<Text>("Price", canvas);
        cars.myMonyTotal = Ui<Text>("Money", canvas);
        cars.ScoreText = Ui<Text>("Score", canvas);
        cars.WindowText = Ui<Text>("WindowInput", canvas);
        cars.NextB = Ui<Button>("Next", canvas);
        cars.BackB = Ui<Button>("Back", canvas);
        cars.CoustomizeSETactive = Obj("Customize", canvas);
        cars.PlayButton = Obj("Play", canvas);
        cars.Loading = Obj("Loading", canvas);
        cars.GetMoreMoney = Obj("GetMoreMoney", canvas);
        // The scene keeps Locked so the host can print whether a script has shown it.
        scene.locked = Obj("Locked", canvas, "Locked");
        // Loading and GetMoreMoney start hidden; the host prints GetMoreMoney's state after each
        // press.
        cars.Loading.SetActive(false);
        cars.GetMoreMoney.SetActive(false);

        Animation_Garage garage = scene.garage = Obj("GarageMenus").AddComponent<Animation_Garage>();
        garage.Camer = scene.camera;
        garage.CameraTans = rig;
        garage.Packer = packer;
        garage.GetMoremoney = cars.GetMoreMoney;
        garage.GUIscaller = (RectTransform)canvas;
        garage.Sussbintions = Clips(Obj("Sussbintions", canvas), "Subsbintions");
        garage.WheelScall = Clips(Obj("WheelScall", canvas), "Subsbintions");
        garage.WheelDrift = Clips(Obj("WheelDrift", canvas), "Subsbintions");
        // Six entries: the four colour sliders in this order at 0 to 3, then BackArow at 4 and
        // NextArow at 5.
        garage.Wheel_Personal = new[] { "BodySlider", "RimSlider", "SmokeSlider", "WindowSlider" }
            .Select(n => Clips(Obj(n, canvas), "Car_Color_Slider"))
            .Concat(new[] { Clips(Obj("BackArow", canvas), "BackArow"), Clips(Obj("NextArow", canvas), "NextArow") }).ToArray();
        Clips(Obj("Personalize_0", canvas), "Personalize_0");
        Clips(Obj("Wheel_Personalize", canvas), "Wheel_Personalize");
        garage.InAppProtchase = Obj("InAppProtchase", canvas);
        garage.MinuToHide = Obj("Menu", canvas);
        garage.LoadingScens = Obj("LoadingScene", canvas);
        garage.InAppProtchase.SetActive(false);
        garage.LoadingScens.SetActive(false);
        GameObject decal = Obj("Decal", null, "projector");
        // One Material serves both the projector and garage.DecalProjector, so a change made
        // through either shows on the other.
        decal.AddComponent<Projector>().material = garage.DecalProjector = new Material { name = "Decal" };
        decal.AddComponent<DragDrop>();
        decal.AddComponent<LoadSavedDecal>();

        CarPowerCoustomize power = scene.power = Obj("CarPower").AddComponent<CarPowerCoustomize>();
        power.MotorPowerText = Ui<Text>("MotorPower", canvas);
        power.Wheels4X4Text = Ui<Text>("Wheels4X4", canvas);
        power.WheelsPOPstate = Ui<Text>("TirePop", canvas);
        power.GearTypeText = Ui<Text>("GearType", canvas);
        power.DriftPower = Ui<Slider>("DriftPower", canvas);
        power.FrontWheelSuspentions = Ui<Slider>("FrontSuspension", canvas);
        power.RearWheelSuspentions = Ui<Slider>("RearSuspension", canvas);
        power.wheelsHafartal = Ui<Slider>("Camber", canvas);
        power.LoadTestMap = Obj("LoadTestMap", canvas);
        power.LoadTestMap.SetActive(false);
        // Moving a slider calls the matching garage handler with the slider's new value.
        power.DriftPower.onValueChanged.AddListener(garage.WheelFrontDrift_change);
        power.FrontWheelSuspentions.onValueChanged.AddListener(garage.Sussbintions_front);
        power.RearWheelSuspentions.onValueChanged.AddListener(garage.Sussbintions_Rear);
        power.wheelsHafartal.onValueChanged.AddListener(garage.wheelsHafarta_front);
        return scene;
    }
}
