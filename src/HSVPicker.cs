using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Garage colour picker: the slider picks the hue (0 at its top, 360 at its bottom), the box picks
/// saturation (left to right) and value (bottom to top). Each move sends the RGB colour to
/// onValueChanged when updateInputs is true.
/// </summary>
public class HSVPicker : MonoBehaviour {

    public Image hsvImage;
    public Image hsvSlider;
    public Slider sliderSoicular;
    public HSVSliderEvent onValueChanged = new HSVSliderEvent();
    // Set by the scene: 1 while custom paint is on; 0 paints the body, 1 the specular colour.
    public int IsColorePacer;
    public int ColorORSpecular;

    private HsvColor currentHSV = new HsvColor(0, 1, 1);

    public void MovePointer(float posY, bool updateInputs)
    {
        currentHSV.H = posY * 360;
        // The box shows the picked hue at full saturation and value.
        hsvImage.color = HsvToColor(new HsvColor(currentHSV.H, 1, 1));
        if (updateInputs)
        {
            onValueChanged.Invoke(HsvToColor(currentHSV));
        }
    }

    public void MoveCursor(float posX, float posY, bool updateInputs)
    {
        currentHSV.S = posX;
        currentHSV.V = posY;
        if (updateInputs)
        {
            onValueChanged.Invoke(HsvToColor(currentHSV));
        }
    }

    /// <summary>
    /// Six 60° sectors: red at 0, green at 120, blue at 240; 360 is red again.
    /// </summary>
    static Color HsvToColor(HsvColor hsv)
    {
        double h = (hsv.H % 360) / 60;
        int sector = (int)h;
        double f = h - sector;
        float v = (float)hsv.V;
        float p = (float)(hsv.V * (1 - hsv.S));
        float q = (float)(hsv.V * (1 - hsv.S * f));
        float t = (float)(hsv.V * (1 - hsv.S * (1 - f)));
        switch (sector)
        {
            case 0: return new Color(v, t, p);
            case 1: return new Color(q, v, p);
            case 2: return new Color(p, v, t);
            case 3: return new Color(p, q, v);
            case 4: return new Color(t, p, v);
            default: return new Color(v, p, q);
        }
    }
}
