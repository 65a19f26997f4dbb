/*
 * Drives the garage through a fixed run of presses and prints what the game's scripts changed.
 * Each Press calls a game method, then runs the player for a set time so the scripts react, and
 * then calls Show. Show finds the car and the wheel colliders by tag and reads the shown texts and
 * the saved PlayerPrefs. Main must load the scene before the first Show, since Show reads through
 * the static scene field.
 */
using System;
using UnityEngine;

/// <summary>
/// Plays the Unity player on the saved garage scene, presses what a player would, and prints what the
/// game's scripts changed after each press.
/// </summary>
public static class Program
{
    static GarageScene scene;

    static void Show(string press)
    {
        // The Car objects left the scene when Resources took them, so this finds a car the game's
        // scripts placed.
        GameObject car = GameObject.FindGameObjectWithTag("MyCar");
        WheelCollider front = GameObject.FindGameObjectWithTag("FL").GetComponent<WheelCollider>();
        WheelCollider rear = GameObject.FindGameObjectWithTag("RL").GetComponent<WheelCollider>();
        Console.WriteLine("== " + press);
        Console.WriteLine("   car shown: {0} (saved MyCarSelected {1})", car.name, PlayerPrefs.GetInt("MyCarSelected"));
        Console.WriteLine("   price: '{0}', locked: {1}, GetMoreMoney: {2}", scene.cars.myPriceText.text, scene.locked.activeSelf, scene.cars.GetMoreMoney.activeSelf);
        Console.WriteLine("   money shown: {0}, saved: {1}", scene.cars.myMonyTotal.text, PlayerPrefs.GetInt("money"));
        Console.WriteLine("   suspension front {0} rear {1}", front.suspensionDistance, rear.suspensionDistance);
    }

    /// <summary>
    /// The action runs first and the player then runs for wait seconds, so the printout shows the
    /// state after the scripts have reacted.
    /// </summary>
    static void Press(string press, Action action, float wait)
    {
        action();
        Player.Run(wait);
        Show(press);
    }

    public static void Main()
    {
        // UTF-8 output lets the console print the Arabic window text typed below.
        Console.OutputEncoding = System.Text.Encoding.UTF8;
        Player.Reset();
        scene = GarageScene.Load();
        car_man cars = scene.cars;
        // Lets the scene's scripts start before the first printout.
        Player.Run(1.2f);
        Show("garage started");
        Press("next car", cars.nextcar, 0.8f);
        Press("buy", cars.chickPaymint, 0.1f);
        Press("next car", cars.nextcar, 0.8f);
        Press("buy", cars.chickPaymint, 0.1f);
        Press("back", cars.backcar, 0.8f);
        Press("red body", cars.color_Red, 0.1f);
        Console.WriteLine("   body texture: {0}, saved carColorSave {1}, IsCoustom {2}", cars.carsColor[cars.i].mainTexture.name, PlayerPrefs.GetInt("carColorSave"), PlayerPrefs.GetInt("IsCoustom"));
        Press("blue rims", cars.Rim_Blue, 0.1f);
        Console.WriteLine("   rim texture: {0}, saved carRimSave {1}", cars.Rim_Color.mainTexture.name, PlayerPrefs.GetInt("carRimSave"));
        cars.WindowText.text = "في رعاية الله";
        Press("window text typed: " + cars.WindowText.text, cars.AddTextToWindows, 0.1f);
        TextMesh window = GameObject.FindGameObjectWithTag("WindowsString").GetComponent<TextMesh>();
        Console.WriteLine("   window shows: {0}, saved: {1}", window.text, PlayerPrefs.GetString("WindowsString"));
        Press("speed preset", scene.power.Speed_Mode, 0.1f);
        Console.WriteLine("   motor power: {0}, saved frontsuss {1}, Rearsuss {2}, frontSidewaysGrip {3}", scene.power.MotorPowerText.text,
            PlayerPrefs.GetFloat("frontsuss"), PlayerPrefs.GetFloat("Rearsuss"), PlayerPrefs.GetFloat("frontSidewaysGrip"));
    }
}
