using UnityEngine;
using System.Collections;

public class GenerateSphere : MonoBehaviour {

	/// <summary>
	/// Spheres made in this run, counted from 1. Each new sphere names itself "s" + numSwipe, the
	/// name SwipeDetector looks for.
	/// </summary>
	public static int numSwipe;
	public GameObject[] sphere;
	public float timeSpawn = 1.5f;

	// GUIManager activates this object in Play and deactivates it in GameOver, which stops the coroutine.
	void OnEnable () {
		numSwipe = 0;
		StartCoroutine(Spawn());
	}

	IEnumerator Spawn () {
		while (true) {
			numSwipe++;
			Instantiate(sphere[Random.Range(0, sphere.Length)], transform.position, Quaternion.identity);
			yield return new WaitForSeconds(timeSpawn);
		}
	}
}
