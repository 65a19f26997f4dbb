/*
 * Places the object at a random local z between -1.5 and 1.5. Each SnowBall-tagged trigger is
 * destroyed and shrinks the object by decreaseScale, half that on y. The object is removed once x
 * scale reaches zero.
 */
using UnityEngine;

public class SnowManController : MonoBehaviour {

	[SerializeField]
	private float decreaseScale;

	// Use this for initialization
	void Start () 
	{
		float randomZCoordinate = Random.Range(-1.5f, 1.5f);
		transform.localPosition = new Vector3(
			transform.localPosition.x, 
			transform.localPosition.y, 
			randomZCoordinate
			);
	}

	// Update is called once per frame
	void Update () 
	{

	}

	void OnTriggerEnter(Collider otherObject)
	{
		if(otherObject.tag == "SnowBall")
		{
			Destroy(otherObject.gameObject);


			transform.localScale -= new Vector3(decreaseScale, decreaseScale / 2, decreaseScale);

			if(transform.localScale.x <= 0.0f)
			{
				Destroy(gameObject);
			}
		}
	}
}
