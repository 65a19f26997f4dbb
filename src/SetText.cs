/*
 * Fills this object's TextMesh with the string saved under "WindowsString" and tints it by the
 * saved "TextColore" code when it starts.
 */
using UnityEngine;
using ArabicSupport;

public class SetText : MonoBehaviour {

     public TextMesh MyText; 
     int x=0;
   
   
    // Use this for initialization
    void Start () {

        if(this.gameObject.tag!="WindowsString")
         {
            this.gameObject.tag = "WindowsString";
         }
       MyText = this.gameObject.GetComponent<TextMesh>();
       // If nothing has been saved yet, the built-in default string is shown.
       MyText.text=PlayerPrefs.GetString("WindowsString","ﻪﻠﻟﺍ ﺔﻳﺎﻋﺭ ﻲﻓ");
       // Codes 1 to 6 give black, white, gray, red, blue and green; the default 2 gives white, and
       // any other code leaves the color unchanged.
       x=PlayerPrefs.GetInt("TextColore",2);
       if(x==1)
       {
       this.gameObject.GetComponent<Renderer>().material.color = Color.black;
       }
       if(x==2)
       {
       this.gameObject.GetComponent<Renderer>().material.color = Color.white;
       }
           if(x==3)
       {
       this.gameObject.GetComponent<Renderer>().material.color = Color.gray;
       }
         if(x==4)
       {
       this.gameObject.GetComponent<Renderer>().material.color = Color.red;
       }
           if(x==5)
       {
       this.gameObject.GetComponent<Renderer>().material.color = Color.blue;
       }
           if(x==6)
       {
       this.gameObject.GetComponent<Renderer>().material.color = Color.green;
       }

	}
	// Update is called once per frame
	void Update () {
	}
}
