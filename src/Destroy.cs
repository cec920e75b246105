using UnityEngine;

public class Destroy : MonoBehaviour
{
	public float timeDestroy;

	// Use this for initialization
	void Start ()
	{
		// Removal is scheduled once at Start; with timeDestroy at 0 the object goes at the end of
		// the frame.
		Destroy (gameObject, timeDestroy);
	}

	// Update is called once per frame
	void Update ()
	{
		
	}
}
