/*
 * Shows a splash screen. After 7.5 seconds it sets the logo's ScreenFader state to 0, then 3
 * seconds later loads the CircleSwipe scene.
 */
using UnityEngine;
using System.Collections;

public class StartManager : MonoBehaviour {

	public GameObject logo;

	void Start () {
		StartCoroutine(SplashScreen());
	}
	
	IEnumerator SplashScreen(){
		yield return new WaitForSeconds(3.5f + 4.0f);
		logo.GetComponent<ScreenFader>().state = 0;
		StartCoroutine(LoadGame());
	}

	IEnumerator LoadGame(){
		yield return new WaitForSeconds(3.0f);
		Application.LoadLevel("CircleSwipe");
	}
}
