using UnityEngine;

public class CreateFX : MonoBehaviour
{
	public GameObject fxCircle;

	// Use this for initialization
	void Start ()
	{
		
	}

	// Update is called once per frame
	void Update ()
	{
		
	}
	void OnTriggerEnter (Collider _hit)
	{
		if (_hit.tag == "Sphere") {
			// The effect is not parented, so it stays where the trigger fired while this object
			// moves on.
			Instantiate(fxCircle, transform.position, Quaternion.identity);
		}
	}
}
