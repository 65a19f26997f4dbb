/*
 * Color-grades the camera image with a lookup texture chosen in Start from a saved effect number,
 * then blits through the base material.
 */
using UnityEngine;

[AddComponentMenu("Colorful/Lookup Filter (Color Grading)"), ExecuteInEditMode]
public class CC_LookupFilter : CC_Base
{
    public Texture lookupTexture;

    public int Effect;


    void Start()
    {
        // Any nonzero saved "colorEffects" value, including the default 1 when none is saved,
        // destroys this component.
        if (PlayerPrefs.GetFloat("colorEffects", 1) != 0)
            Destroy(this);

        Effect = PlayerPrefs.GetInt("effect", 1);
        // Numbers outside 1 to 7 keep the Inspector's texture.
        if (Effect == 1)
            lookupTexture = Resources.Load("Aden") as Texture;
        else if (Effect == 2)
            lookupTexture = Resources.Load("Crema") as Texture;
        else if (Effect == 3)
            lookupTexture = Resources.Load("F1977") as Texture;
        else if (Effect == 4)
            lookupTexture = Resources.Load("Hefe") as Texture;
        else if (Effect == 5)
            lookupTexture = Resources.Load("Sierra") as Texture;
        else if (Effect == 6)
            lookupTexture = Resources.Load("Sutro") as Texture;
        else if (Effect == 7)
            lookupTexture = Resources.Load("XProII") as Texture;
    }

    protected virtual void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        // Without a lookup texture the image passes through unchanged.
        if (lookupTexture == null)
        {
            Graphics.Blit(source, destination);
            return;
        }
        
        material.SetTexture("_LookupTex", lookupTexture);

        // Pass 1 serves linear color space, pass 0 otherwise.
        Graphics.Blit(source, destination, material, IsLinear ? 1 : 0);
    }
}
