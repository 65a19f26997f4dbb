/*
 * Swaps the rims shown on a car by parenting one of three rim sets onto four wheel anchors. Each
 * change method looks up the anchors by tag and the objects named FLW, FRW, RLW and RRW by name,
 * then moves each rim under its anchor. The two non-default changes and resetRims also reparent
 * the named objects under rimsParint2.
 */
using UnityEngine;
public class Wheels_Script : MonoBehaviour
{

	public  GameObject rimsParint1;
	public  GameObject rimsParint2;
	public  GameObject rimsParint3;
	public  GameObject G1rimFL;
    public  GameObject G1rimFR;
    public  GameObject G1rimRL;
    public  GameObject G1rimRR;
    public  GameObject G2rimFL;
    public  GameObject G2rimFR;
    public  GameObject G2rimRL;
    public  GameObject G2rimRR;
	public  GameObject G3rimFL;
    public  GameObject G3rimFR;
    public  GameObject G3rimRL;
    public  GameObject G3rimRR;
    public  GameObject wheelFL;
    public  GameObject wheelFR;
    public  GameObject wheelRL;
    public  GameObject wheelRR;
    public  GameObject RwheelFL;
    public  GameObject RwheelFR;
    public  GameObject RwheelRL;
    public  GameObject RwheelRR;
	public  GameObject TwheelFL;
    public  GameObject TwheelFR;
    public  GameObject TwheelRL;
    public  GameObject TwheelRR;
    
    /// <summary>
    /// ChangeRimsDefult repeats both lookups itself, so any inspector values in the wheel and
    /// Rwheel fields are replaced at startup.
    /// </summary>
    void Start ()
    {
	    getCarWheelsPositions();
	    ChangeRimsDefult();
	    GetOldWheelPositions();
	    
    }

    /// <summary>
    /// FindGameObjectWithTag returns null when no active object has the tag, and the change methods
    /// then throw on first use of that field.
    /// </summary>
    void getCarWheelsPositions()
    {
	    wheelFL = GameObject.FindGameObjectWithTag("FLW");
	    wheelFR = GameObject.FindGameObjectWithTag("FRW");
	    wheelRL = GameObject.FindGameObjectWithTag("RLW");
        wheelRR = GameObject.FindGameObjectWithTag("RRW");
    }
	 void GetOldWheelTransform()
	{
		
        TwheelFL = GameObject.Find("FLP");
        TwheelFR = GameObject.Find("FRP");
        TwheelRL = GameObject.Find("RLP");
        TwheelRR = GameObject.Find("RRP");
    }
	/// <summary>
	/// Uses the same four strings as the tag lookup, but matches them as names; Find only sees
	/// active objects.
	/// </summary>
	void GetOldWheelPositions()
	{
		RwheelFL = GameObject.Find("FLW");
        RwheelFR = GameObject.Find("FRW");
        RwheelRL =GameObject.Find("RLW");
        RwheelRR = GameObject.Find("RRW");
	}
	/// <summary>
	/// Refreshes the name lookups first, so the reparenting acts on the objects that exist now.
	/// </summary>
	public void resetRims()
	{
    	GetOldWheelPositions();
    	RwheelFL.transform.parent = rimsParint2.transform;
        RwheelFR.transform.parent = rimsParint2.transform;
        RwheelRL.transform.parent = rimsParint2.transform;
        RwheelRR.transform.parent = rimsParint2.transform;

	}
	public void ChangeRimsOne()
    {
        getCarWheelsPositions();
        GetOldWheelPositions();
        G2rimFL.transform.parent = wheelFL.transform;
        // Setting the parent keeps the rim's world pose, so its position is then snapped to the
        // anchor's origin; rotation and scale stay as they were.
        G2rimFL.transform.position = wheelFL.transform.position;
        
        G2rimFR.transform.parent = wheelFR.transform;
        G2rimFR.transform.position = wheelFR.transform.position;
        
        G2rimRL.transform.parent = wheelRL.transform;
        G2rimRL.transform.position = wheelRL.transform.position;
        G1rimRL.transform.Rotate(new Vector3(0,0,0));
        
        G2rimRR.transform.parent = wheelRR.transform;
        G2rimRR.transform.position = wheelRR.transform.position;

        // Reparenting also keeps their world pose, so they move in the hierarchy, not in space.
        RwheelFL.transform.parent = rimsParint2.transform;
        RwheelFR.transform.parent = rimsParint2.transform;
        RwheelRL.transform.parent = rimsParint2.transform;
        RwheelRR.transform.parent = rimsParint2.transform;



    }

	public void ChangeRimsTow()
    {
	    getCarWheelsPositions();
	    GetOldWheelPositions();
        
        // Same steps as ChangeRimsOne, using the third rim set.
        G3rimFL.transform.parent = wheelFL.transform;
        G3rimFL.transform.position = wheelFL.transform.position;
        
        G3rimFR.transform.parent = wheelFR.transform;
        G3rimFR.transform.position = wheelFR.transform.position;

        G3rimRL.transform.parent = wheelRL.transform;
        G3rimRL.transform.position = wheelRL.transform.position;

        G3rimRR.transform.parent = wheelRR.transform;
	    G3rimRR.transform.position = wheelRR.transform.position;

	    RwheelFL.transform.parent = rimsParint2.transform;
        RwheelFR.transform.parent = rimsParint2.transform;
        RwheelRL.transform.parent = rimsParint2.transform;
        RwheelRR.transform.parent = rimsParint2.transform;

	}



	public void ChangeRimsDefult()
    {
		getCarWheelsPositions();
        GetOldWheelPositions();
        
        // Attaches the first set only; unlike the other two changes, the named objects are looked
        // up but left where they are.
        G1rimFL.transform.parent = wheelFL.transform;
        G1rimFL.transform.position = wheelFL.transform.position;
        
        G1rimFR.transform.parent = wheelFR.transform;
        G1rimFR.transform.position = wheelFR.transform.position;
        
        G1rimRL.transform.parent = wheelRL.transform;
        G1rimRL.transform.position = wheelRL.transform.position;
        
        G1rimRR.transform.parent = wheelRR.transform;
        G1rimRR.transform.position = wheelRR.transform.position;
    }

   
}
