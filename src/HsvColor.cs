/*
 * Plain value type that holds hue, saturation and value as doubles and prints them as {H,S,V}.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public struct HsvColor{
    public double H;
    public double S;
    public double V;
    public HsvColor(double h, double s, double v){
        H = h;
        S = s;
        V = v;
    }

    public override string ToString()
    {
        return "{" + H + "," + S + "," + V + "}";
    }
}
