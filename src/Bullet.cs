using UnityEngine;
using System.Collections;

public class Bullet : MonoBehaviour {
	public int BulletSpeed=10;
	
	// Use this for initialization
	void Start () {
		StartCoroutine(Bulet());
	}
	
	// Update is called once per frame
	void Update () {
		// Moves along the local forward axis at BulletSpeed units per second, independent of frame
		// rate.
		transform.position +=transform.TransformDirection(new Vector3( 0,0,BulletSpeed*Time.deltaTime));
	}
	
	IEnumerator Bulet()
	{
		
		yield return new WaitForSeconds(2.0f);
		Destroy(gameObject);
	}
	
	
}
