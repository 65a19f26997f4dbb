/*
 * Runs the garage screen. It loads car prefabs by path, steps through them with next and back
 * buttons, and shows each car's price and lock state. It buys cars with stored money and saves
 * paint, rim, wheel and window-text choices to PlayerPrefs. The index i is shared by the swap
 * coroutines, the paint methods and the "MyCarSelected" key. Spawned cars are found again by the
 * tags "MyCar" and "carPrice" rather than held as references, so each prefab must carry those
 * tags.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

public class car_man : MonoBehaviour {
    public Material Rim_Color;
    public Material Wheels_Color;
    public Texture Red;
    public Texture Whait;
    public Texture Blue;
    public Texture Green;
    public Texture Black;
    public Texture Silver;
    public Texture Yalow;
    public GameObject rimsParint1;
    public GameObject rimsParint2;
    
    
    public Text myPriceText;
    public Text myMonyTotal;

    public bool deletepre = true;
    public GameObject CoustomizeSETactive;
    public GameObject PlayButton;

	public Button NextB;
	public Button BackB;
	public Text ScoreText;
	public Material[] carsColor;
	/// <summary>
	/// Indexes both carsName and carsColor. During a wrap it briefly holds -1 or carsName.Length.
	/// </summary>
	public int i;
    private int Money;
	/// <summary>
	/// Resources paths. Their order is the browse order and defines the index stored under
	/// "MyCarSelected".
	/// </summary>
	private string[] carsName;

	// windows text: 
	public string textToBeFixed;
	public TextMesh MyText;
    public Text WindowText;
	public char[] mystrings;
	private GameObject TextColore;
	public GameObject destroycar;
	private GameObject Locked;
	private Material xx;
    public GameObject Loading;
    public GameObject GetMoreMoney;


	void Start () {

        // Written before the DeleteAll below, so when deletepre is true this value is erased
        // within the same Start.
        PlayerPrefs.SetInt("carColorSave", 21);

		ScoreText.text = PlayerPrefs.GetInt ("ToatalScore").ToString();
		carsName = new string[] { "Prefabs/new_cars/F_0_02duramaxpack_16","Prefabs/new_cars/F_0_86-chevy-dually_29","Prefabs/new_cars/F_0_2011-ford-expedition","Prefabs/new_cars/F_0_2011-FORD-EXPEDITION (1)","Prefabs/new_cars/F_0_Cadillac-Escalade_13","Prefabs/new_cars/F_0_Cadillac-Escalade_13 1","Prefabs/new_cars/F_0_carnamns","Prefabs/new_cars/F_0_cavalcade-fsv_14","Prefabs/new_cars/F_0_fm3_cayenne","Prefabs/new_cars/F_0_fm3_cherokee","Prefabs/new_cars/F_0_Granger_17","Prefabs/new_cars/F_0_SUBURBAN","Prefabs/new_cars/F_0_Tha3louba_10","Prefabs/new_cars/F_0_Toyota-Hilux-4WD 1","Prefabs/new_cars/F_0_Toyota-Hilux-V6-extraCab_19","Prefabs/new_cars/P_2000_2011-GMC-Sierra-Chrome-package_15","Prefabs/new_cars/P_10000_Componente__20",
			 "Prefabs/new_cars/P_15000_touaregVW","Prefabs/new_cars/P_20000_toyota-land-cruiser FIX","Prefabs/new_cars/P_25000_taho-wip","Prefabs/new_cars/P_30000_GMC_Yukon_3","Prefabs/new_cars/P_35000_Nissan-Patrol-LE-_20","Prefabs/new_cars/P_40000_GMC-Topkick","Prefabs/new_cars/P_40000_Toyota-Hilux-4WD","Prefabs/new_cars/P_45000_towtruck-iv-pickup_14","Prefabs/new_cars/P_50000_2015-f150_27","Prefabs/new_cars/P_50000_low-suburban","Prefabs/new_cars/P_50000_toyota_22","Prefabs/new_cars/P_75000_2013-Mercedes-Benz-G63-AMG_25","Prefabs/new_cars/P_100000_File_Toyota_LC_Prado_38","Prefabs/new_cars/F_0_patrolzzz","Prefabs/new_cars/F_0_lexus-400h_FIX","Prefabs/new_cars/f_0_hoda acordFix","Prefabs/new_cars/f_0_LF-Sonata fix","Prefabs/new_cars/f_0_2011-Chevrolet-Caprice-PPV",
			 "Prefabs/new_cars/f_0_camryFix","Prefabs/new_cars/f_0_scniaxx","Prefabs/new_cars/f_0_rangerover","Prefabs/new_cars/f_0_GMC_454","Prefabs/new_cars/f_0_ChevroletLuminass","Prefabs/new_cars/f_0_zTOYOTA_LC 100_Denus","Prefabs/new_cars/F_0_fm3_camaro_2010","Prefabs/new_cars/F_0_ford musting2010","Prefabs/new_cars/F_0_e200 mercedes","Prefabs/new_cars/F_0_bently","Prefabs/new_cars/F_0_Victoria","Prefabs/new_cars/F_0_fm3_190emersedes","Prefabs/new_cars/F_0_nissan350z","Prefabs/new_cars/F_0_gtr_80","Prefabs/new_cars/f_0_ToyotaHiluxDoubleCabxmx","Prefabs/new_cars/F_0_2008 GMC Yukon","Prefabs/new_cars/F_0_Chevrolet_Suburban_2xx015","Prefabs/new_cars/F_0_dedson",
			 "Prefabs/new_cars/F_0_Ford Taurus 2010 SHO","Prefabs/new_cars/F_0_2013 Hyundai Genesis Coupé","Prefabs/new_cars/F_0_audir8","Prefabs/new_cars/F_0_skyLineGtr2002","Prefabs/new_cars/F_0_gTR 2015" };


        if (deletepre)
        {
            // Removes every PlayerPrefs key, including money, owned cars and settings stored by
            // other scripts. This happens on each Start while deletepre is true.
            PlayerPrefs.DeleteAll();
        }

        // IsStart2 guards a one-time grant of 100000 money. After DeleteAll it reads 0 again, so
        // the grant repeats; for example, 0 becomes 100000.
        if (PlayerPrefs.GetInt("IsStart2",0) == 0)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 100000);
            PlayerPrefs.SetInt("myOo", 2);
            PlayerPrefs.SetInt("IsStart2", 1);
        }        


        Money = PlayerPrefs.GetInt("money");
        myMonyTotal.text = Money.ToString();
        // GetPrice runs at 0.5 s, after carWait has spawned the car at 0.2 s, so its carPrice
        // object can be found.
        StartCoroutine(Allwait());

        // Looked up once here and toggled later. FindGameObjectWithTag only finds active objects,
        // so the Locked object must be active at this point.
        Locked = GameObject.FindGameObjectWithTag("Locked");

        StartCoroutine(carWait());

    }
    public void AddTextToWindows()
    {
        if (MyText == null)
        {
            // Found on first use and reused on later calls.
            MyText = GameObject.FindGameObjectWithTag("WindowsString").GetComponent<TextMesh>();
        }
        textToBeFixed = WindowText.text;
        // The output of ArabicFixer.Fix, not the raw input, is what gets saved under
        // "WindowsString".
        MyText.text = ArabicSupport.ArabicFixer.Fix(textToBeFixed);

        PlayerPrefs.SetString("WindowsString", MyText.text);

    }
    /// <summary>
    /// x from 1 to 6 picks a color. Other values leave the color unchanged but are still stored
    /// under "TextColore".
    /// </summary>
    public void TextColoreChanger(int x)
    {
        if (TextColore == null)
        {
            TextColore = GameObject.FindGameObjectWithTag("WindowsString");
        }        
        if (x == 1)
        {
            // Renderer.material gives this renderer its own material instance, so the shared
            // material is not changed.
            TextColore.GetComponent<Renderer>().material.color = Color.black;
        }
        if (x == 2)
        {
            TextColore.GetComponent<Renderer>().material.color = Color.white;
        }
        if (x == 3)
        {
            TextColore.GetComponent<Renderer>().material.color = Color.gray;
        }
        if (x == 4)
        {
            TextColore.GetComponent<Renderer>().material.color = Color.red;
        }
        if (x == 5)
        {
            TextColore.GetComponent<Renderer>().material.color = Color.blue;
        }
        if (x == 6)
        {
            TextColore.GetComponent<Renderer>().material.color = Color.green;
        }
        PlayerPrefs.SetInt("TextColore", x);

    }
    IEnumerator carWait()
    {
        yield return new WaitForSeconds(0.2f);
        // Uses the saved index, falling back to the current i when no key exists.
        i = PlayerPrefs.GetInt("MyCarSelected", i);

        Instantiate(Resources.Load(carsName[i], typeof(GameObject)), this.gameObject.transform.position, this.gameObject.transform.rotation);

        // Instantiate's return value is not kept, so the spawned car is found again by its tag.
        destroycar = GameObject.FindGameObjectWithTag("MyCar");

    }
    IEnumerator Allwait()
    {
        yield return new WaitForSeconds(0.5f);
        GetPrice();
    }
    public void nextcar()
    {


        StartCoroutine(CarsNextButton());
    }
    public void EnableCoustomColor()
    {
        GameObject.FindGameObjectWithTag("MyCar").GetComponent<ColorPickerTester>().SetCoustom();
    }

	/// <summary>
	/// Both buttons are disabled for the whole swap so a second press cannot start an overlapping
	/// swap on the same i.
	/// </summary>
	IEnumerator CarsNextButton()
	{
		if (i < carsName.Length - 1) {

			NextB.interactable = false;
			BackB.interactable = false;
			yield return new WaitForSeconds (0.5f);
			destroycar = GameObject.FindGameObjectWithTag("MyCar");
			Destroy (destroycar);
			Resources.UnloadUnusedAssets ();
			// Loads the next car before incrementing. For example, i 3 loads carsName[4] and then
			// i becomes 4.
			Instantiate (Resources.Load (carsName [i + 1], typeof(GameObject)), this.gameObject.transform.position, this.gameObject.transform.rotation);
			i = i + 1;
            // Destroy takes effect at the end of the frame. Waiting lets the old car go and the
            // new car's carPrice object appear before GetPrice searches for it.
            yield return new WaitForSeconds(0.1f);

            GetPrice();
            PlayerPrefs.SetInt("MyCarSelected", i);
			NextB.interactable = true;
			BackB.interactable = true;

		} else {
			// Reached only at the last car; from i -1 the swap runs again and loads car 0.
			i = -1;
			StartCoroutine(CarsNextButton());
		}
	}
    /// <summary>
    /// Reads price and name from the object tagged "carPrice". A stored 1 under that name means
    /// owned: lock and price are hidden, and customize and play are shown. Otherwise the lock is
    /// shown and those buttons are hidden. If no such object exists, the null lookup throws, and
    /// the catch treats the car as unlocked.
    /// </summary>
    public void GetPrice()
    {
        try
        {

            if (GameObject.FindGameObjectWithTag("carPrice").activeInHierarchy)
            {
                myPriceText.text = GameObject.FindGameObjectWithTag("carPrice").GetComponent<carInfo>().carPrice.ToString();
                string carNameFindKye = GameObject.FindGameObjectWithTag("carPrice").GetComponent<carInfo>().carName;
                // A missing key reads 0, so cars never bought count as locked.
                int carNameFindKyeIsOpend = PlayerPrefs.GetInt(carNameFindKye);
                if(carNameFindKyeIsOpend == 1)
                {
                    Locked.SetActive(false);
                    CoustomizeSETactive.SetActive(true);
                    myPriceText.text = string.Empty;
                    PlayButton.SetActive(true);
                }else
                {
                    Locked.SetActive(true);
                    CoustomizeSETactive.SetActive(false);
                    PlayButton.SetActive(false);
                }

            }



        }
        catch (Exception)
        {
            myPriceText.text = string.Empty;
            Locked.SetActive(false);
            CoustomizeSETactive.SetActive(true);
            PlayButton.SetActive(true);
        }
    }
	public void backcar()
	{
		StartCoroutine(CarsBackButton());
	}

	IEnumerator CarsBackButton()
	{
		// Mirror of CarsNextButton, stepping i down by one. For example, i 5 loads carsName[4] and
		// then i becomes 4.
		if (i > 0) {
			
			NextB.interactable = false;
			BackB.interactable = false;
			yield return new WaitForSeconds (0.5f);
			Destroy (GameObject.FindGameObjectWithTag ("MyCar"));
			Resources.UnloadUnusedAssets ();
			Instantiate (Resources.Load(carsName[i-1],typeof(GameObject)), this.gameObject.transform.position, this.gameObject.transform.rotation);
			i = i - 1;

            // Waits 0.2 s here against 0.1 s when stepping forward, for the same reason of
            // deferred Destroy.
            yield return new WaitForSeconds(0.2f);
            GetPrice();
            PlayerPrefs.SetInt ("MyCarSelected", i);
			NextB.interactable = true;
			BackB.interactable = true;
		} else {
			// Reached only at index 0; from i carsName.Length the swap runs again and loads the
			// last car (Length - 1).
			i = carsName.Length;
			StartCoroutine(CarsBackButton());
        }

	}
	/// <summary>
	/// Paint methods retexture carsColor[i], so an i beyond carsColor's length throws
	/// IndexOutOfRangeException. Indices 0–5 go to "carColorSave", and "IsCoustom" is set to 0 to
	/// mark a preset over a custom color.
	/// </summary>
	public void color_White(){
		carsColor[i].mainTexture = Whait;
		PlayerPrefs.SetInt ("carColorSave",0);
        PlayerPrefs.SetInt("IsCoustom",0);
    }
	public void color_Silver(){

		carsColor[i].mainTexture = Silver;
		PlayerPrefs.SetInt ("carColorSave",1);
        PlayerPrefs.SetInt("IsCoustom",0);
    }
	public void color_Red(){

		carsColor[i].mainTexture = Red;
		PlayerPrefs.SetInt ("carColorSave",2);
        PlayerPrefs.SetInt("IsCoustom",0);
    }
	public void color_Blue(){

		carsColor[i].mainTexture = Blue;
		PlayerPrefs.SetInt ("carColorSave",3);
        PlayerPrefs.SetInt("IsCoustom",0);

    }
	public void color_Green(){

		carsColor[i].mainTexture = Green;
		PlayerPrefs.SetInt ("carColorSave",4);
        PlayerPrefs.SetInt("IsCoustom", 0);

    }
	public void color_Black(){

		carsColor[i].mainTexture = Black;
		PlayerPrefs.SetInt ("carColorSave",5);
        PlayerPrefs.SetInt("IsCoustom", 0);

    }
	public void LoadLevelTest (){
        Loading.SetActive(true);
	}
	//Rim:
	public void Rim_White(){
		// Rim methods all share the single Rim_Color material. Indices 0–6 go to "carRimSave".
		Rim_Color.mainTexture = Whait;
		PlayerPrefs.SetInt ("carRimSave",0);
	}
	public void Rim_Silver(){
		
		Rim_Color.mainTexture = Silver;
		PlayerPrefs.SetInt ("carRimSave",1);
		
	}
	public void Rim_Red(){
		
		Rim_Color.mainTexture = Red;
		PlayerPrefs.SetInt ("carRimSave",2);
		
	}
	public void Rim_Blue(){
		
		Rim_Color.mainTexture = Blue;
		PlayerPrefs.SetInt ("carRimSave",3);
		
	}
	public void Rim_Green(){
		
		Rim_Color.mainTexture = Green;
		PlayerPrefs.SetInt ("carRimSave",4);
		
	}
	public void Rim_Black(){
		
		Rim_Color.mainTexture = Black;
		PlayerPrefs.SetInt ("carRimSave",5);

	}
	public void Rim_Yalow(){
		
		Rim_Color.mainTexture = Yalow;
		PlayerPrefs.SetInt ("carRimSave",6);
		
	}
	//Wheel:
	public void Wheel_White(){
		// Wheel methods set Wheels_Color with alpha 0. They store the same RGB under "Red",
		// "green" and "Blue", and a separate index 0–7 under "Smoke".
		Wheels_Color.color = new Color (0.39215687f,0.39215687f,0.39215687f,0);
		PlayerPrefs.SetFloat ("Red",0.39215687f);
		PlayerPrefs.SetFloat ("green",0.39215687f);
		PlayerPrefs.SetFloat ("Blue",0.39215687f); 
		PlayerPrefs.SetInt ("Smoke",0);
        
    }
    public void Wheel_Yallow(){

		Wheels_Color.color = new Color (0.23529412f,0.23529412f,0,0);
		PlayerPrefs.SetFloat ("Red",0.23529412f);
		PlayerPrefs.SetFloat ("green",0.23529412f);
		PlayerPrefs.SetFloat ("Blue",0); 
		PlayerPrefs.SetInt ("Smoke",1);
	}
    public void Wheel_Red(){
		
		Wheels_Color.color = new Color (0.2f,0,0,0);
		PlayerPrefs.SetFloat ("Red",0.2f);
		PlayerPrefs.SetFloat ("green",0);
		PlayerPrefs.SetFloat ("Blue",0); 
		PlayerPrefs.SetInt ("Smoke",2);
	}
    public void Wheel_Blue(){
		
		Wheels_Color.color = new Color (0f,0f,0.2f,0);
		PlayerPrefs.SetFloat ("Red",0);
		PlayerPrefs.SetFloat ("green",0);
		PlayerPrefs.SetFloat ("Blue",0.2f); 
		PlayerPrefs.SetInt ("Smoke",3);
	}
    public void Wheel_Green(){
		
		Wheels_Color.color = new Color (0f,0.2f,0f,0);
		PlayerPrefs.SetFloat ("Red",0);
		PlayerPrefs.SetFloat ("green",0.2f);
		PlayerPrefs.SetFloat ("Blue",0); 
		PlayerPrefs.SetInt ("Smoke",4);
	}
    public void Wheel_Black(){
		
		Wheels_Color.color = new Color (0.29411766f,0.29411766f,0.29411766f,0);
		PlayerPrefs.SetFloat ("Red",0.29411766f);
		PlayerPrefs.SetFloat ("green",0.29411766f);
		PlayerPrefs.SetFloat ("Blue",0.29411766f); 
		PlayerPrefs.SetInt ("Smoke",5);
	}
    public void Wheel_pink(){
		
		Wheels_Color.color = new Color (0.36862746f,0.25490198f,0.36862746f,0);
		PlayerPrefs.SetFloat ("Red", 0.36862746f);
		PlayerPrefs.SetFloat ("green", 0.25490198f);
		PlayerPrefs.SetFloat ("Blue", 0.36862746f); 
		PlayerPrefs.SetInt ("Smoke",6);
	}
    public void Wheel_cayn(){
		
		Wheels_Color.color = new Color (0,0.21176471f,0.21176471f,0);
		PlayerPrefs.SetFloat ("Red",0);
		PlayerPrefs.SetFloat ("green",0.21176471f);
		PlayerPrefs.SetFloat ("Blue",0.21176471f); 
		PlayerPrefs.SetInt ("Smoke",7);
	}
    /// <summary>
    /// Rereads money from PlayerPrefs rather than using the cached field. Equal money is enough to
    /// buy: 100000 against a price of 15000 leaves 85000, and the car's name key is set to 1, the
    /// flag GetPrice checks. Short money opens GetMoreMoney and changes nothing.
    /// </summary>
    public void chickPaymint()
    {
        
        Money = PlayerPrefs.GetInt("money");
        int price = GameObject.FindGameObjectWithTag("carPrice").GetComponent<carInfo>().carPrice;
        if (Money >= price)
        {
            string carNameFindKye = GameObject.FindGameObjectWithTag("carPrice").GetComponent<carInfo>().carName;
            // Sets the ownership flag before deducting money, both in PlayerPrefs.
            PlayerPrefs.SetInt(carNameFindKye, 1);
            PlayerPrefs.SetInt("money", Money - price);
            myMonyTotal.text = (Money - price).ToString();
            CoustomizeSETactive.SetActive(true);
            PlayButton.SetActive(true);
            myPriceText.text = string.Empty;
            Locked.SetActive(false);


        }else
        {
            GetMoreMoney.SetActive(true);
        }

    }
}
