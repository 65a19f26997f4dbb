/*
 * Drives the garage customisation screen, where each public method is a UI callback that either
 * toggles a panel animation or applies and saves a car setting. Panel toggles share one pattern:
 * an int flag of 0 or 1 records whether the panel is open, opening plays its clip forward, and
 * closing plays it at speed -1 from the clip's end so it runs back to the start. Setting changes
 * go to the scene's wheel colliders or transforms and then to PlayerPrefs under keys such as
 * "frontsuss", "Rearsuss", "wheelsHafartal" and "frontSidewaysGrip", which CarPowerCoustomize
 * reads back to fill its sliders. The coroutines ActiveWait and Allwait delay a deactivation or a
 * chain of toggles so that reverse clips can play first.
 */
using UnityEngine;
using System.Collections;

public class Animation_Garage : MonoBehaviour {
	public GameObject Sussbintions;
	public GameObject WheelScall;
	
	private GameObject Personalize_0;
	private GameObject Wheel_Personalize;
	/// <summary>
	/// Slider panels indexed by the AnimNum that buttons pass in; NEXT_BACK also uses entries 4 and
	/// 5 as the back and next arrows, so the array needs at least six entries.
	/// </summary>
	public GameObject[] Wheel_Personal;
	
	/// <summary>
	/// Is 1 while a Wheel_Personal slider panel is open and 0 when it is closed, and testObject
	/// holds the index of the open panel; both are public, so the inspector can set a starting
	/// state.
	/// </summary>
	public int test = 0;
	private int Car_Color = 0;
	private int Personalize_ = 0; 
	private int Wheel_Personaliz = 0;
	private int Sussbin = 0;
	private int WhScall = 0;
	
	//drift
	private WheelCollider WheelFR;
	private WheelCollider WheelFL;
		
	private WheelCollider WheelRR;
	private WheelCollider WheelRL;
	private GameObject WheelFRX;
	private GameObject WheelFLX;
	private GameObject WheelRRX;
	private GameObject WheelRLX;
	
	/* drebel suspintions*/
	public GameObject SWheelFR; 
	private GameObject SWheelFL;
	private GameObject SWheelRR;
	private GameObject SWheelRL;
	/* drebel suspintions*/
	
	/*decal car*/
	public Material DecalProjector;
	/*decal car*/
	
	public RectTransform GUIscaller;
	
	/* protchase*/
	public GameObject InAppProtchase;
	public GameObject MinuToHide;
	/// <summary>
	/// Is 0 while the purchase panel is hidden and 1 while it is shown; only Protchase flips it.
	/// </summary>
	private int Pro =0;
	public GameObject GetMoremoney;
	private DragDrop cardecal;
	public GameObject Packer;
	private int PackerAnim =0;
	public GameObject WheelDrift;
	private int WhDrift;
	private int AnimNumb;
	public int testObject = 0;
	public GameObject CameraTans;
	public GameObject Camer;
	private int CameraSubs;
	private int CameraColor; 
	private int NX_BK=0;
	
	public GameObject LoadingScens;
	
	/// <summary>
	/// Puts the camera at the home position that every camera-closing path restores, and finds two
	/// panels by name; Personalize_0A and Wheel_Personalizea use them with no null check, so both
	/// objects must exist by Start.
	/// </summary>
	void Start()
	{
		Camer.transform.position = new Vector3 (0f, 0.461f, 0.26f);
		
		Personalize_0 = GameObject.Find("Personalize_0");

        Wheel_Personalize = GameObject.Find("Wheel_Personalize");
	}
	/* decal set color */
	public void changeDecalColres(int xcolor)
	{
		// Codes 1 to 6 pick a tint, with alpha 0 for code 1 and 0.24 for the rest; any other code
		// leaves both the material and the saved pref unchanged.
		if(xcolor == 1) { 
		DecalProjector.color = new Color(1.0f, 1.0f, 1.0f, 0);
		PlayerPrefs.SetInt("changeDecalColres",xcolor);
		}
		if(xcolor == 2) {
		DecalProjector.color = new Color(1.0f, 1.0f, 1.0f, 0.24f);
		PlayerPrefs.SetInt("changeDecalColres",xcolor);
		}
		if(xcolor == 3) {
		DecalProjector.color = new Color(0.5f, 0.5f, 0.5f, 0.24f);
		PlayerPrefs.SetInt("changeDecalColres",xcolor);
		}
		if(xcolor == 4) {
		DecalProjector.color = new Color(1.0f, 0.0f, 0.0f, 0.24f);
		PlayerPrefs.SetInt("changeDecalColres",xcolor);
		}
		if(xcolor == 5) {
		DecalProjector.color = new Color(0.0f, 0.0f, 1.0f, 0.24f);
		PlayerPrefs.SetInt("changeDecalColres",xcolor);
		}
		if(xcolor == 6) {
		DecalProjector.color = new Color(0.0f, 1.0f, 0.0f, 0.24f);
		PlayerPrefs.SetInt("changeDecalColres",xcolor);
		}
	}
	/* decal set color */
	/*decal set texture */
	public void changeDecalTexture(int xTexture)
	{
		// Codes 1 to 8 load a texture by name from a Resources folder; any other code changes
		// nothing.
		if(xTexture == 1) {
		DecalProjector.mainTexture = Resources.Load("fresnel") as Texture;
		PlayerPrefs.SetInt("changeDecalTexture",xTexture);
		}
		else if (xTexture == 2) { 
		DecalProjector.mainTexture = Resources.Load("saoudi") as Texture;
		PlayerPrefs.SetInt("changeDecalTexture",xTexture);
		}
		else if (xTexture == 3) { 
		DecalProjector.mainTexture = Resources.Load("1shanab") as Texture;
		PlayerPrefs.SetInt("changeDecalTexture",xTexture);
		}
		else if (xTexture == 4) { 
		DecalProjector.mainTexture = Resources.Load("Car-font") as Texture;
		PlayerPrefs.SetInt("changeDecalTexture",xTexture);
		}
		else if (xTexture == 5) { 
		DecalProjector.mainTexture = Resources.Load("aigle") as Texture;
		PlayerPrefs.SetInt("changeDecalTexture",xTexture);
		}
		else if (xTexture == 6) { 
		DecalProjector.mainTexture = Resources.Load("apple") as Texture;
		PlayerPrefs.SetInt("changeDecalTexture",xTexture);
		}
		else if (xTexture == 7) { 
		DecalProjector.mainTexture = Resources.Load("meranda") as Texture;
		PlayerPrefs.SetInt("changeDecalTexture",xTexture);
		}
		else if (xTexture == 8) { 
		DecalProjector.mainTexture = Resources.Load("meranda1") as Texture;
		PlayerPrefs.SetInt("changeDecalTexture",xTexture);
		}
	}
	/*decal set texture */
	/* front scall wheels */
	public void Wheel_scale_Front ()
	{
		// Looks the front wheels up by name on every call and sets only the x scale, keeping y and
		// z; for example, a slider value of 1.2 gives each front wheel a local scale of (1.2, y,
		// z).
		SWheelFL = GameObject.Find("FL"); 
		SWheelFR = GameObject.Find("FR");
		SWheelFL.transform.localScale = new Vector3(WheelFrontScall, SWheelFL.transform.localScale.y, SWheelFL.transform.localScale.z);
		SWheelFR.transform.localScale = new Vector3(WheelFrontScall, SWheelFR.transform.localScale.y, SWheelFR.transform.localScale.z);
		PlayerPrefs.SetFloat("Frontwheelscall",WheelFrontScall);
	}
	public void Wheel_Drift_Front ()
	{
		// Only saves the grip value; no collider is changed here.
		PlayerPrefs.SetFloat("frontSidewaysGrip",WheelFrontDrift);
	}
	public void Wheel_Drift_Rear ()
	{
		PlayerPrefs.SetFloat("rearSidewaysGrip",WheelRearDrift);
	}
	public void CancelProchase ()
 	{
		GetMoremoney.SetActive(false);
 	}
	public void Protchase ()
 	{
		GetMoremoney.SetActive(false);
		
		// Pro toggles the panel. The first call hides the menu, shows the purchase panel and
		// disables the orbit camera; the next call puts the camera back at its home position and
		// enables orbiting again.
		if(Pro == 0)
		{
			MinuToHide.SetActive(false);
			InAppProtchase.SetActive(true);
			Pro = 1;
			CameraTans.GetComponent<UltimateOrbitCamera>().enabled  = false;
		}
		else if (Pro == 1) { 
		Camer.transform.position = new Vector3 (0f, 0.461f, 0.26f);
		Camer.transform.Rotate (0f, 0f, 0f);
		    CameraTans.GetComponent<UltimateOrbitCamera>().enabled  = true;
			InAppProtchase.SetActive(false);
			MinuToHide.SetActive(true);
			Pro = 0;
		}
 	}
	/* end protchase */
	/* rear scall wheels */
	public void Wheel_scale_Rear ()
	{
		// Only the pref is written for the rear; unlike the front, no rear wheel transform is
		// scaled here.
		PlayerPrefs.SetFloat("Rearwheelscall",WheelRearScall);
	}
	public void FindeWheelsTest()
	{

	}
	/// <summary>
	/// Values fed in by the slider callbacks below; each _change method stores its value and then
	/// calls the matching apply-or-save method.
	/// </summary>
	float WheelFrontScall = 1f;
	float WheelRearScall = 1f;
	float WheelFrontDrift = 1f;
	float WheelRearDrift = 1f;
	public void WheelRearScall_change(float WheelReae)
	{
		WheelRearScall = WheelReae;
		Wheel_scale_Rear();
	}
	public void WheelFrontScall_change(float WheelFront)
	{
		WheelFrontScall = WheelFront;
		Wheel_scale_Front();
	}
	public void WheelFrontDrift_change(float WheelFront)
	{
		WheelFrontDrift = WheelFront;
		Wheel_Drift_Front();
	}
	public void WheelRearDrift_change(float WheelFront)
	{
		WheelRearDrift = WheelFront;
		Wheel_Drift_Rear();
	}
	/*start subsbintions */
	
	public float susp =0.2f;
	public float suspR = 0.2f;
	public float wheelsHafartalFRONT = 0.2f;
	public float wheelsHafartalFR=0.2f;
	
	public void Sussbintions_Parameters_Front()
	{
		// The tagged colliders are looked up once and cached; later calls reuse them for as long
		// as WheelFL stays non-null.
		if(WheelFL == null)
		{
			WheelFL = GameObject.FindGameObjectWithTag("FL").GetComponent<WheelCollider>();
			WheelFR = GameObject.FindGameObjectWithTag("FR").GetComponent<WheelCollider>();
		}
		WheelFR.suspensionDistance = susp;
		WheelFL.suspensionDistance = susp;
		PlayerPrefs.SetFloat("frontsuss",susp);
	}
	public void Sussbintions_front(float susspi)
	{
		susp = susspi;
		Sussbintions_Parameters_Front();
	}
	public void wheelsHafartal_Parameters_Front()
	{
		if(WheelFLX == null)
		{
			WheelFLX = GameObject.FindGameObjectWithTag("FL");
			WheelFRX = GameObject.FindGameObjectWithTag("FR");
			WheelRLX = GameObject.FindGameObjectWithTag("RL");
			WheelRRX = GameObject.FindGameObjectWithTag("RR");
		}
		// Left wheels get the negated angle and right wheels the positive one, so the two sides
		// tilt as mirror images, and all four use the front value. For a value of 3, FL and RL get
		// Euler z -3 and FR and RR get +3; setting localRotation replaces any other local rotation
		// these objects had.
		WheelFLX.transform.localRotation = Quaternion.Euler(0, 0, (-1*wheelsHafartalFRONT));
		WheelFRX.transform.localRotation = Quaternion.Euler(0, 0, wheelsHafartalFRONT);
		
		WheelRLX.transform.localRotation = Quaternion.Euler(0, 0, (-1*wheelsHafartalFRONT));
		WheelRRX.transform.localRotation = Quaternion.Euler(0, 0, wheelsHafartalFRONT);
		PlayerPrefs.SetFloat("wheelsHafartal",wheelsHafartalFRONT);
	}
	public void wheelsHafarta_front(float Value)
	{
		wheelsHafartalFRONT = Value;
		wheelsHafartal_Parameters_Front();
	}
	
	public void Sussbintions_Parameters_Rear()
	{
		// Same one-time lookup as the front, here keyed on WheelRL being null.
		if(WheelRL == null)
		{
			WheelRL = GameObject.FindGameObjectWithTag("RL").GetComponent<WheelCollider>();
			WheelRR = GameObject.FindGameObjectWithTag("RR").GetComponent<WheelCollider>();
		}
		WheelRL.suspensionDistance = suspR;
		WheelRR.suspensionDistance = suspR;
		PlayerPrefs.SetFloat("Rearsuss",suspR);
	}
	public void Sussbintions_Rear(float susspiR)
	{
		suspR = susspiR;
		Sussbintions_Parameters_Rear();
	}
	/*end subsbintions */
	/* start protchase animation */
	public void PackerAnimations (int isOut)
	{
		Packer.SetActive(true);
		// Opening needs isOut 1 while the panel is closed, but closing happens on any call while
		// it is open, whatever isOut is; the HSVPicker component is disabled in both branches.
		if (PackerAnim == 0 && isOut == 1)
		{
			Packer.GetComponent<HSVPicker>().enabled = false;
			Packer.animation["PackerAnim"].speed = 1;
			Packer.animation.Play ();
			PackerAnim = 1;
		}
		else if(PackerAnim == 1)
		{
			// A negative speed with time set to the clip length plays the clip backwards from its
			// end and returns the panel to its start pose; every toggle in this class uses the
			// same pair.
			Packer.animation["PackerAnim"].speed = -1;
			Packer.animation["PackerAnim"].time = Packer.animation["PackerAnim"].length;
			Packer.animation.Play ();
			PackerAnim = 0;
			Packer.GetComponent<HSVPicker>().enabled = false;
		}
	}
	/* end protchase animation */
	/* start suspintion animation */
	public void Sussbintions_wheels ()
	{
		if (Sussbin == 0)
		{
			Sussbintions.animation["Subsbintions"].speed = 1;
			Sussbintions.animation.Play ();
			Sussbin = 1;
		}
		else if(Sussbin == 1)
		{
			Sussbintions.animation["Subsbintions"].speed = -1;
			Sussbintions.animation["Subsbintions"].time = Sussbintions.animation["Subsbintions"].length;
			Sussbintions.animation.Play ();
			Sussbin = 0;
		}
	}
	/* end suspintion animation */
	/* start scall animation */
	public void Scall_wheels ()
	{
		if (WhScall == 0)
		{
			// The object is activated before its forward clip so that it is visible while the clip
			// plays.
			WheelScall.SetActive(true);
			WheelScall.animation["Subsbintions"].speed = 1;
			WheelScall.animation.Play ();
			WhScall = 1;
		}
		else if(WhScall == 1)
		{
			WheelScall.animation["Subsbintions"].speed = -1;
			WheelScall.animation["Subsbintions"].time = WheelScall.animation["Subsbintions"].length;
			WheelScall.animation.Play ();
			WhScall = 0;
			// Deactivates WheelScall after ActiveWait's one-second delay, which lets the reverse
			// clip play first.
			StartCoroutine(ActiveWait(3));
		}
	}
	/* end scall animation */
	/* start button wheels */
	public void Wheel_Drift ()
	{
		if (WhDrift == 0)
		{
			WheelDrift.SetActive(true);
			WheelDrift.animation["Subsbintions"].speed = 1;
			WheelDrift.animation.Play ();
			WhDrift = 1;
		}
		else if(WhDrift == 1)
		{
			WheelDrift.animation["Subsbintions"].speed = -1;
			WheelDrift.animation["Subsbintions"].time = WheelDrift.animation["Subsbintions"].length;
			WheelDrift.animation.Play ();
			WhDrift = 0;
			StartCoroutine(ActiveWait(1));
		}
	}
	/// <summary>
	/// Waits one second and then deactivates the object chosen by code: 1 is WheelDrift, 2 is the
	/// slider at AnimNumb and 3 is WheelScall; any other code does nothing.
	/// </summary>
	IEnumerator ActiveWait(int objectx) {
		yield return new WaitForSeconds(1f);
		if (objectx == 1) {
			WheelDrift.SetActive(false);
		}
		else if (objectx == 2) {
			Wheel_Personal[AnimNumb].SetActive(false);
		}
		else if (objectx == 3) {
			WheelScall.SetActive(false);
		}
	}
	/* end button animation */
	/* testbutton animation */
	public void TESTyagalb ()
	{
		// Closes the open slider panel, but only while the drift panel is open.
		if (WhDrift == 1)
		{
			Wheel_PersonaTest(testObject);
		}
	}
	/* end button animation */
	public void WheelDriftCHecker_Checker()
	{
		// Like the two checkers after it, this closes its panel only when the panel is open, so
		// calling it never opens one.
		if (WhDrift ==1)
		{
			Wheel_Drift ();
		}
	}
	public void WheelScallCHecker_Checker()
	{
		if (WhScall ==1)
		{
			Scall_wheels ();
		}
	}
	public void Sussbintions_Checker()
	{
		if (Sussbin ==1)
		{
			Sussbintions_wheels ();
		}
	}
	public void Personalize_0A ()
	{
		// The DragDrop on the object tagged "projector" is found on first use and cached.
		if(cardecal == null)
		cardecal = GameObject.FindGameObjectWithTag("projector").GetComponent<DragDrop>();
		if (Personalize_ == 0)
		{
			Personalize_0.animation["Personalize_0"].speed = 1;
			Personalize_0.animation.Play ();
			Personalize_ = 1;
			Debug.Log("xxxx"); 
			// xx follows this panel's state, set to 1 when the panel opens and 0 when it closes.
			cardecal.xx = 1;
		}
		else if(Personalize_ == 1)
		{
			Personalize_0.animation["Personalize_0"].speed = -1;
			Personalize_0.animation["Personalize_0"].time = Personalize_0.animation["Personalize_0"].length;
			Personalize_0.animation.Play ();
			Personalize_ = 0;
			Debug.Log("zzzzz"); 
			cardecal.xx = 0;
		}
	}
	IEnumerator Allwait(int waitForWhat, float wait) {
		// Only code 1 does anything: it closes the slider at once, waits the given number of
		// seconds, then toggles the wheel panel and the personalise panel.
		if (waitForWhat == 1)
		{
			Wheel_PersonaTest(testObject);
			yield return new WaitForSeconds(wait);
			Wheel_Personalizea();
			Personalize_0A();
		}
	}
	public void backButton ()
	{
		// StartCoroutine runs Allwait up to its first yield right away, so the slider is already
		// closed and test is 0 before the next check, and the slider is not closed twice.
		if (Wheel_Personaliz == 1)
		{
			StartCoroutine(Allwait(1, 0.1f));
		}
		if (Personalize_ == 0  && test ==1)
		{
			Wheel_PersonaTest(testObject);
		}
	}
	/* end button animation */
	/* testbutton animation */
	public void TESTyaHoob ()
	{
		if (test == 1)
		{
			Wheel_PersonaTest(testObject);
		}
	}
	/* end button animation */
	public void Wheel_Personalizea ()
	{
		if (Wheel_Personaliz == 0)
		{
			Wheel_Personalize.animation["Wheel_Personalize"].speed = 1;
			Wheel_Personalize.animation.Play ();
			Wheel_Personaliz = 1;
		}
		else if (Wheel_Personaliz == 1)
		{
			Wheel_Personalize.animation["Wheel_Personalize"].speed = -1;
			Wheel_Personalize.animation["Wheel_Personalize"].time = Wheel_Personalize.animation["Wheel_Personalize"].length;
			Wheel_Personalize.animation.Play ();
			Wheel_Personaliz = 0;
		}
	}
	public void Wheel_Persona (int AnimNum)
	{
		// Closes any open slider first; when test was 1 this resets it to 0, so the branch below
		// then opens the requested panel and records its index in testObject.
		Wheel_PersonaTest(testObject);
		string animsx = "Car_Color_Slider";
		if (test == 0)
		{
			Wheel_Personal[AnimNum].SetActive(true);
			Wheel_Personal[AnimNum].animation[animsx].speed = 1;
			Wheel_Personal[AnimNum].animation.Play ();
			test = 1;
			testObject = AnimNum;
		}
		else if(test == 1)
		{
			Wheel_Personal[AnimNum].animation[animsx].speed = -1;
			Wheel_Personal[testObject].animation[animsx].time = Wheel_Personal[testObject].animation[animsx].length;
			Wheel_Personal[AnimNum].animation.Play ();
			Wheel_Personal[AnimNum].SetActive(false);
			test = 0;
		}
	}
	public void Wheel_PersonaTest (int AnimNum)
	{
		string animsx = "Car_Color_Slider";
		if(test == 1)
		{
			Wheel_Personal[AnimNum].animation[animsx].speed = -1;
			Wheel_Personal[testObject].animation[animsx].time = Wheel_Personal[testObject].animation[animsx].length;
			Wheel_Personal[AnimNum].animation.Play ();
			Wheel_Personal[AnimNum].SetActive(false);
			test = 0;
		}
	}
	public void CameraMovmints (int Anim)
	{
		// The first call opens the view whatever Anim is, while closing needs Anim 0, so a nonzero
		// Anim does nothing while the view is open; closing also snaps the camera to its home
		// position and enables orbiting again.
		if (CameraColor == 0)
		{
			CameraTans.GetComponent<UltimateOrbitCamera>().enabled  = false;
			Camer.animation["CameraColor"].speed = 1;
			Camer.animation.Play ("CameraColor");
			CameraColor = 1;
		}
		else if(CameraColor == 1 && Anim == 0)
		{
			Camer.animation["CameraColor"].speed = -1;
			Camer.animation["CameraColor"].time = Camer.animation["CameraColor"].length;
			Camer.animation.Play ("CameraColor");	
			Camer.transform.position = new Vector3 (0f, 0.461f, 0.26f);
			Camer.transform.Rotate (0f, 0f, 0f);
		    CameraTans.GetComponent<UltimateOrbitCamera>().enabled  = true;	
			CameraColor = 0;
		}
	}
	public void CameraCheckAnim ()	
	{
		// Passes 0 so that whichever of the two posed camera views is open runs its closing
		// branch.
		if (CameraSubs == 1)
		{
			CameraWheelPers(0);
		}
		if (CameraColor == 1)
		{
			CameraMovmints(0);
		}
	}
	public void CameraWheelPers (int play)
	{
		if (CameraSubs == 0)
		{
			CameraTans.GetComponent<UltimateOrbitCamera>().enabled  = false;
			Camer.animation["CameraSubs"].speed = 1;
			Camer.animation.Play ("CameraSubs");			
			CameraSubs = 1;
		}
		else if(CameraSubs == 1  && play == 0)
		{
			Camer.animation["CameraSubs"].speed = -1;
			Camer.animation["CameraSubs"].time = Camer.animation["CameraSubs"].length;
			Camer.animation.Play ("CameraSubs");			
			Camer.transform.position = new Vector3 (0f, 0.461f, 0.26f);
			Camer.transform.Rotate (0f, 0f, 0f);
		    CameraTans.GetComponent<UltimateOrbitCamera>().enabled  = true;
			CameraSubs = 0;
		}
	}
	public void Wheel_PersonaClose (int AnimNum)
	{
		// Unlike Wheel_PersonaTest, this keeps the panel active while the reverse clip plays and
		// hides it one second later through ActiveWait(2); AnimNumb is stored first because the
		// coroutine reads it after the delay.
		if(test == 1)
		{
			string animsx = "Car_Color_Slider";
			Wheel_Personal[AnimNum].animation[animsx].speed = -1;
			Wheel_Personal[testObject].animation[animsx].time = Wheel_Personal[testObject].animation[animsx].length;
			Wheel_Personal[AnimNum].animation.Play ();
			test = 0;
			AnimNumb = AnimNum;
			StartCoroutine(ActiveWait(2));
		}	
		}
	public void NEXT_BACK(int setit)
 	{
		// The first call shows both arrows whatever setit is; hiding them needs setit 1.
		if (NX_BK == 0)
		{
			string animsx = "BackArow";
			Wheel_Personal[4].animation[animsx].speed = 1;
			Wheel_Personal[4].animation.Play ();
			string animx2 = "NextArow";
			Wheel_Personal[5].animation[animx2].speed = 1;
			Wheel_Personal[5].animation.Play ();
			NX_BK = 1;
		}
		else if(NX_BK == 1 && setit == 1)
		{
			string animsx = "BackArow";
			Wheel_Personal[4].animation[animsx].speed = -1;
			Wheel_Personal[4].animation[animsx].time = Wheel_Personal[4].animation[animsx].length;
			Wheel_Personal[4].animation.Play ();
			string animx2 = "NextArow";
			Wheel_Personal[5].animation[animx2].speed = -1;
			Wheel_Personal[5].animation[animx2].time = Wheel_Personal[5].animation[animx2].length;
			Wheel_Personal[5].animation.Play ();
			NX_BK = 0;
		}
 	}
	public void BackToMain()
	{
	// Opens the loading screen only when the arrows are showing and both the slider and the
	// personalise panel are closed; in any other state the call does nothing.
	if (NX_BK == 1 && test == 0 && Personalize_ == 0)
		{
		LoadingScens.SetActive(true);
		}
	}
	/* end button animation */
}
