/*
 * Runs a fixed string through ArabicFixer, shows it with a suffix on MyText, and saves that text
 * under "WindowsString" for SetText.
 */
using UnityEngine;
using ArabicSupport;
using UnityEngine.UI;

public class arabicWrite : MonoBehaviour {
    public string textToBeFixed;
    public TextMesh MyText;
  	public  Text WindowText;


	public void AddTextToWindows () {




			textToBeFixed="xmx77x";

       MyText.text = ArabicFixer.Fix(textToBeFixed)+"xmxmxxxx";


        PlayerPrefs.SetString("WindowsString",MyText.text);


	}
}
