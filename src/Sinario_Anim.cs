/*
 * Drives the main menu. It scales the GUI root from a stored setting and shows the menu one second
 * after start. About, exit and leaderboard panels each toggle against the menu. Settings open and
 * close through the shared "hide_anim" clip, first played reversed on the outgoing panel.
 * Coroutines then deactivate that panel and activate the other after short delays. The single or
 * multiplayer choice is saved under "MultiOrSingle" before the loading panel replaces the menu.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Sinario_Anim : MonoBehaviour {

	public GameObject menu;
	public GameObject Sttings;
    public GameObject About;
    public GameObject loadingMenu;
    public GameObject feedinout;
    public GameObject Exit_Menu;
    public RectTransform GUIscaller;



    public Text DiviceName;

	public Texture2D shareTexture;
	public GameObject LeaderBoard;
	/// <summary>
	/// ActivLeader, Aboutt and Exit_m are toggle flags. 0 means their panel is hidden and the menu
	/// is shown.
	/// </summary>
	private int ActivLeader;
    int Aboutt = 0;
    int Exit_m = 0;
    // Use this for initialization
    void Start () {
        // "scall" values 1, 2 and 3 pick a horizontal scale. Any other value leaves the scale set
        // in the scene. With no stored key the default 1 gives 0.94.
        if (PlayerPrefs.GetInt("scall", 1) == 1)
        {
            GUIscaller.localScale = new Vector3(0.94f, 1, 1);
        }
        else if (PlayerPrefs.GetInt("scall", 1) == 2)
        {
            GUIscaller.localScale = new Vector3(1f, 1, 1);
        }
        else if (PlayerPrefs.GetInt("scall", 1) == 3)
        {
            GUIscaller.localScale = new Vector3(1.045f, 1, 1);
        }

        DiviceName.text = SystemInfo.deviceName;
        // Started by name, so renaming the Wait coroutine also requires changing this string.
        StartCoroutine("Wait");
	}
	IEnumerator Wait(){
		yield return new WaitForSeconds(1);
		menu.SetActive(true);
	}
	/// <summary>
	/// Runs 0.2 s after a mode choice and swaps the menu out for the loading panel.
	/// </summary>
	IEnumerator WaitFeed(){
        yield return new WaitForSeconds(0.2f);
        menu.SetActive(false);
        loadingMenu.SetActive(true);

    }


    /// <summary>
    /// Only values 0, 1 and 2 open a page; other values do nothing.
    /// </summary>
    public void AboutLinks(int link)
    {
        if (link == 0)
        {
            Application.OpenURL("https://everyplay.com/example-studio/replays");

        }
        else if (link == 1)
        {
            Application.OpenURL("fb://page/000000000000000"); 
        }
        else if (link == 2)
        {
            Application.OpenURL("market://details?q=pname:com.example.driftgame/");
        }
    }
    /// <summary>
    /// Only 1 selects the first profile; every other value opens the second.
    /// </summary>
    public void instagrams(int x)
    {
        if(x == 1)
        {
            Application.OpenURL("https://instagram.com/example_user_one/");
        }
        else
        {
            Application.OpenURL("https://instagram.com/example_user_two/");
        }
    }
    /// <summary>
    /// Each call flips between leaderboard and menu, with ActivLeader going 0, 1, 0.
    /// </summary>
    public void LeaderBoardMenu()
    {
        if (ActivLeader == 0)
        {
            LeaderBoard.SetActive(true);
            menu.SetActive(false);
            ActivLeader = ActivLeader + 1;


        }
        else
        {
            LeaderBoard.SetActive(false);
            menu.SetActive(true);
            ActivLeader = 0;

        }
    }
    public void AboutButton()
    {
        if (Aboutt == 0)
        {
            // Plays the AudioSource on this object as the click sound, on both open and close.
            this.gameObject.audio.Play();
            About.SetActive(true);
            menu.SetActive(false);
            Aboutt = 1;

        }
        else
        {
            this.gameObject.audio.Play();
            About.SetActive(false);
            menu.SetActive(true);
            Aboutt = 0;
        }
    }

    /// <summary>
    /// Same toggle pattern as AboutButton, using Exit_m and the exit panel.
    /// </summary>
    public void ExitButton()
    {
        if (Exit_m == 0)
        {
            this.gameObject.audio.Play();
            Exit_Menu.SetActive(true);
            menu.SetActive(false);
            Exit_m = 1;

        }
        else
        {
            this.gameObject.audio.Play();
            Exit_Menu.SetActive(false);
            menu.SetActive(true);
            Exit_m = 0;
        }
    }
    public void QuitGame()
    {
        Application.Quit();
    }
    /// <summary>
    /// Values other than 0 and 1 save nothing and leave the menu in place.
    /// </summary>
    public void SingleAndMulti(int what)
    {
        if (what == 0)
        {
            this.gameObject.audio.Play();
            PlayerPrefs.SetInt("MultiOrSingle", 0);

            StartCoroutine(WaitFeed()); 
        }
        else if (what == 1)
        {
            this.gameObject.audio.Play();
            PlayerPrefs.SetInt("MultiOrSingle", 1);

            StartCoroutine(WaitFeed()); 
        }
    }
    public void EnableSettings(){
        // Speed -1 with time set to the clip length plays "hide_anim" from its end back to its
        // start.
        menu.animation["hide_anim"].speed = -1;
        menu.animation["hide_anim"].time = menu.animation["hide_anim"].length;
        menu.animation.Play();
        StartCoroutine("EnableSetting");

    }
    /// <summary>
    /// The menu is deactivated 0.2 s after the reversed clip starts, and settings appear 0.1 s
    /// later. Shortening these waits cuts the clip off earlier.
    /// </summary>
    IEnumerator EnableSetting()
    {
        yield return new WaitForSeconds(0.2f);
		menu.SetActive(false);
        yield return new WaitForSeconds(0.1f);
        Sttings.SetActive(true);
        Sttings.animation["hide_anim"].speed = 1;
        Sttings.animation["hide_anim"].time = menu.animation["hide_anim"].length;
        Sttings.animation.Play();
        
    }
    /// <summary>
    /// Mirror of EnableSettings: plays settings' clip reversed, then EnableBack restores the menu.
    /// </summary>
    public void BackButton()
    {
        Sttings.animation["hide_anim"].speed = -1;
        Sttings.animation["hide_anim"].time = menu.animation["hide_anim"].length;
        Sttings.animation.Play();
        StartCoroutine("EnableBack");

    }
    /// <summary>
    /// Same timing as EnableSetting, but hides settings and shows and replays the menu.
    /// </summary>
    IEnumerator EnableBack()
    {
        yield return new WaitForSeconds(0.2f);
		Sttings.SetActive(false);

        yield return new WaitForSeconds(0.1f);
        menu.SetActive(true);
        menu.animation["hide_anim"].speed = 1;
        menu.animation["hide_anim"].time = menu.animation["hide_anim"].length;
        menu.animation.Play();


    }
}
