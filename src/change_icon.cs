/*
 * Shows which of five control schemes is selected by giving one UI image its normal sprite and the
 * other four their OFF sprites. The choice is saved under the "myOo" preference. Start reads that
 * preference (0 when unset) and replays it through SomeMethod, so the highlight survives restarts.
 */
using UnityEngine;

public class change_icon : MonoBehaviour {

	
	public Sprite  joustic;
	public Sprite  wheel;
	public Sprite  buttons;
	public Sprite  accsel;
	public Sprite  control;
	public Sprite  jousticOFF;
	
	public Sprite  wheelOFF;
	public Sprite  buttonsOFF;
	public Sprite  accselOFF;
	public Sprite  controlOFF;

	public int i;
	public UnityEngine.UI.Image[] Joystic_;
	public UnityEngine.UI.Image[] Wheel_;
	public UnityEngine.UI.Image[] arrows_;
	public UnityEngine.UI.Image[] accelerator_;
	public UnityEngine.UI.Image[] control_;

	 private int MyControl;

    void Start()
     {
    	MyControl = PlayerPrefs.GetInt("myOo");
    	SomeMethod(MyControl);
 	}

	public void  SomeMethod ( int  buttonAction  ){

			// The lookups run on every call. GetComponentsInChildren lists the object's own Image
			// first if it has one, and only element 0 of each array is changed. A missing object
			// or an empty array throws.
			Joystic_= GameObject.Find("Joystic_").GetComponentsInChildren<UnityEngine.UI.Image>();
			Wheel_= GameObject.Find("Wheel_").GetComponentsInChildren<UnityEngine.UI.Image>();
			arrows_= GameObject.Find("arrows_").GetComponentsInChildren<UnityEngine.UI.Image>();
			accelerator_= GameObject.Find("accelerator_").GetComponentsInChildren<UnityEngine.UI.Image>();
			control_= GameObject.Find("control_").GetComponentsInChildren<UnityEngine.UI.Image>();

		// Example: 2 gives arrows_ the buttons sprite, sets the other four to OFF and stores 2.
		// Values outside 0–4 match no case, so nothing is changed or saved.
		switch(buttonAction){
			case 0:
				PlayerPrefs.SetInt("myOo" , 0);//0
				Joystic_[0].sprite = joustic;
				Wheel_[0].sprite =  wheelOFF;
				arrows_[0].sprite = buttonsOFF;
				accelerator_[0].sprite = accselOFF;
				control_[0].sprite = controlOFF;
				break;
			case 1:
				Joystic_[0].sprite = jousticOFF;
				PlayerPrefs.SetInt("myOo" , 1);//1
				Wheel_[0].sprite =  wheel;
				arrows_[0].sprite = buttonsOFF;
				accelerator_[0].sprite = accselOFF;
				control_[0].sprite = controlOFF;	
				break;
			case 2:
			    Joystic_[0].sprite = jousticOFF;
				Wheel_[0].sprite = wheelOFF;
				arrows_[0].sprite = buttons;
				PlayerPrefs.SetInt("myOo" , 2);//2
				accelerator_[0].sprite = accselOFF;
				control_[0].sprite = controlOFF;
				break;
			case 3:
			    Joystic_[0].sprite = jousticOFF;
				Wheel_[0].sprite = wheelOFF;
				arrows_[0].sprite = buttonsOFF;
				accelerator_[0].sprite = accsel;
				control_[0].sprite = controlOFF;
	            PlayerPrefs.SetInt("myOo" , 3);//3
	            break;
	       	case 4:
	       		 control_[0].sprite = control;
				 Joystic_[0].sprite = jousticOFF;
				 Wheel_[0].sprite = wheelOFF;
				 arrows_[0].sprite = buttonsOFF;
				 accelerator_[0].sprite = accselOFF;
				 
				 PlayerPrefs.SetInt("myOo" , 4);//4
				 
				 break;

		 }
     }
}
