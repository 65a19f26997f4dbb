using ArabicSupport;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class GarageTests : EngineTest
{
    [Fact]
    public void G1_StartSpawnsTheSavedCarAndNextBackSwapAndWrap()
    {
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

        // Past the last car i becomes -1 and the next press loads car 0; before car 0 back goes to the last.
        Resources.Put("Prefabs/new_cars/F_0_gTR 2015", Resources.Load(GarageScene.CarPaths[2]));
        g.cars.i = 57;
        g.cars.nextcar();
        Assert.Equal(-1, g.cars.i);
        g.cars.nextcar();
        Player.Run(0.8f);
        Assert.Equal("F_0_02duramaxpack_16(Clone)", Car().name);
        g.cars.backcar();
        Assert.Equal(58, g.cars.i);
        g.cars.backcar();
        Player.Run(0.8f);
        Assert.Equal(57, PlayerPrefs.GetInt("MyCarSelected"));
        Assert.Equal("F_0_2011-ford-expedition(Clone)", Car().name);
    }

    [Fact]
    public void G2_PriceLocksUntilBoughtAndDearCarAsksForMoney()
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

    [Theory]
    [InlineData(true, 100000)]
    [InlineData(false, 5)]
    public void G2_DeletepreWipesTheSaveBeforeTheOneTimeGrant(bool deletepre, int money)
    {
        PlayerPrefs.SetInt("money", 5);
        PlayerPrefs.SetInt("IsStart2", 1);
        GarageScene g = GarageScene.Load();
        g.cars.deletepre = deletepre;
        Player.Frame();
        Assert.Equal(money, PlayerPrefs.GetInt("money"));
        Assert.Equal(money.ToString(), g.cars.myMonyTotal.text);
    }

    [Fact]
    public void G6_TypedWindowTextIsShapedShownSavedAndRestoredAtStart()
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
        Assert.NotSame(window.gameObject, next);
        Assert.Equal("ﻲﻣﺎﻣﺍ", next.GetComponent<TextMesh>().text);
        Assert.Equal(Color.red, next.GetComponent<Renderer>().material.color);
    }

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
        Assert.Equal("\uFEF9 \uFEE1\uFEFC\uFEB3", ArabicFixer.Fix("\u0633\u0644\u0627\u0645 \u0644\u0625"));
        Assert.Equal("BMW 2015 \uFE93\uFEAD\uFE8E\uFEF4\uFEB3", ArabicFixer.Fix("سيارة 2015 BMW"));
        Assert.Equal("xmx77x", ArabicFixer.Fix("xmx77x"));
    }

    static void Touch(IPointerDownHandler handler, float x, float y)
    {
        handler.OnPointerDown(new PointerEventData { position = new Vector2(x, y) });
    }

    [Fact]
    public void G8_PickerPaintsTheCarBodyOrSpecularWhileOn()
    {
        GarageScene g = Garage();
        Material body = Car().GetComponent<ColorPickerTester>().CarMat;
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

        g.picker.ColorORSpecular = 1;
        Touch(box, 200, 0);
        Assert.Equal(new Color(0.5f, 0.5f, 0.5f), body.color);
        Assert.Equal(0.9999f, body.GetColor("_SpecColor").r, 4);
        Assert.Equal(0.9999f, PlayerPrefs.GetFloat("SRedC"), 4);

        g.picker.IsColorePacer = 0;
        PlayerPrefs.SetInt("IsCoustom", 0);
        Player.Frame();
        Touch(slider, 10, -100);
        Assert.Equal(0.9999f, body.GetColor("_SpecColor").r, 4);
        Assert.Equal(0, PlayerPrefs.GetInt("IsCoustom"));
    }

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
        Touch(box, -50, -400);
        Assert.Equal(new Color(0, 0, 0), body.color);
        Touch(box, 400, 80);
        Assert.Equal(0.9999f, body.color.r, 4);
        Assert.Equal(0f, body.color.g, 3);
    }
}
