/*
 * Spawns cars one after another from a fixed list of prefab paths at this object's position. Start
 * must run before LoadCars, because Start builds the list. Each LoadCars call removes the current
 * tagged car, spawns the entry at i, then moves i on to the next entry.
 */
using UnityEngine;

public class TestResorse : MonoBehaviour {

/// <summary>
/// Null until Start runs, so calling LoadCars earlier throws.
/// </summary>
string[] cars;
/// <summary>
/// Public, so the starting car can be set from outside; it must be between 0 and 64, or cars[i]
/// throws.
/// </summary>
public int i;
	
	// Use this for initialization
	void Start () {
// Resources.Load takes these paths relative to a Resources folder, without a file extension.
cars= new string[]{
"Prefabs/toyota",
"Prefabs/fm3_206cpegout",
"Prefabs/thaerAz3er 320 1970",
"Prefabs/boznemer",
"Prefabs/kia forte",
"Prefabs/Impala",
"Prefabs/alpharome",
"Prefabs/fm3_beetleVW",
"Prefabs/Hyundai Sonata 2011",
"Prefabs/Nissan Patrol",
"Prefabs/suparu",
"Prefabs/fm3_190emersedes",
"Prefabs/dodgeram",
"Prefabs/Victoria",
"Prefabs/rangerover",
"Prefabs/albes 320",
"Prefabs/Audi TT",
"Prefabs/SUBURBAN",
"Prefabs/ford_taurus",
"Prefabs/bently",
"Prefabs/bmwx5",
"Prefabs/fm3_911_1982porsch",
"Prefabs/fordmusting1970",
"Prefabs/bmwx6",
"Prefabs/cadillaccts2011",
"Prefabs/chrverloot corvet2006",
"Prefabs/crizleer300c",
"Prefabs/dodgechallenger",
"Prefabs/e200 mercedes",
"Prefabs/austin martin",
"Prefabs/fm3_cayenne",
"Prefabs/fm3_camaro_2010",
"Prefabs/fm3_evo9lancer",
"Prefabs/fm3_chevelle1970",
"Prefabs/fm3_evo10mitsubishi",
"Prefabs/ford musting2010",
"Prefabs/fm3_cherokee",
"Prefabs/dodgechallenger_1970",
"Prefabs/jaguar2012",
"Prefabs/jaguar",
"Prefabs/lambomurcellago",
"Prefabs/mercedes1965300sl",
"Prefabs/touaregVW",
"Prefabs/mersedes2005slr",
"Prefabs/minicoper",
"Prefabs/nisan GTR",
"Prefabs/nissan350z",
"Prefabs/bmwm6",
"Prefabs/ferrari2013x 1",
"Prefabs/audir8",
"Prefabs/Ford_Falcon",
"Prefabs/inzo_458",
"Prefabs/fm3_sls2010mercesdse",
"Prefabs/fm3_ford_gt",
"Prefabs/fm3_aventon",
"Prefabs/fm3_911scporsh",
"Prefabs/mercedes2012ml63",
"Prefabs/ferrari2013x",
"Prefabs/kingston",
"Prefabs/pagni",
"Prefabs/Nissan Skyline V-spec",
"Prefabs/MAC",
"Prefabs/scnia",
"Prefabs/DAF1",
"Prefabs/bugati",



};
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void LoadCars()
	{
		// Destroy only takes effect at the end of the frame, so the old car still exists while the
		// new one spawns.
		Destroy(GameObject.FindGameObjectWithTag("MyCar"));

		// If a path matches no asset, Resources.Load returns null and Instantiate throws.
		Instantiate(Resources.Load(cars[i], typeof(GameObject)), gameObject.transform.position, gameObject.transform.rotation);
		// Wraps around the 65 entries: when i is 64, (64 + 1) % 65 gives 0.
		i = (i + 1) % cars.Length;
	}




}
