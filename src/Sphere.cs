/*
 * Drives one sphere. It names itself from GenerateSphere's counter, moves each frame according to
 * moveSide, and pulses its scale while the shared scaleState is 0. On trigger contact with circle
 * colliders it either scores a checkpoint or ends the game, through GUIManager, Audio and Circle
 * on scene objects found by name.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Sphere : MonoBehaviour {
	/// <summary>
	/// Read as 0 or 1 below: 0 scores on Circle_1 and 1 scores on Circle_2, and the other circle or
	/// any Kick tag ends the game.
	/// </summary>
	public int numSphere;
	public int moveSide;
	/// <summary>
	/// These static fields are shared by every sphere, and each new sphere's Start resets
	/// scaleState to 0 and size1/size2 again.
	/// </summary>
	public static int numSwipe;
	public float y_speed;
	public ParticleSystem particlesSphere;
	public static int scaleState;
	public static Vector3 size1;
	public static Vector3 size2;
	private GameObject gui;

	void Start(){
		numSwipe = GenerateSphere.numSwipe;
		this.transform.name = "s" + numSwipe;

		gui = GameObject.Find("GUI Manager");

		size1 = new Vector3(0.5f, 0.5f, 0.5f);
		size2 = new Vector3(0.63f, 0.63f, 0.63f);
		scaleState = 0;
	}

	/// <summary>
	/// Cases 1 and 2 multiply y_speed by 1.2 every frame, so speed grows per frame rather than per
	/// second: 2 becomes 2.4, then 2.88.
	/// </summary>
	void LateUpdate () {
		switch(moveSide){
		case 0: //Up
			transform.Translate(transform.up * y_speed * Time.deltaTime, Space.World);
			break;
		case 1: //Right
			y_speed = y_speed * 1.2f;
			transform.Translate(transform.right * y_speed * Time.deltaTime, Space.World);
			break;
		case 2: //Left
			y_speed = y_speed * 1.2f;
			transform.Translate(transform.right * -y_speed * Time.deltaTime, Space.World);
			break;
		case 3: //Gameover
			transform.DOScale (new Vector3 (0.0f, 0.0f, 0.0f), 0.5f);
			break;
		}

		switch(scaleState){
		case 0:
			
			// PingPong(Time.time*3, 1) runs t from 0 to 1 and back every 2/3 second, so the scale
			// swings between 0.5 and 0.63.
			this.transform.localScale = Vector3.Lerp(size1, size2, Mathf.PingPong(Time.time*3, 1.0f));
			break;
		case 1:
			// Because scaleState is static, setting it to 1 shrinks every sphere at once, and the
			// shrink tween is started again each frame.
			this.transform.DOScale (new Vector3 (0.0f, 0.0f, 0.0f), 0.5f);
			break;
		}
	
	}

	/// <summary>
	/// In the game-over branches the sphere is stopped, its mesh is hidden and particlesSphere
	/// plays, while the object lives one more second before Destroy.
	/// </summary>
	void OnTriggerEnter(Collider _hit){
		if (_hit.tag == "Circle_1") {

			if (numSphere == 0) {

				// Turning the collider off keeps the sphere from triggering again during the
				// one-second destroy delay.
				this.GetComponent<SphereCollider> ().enabled = false;
				Destroy (gameObject, 1.0f);
				GameObject.Find ("GUI Manager").GetComponent<GUIManager> ().CheckPoint ();
				Circle.Circle1 ();
				GameObject.Find ("GUI Manager").GetComponent<Audio> ().Circle1_Sound ();

			}

			if (numSphere == 1) {
				y_speed = 0.0f;
				this.GetComponent<MeshRenderer>().enabled = false;
				Destroy(gameObject, 1.0f);
				particlesSphere.Play();
				GameObject.Find("GUI Manager").GetComponent<GUIManager>().GameOver();
				GameObject.Find("Circle 1").GetComponent<Circle>().SizeGameOver();
			}

		}

		if (_hit.tag == "Circle_1_Kick") {

			if (numSphere == 0) {
				y_speed = 0.0f;
				this.GetComponent<SphereCollider> ().enabled = false;
				this.GetComponent<MeshRenderer> ().enabled = false;
				particlesSphere.Play ();
				Destroy (gameObject, 1.0f);
				GameObject.Find ("GUI Manager").GetComponent<GUIManager> ().GameOver ();
				GameObject.Find ("Circle 1").GetComponent<Circle> ().SizeGameOver ();
			}

			if (numSphere == 1) {
				y_speed = 0.0f;
				this.GetComponent<SphereCollider> ().enabled = false;
				this.GetComponent<MeshRenderer> ().enabled = false;
				Destroy(gameObject, 1.0f);
				particlesSphere.Play();
				GameObject.Find("GUI Manager").GetComponent<GUIManager>().GameOver();
				GameObject.Find("Circle 1").GetComponent<Circle>().SizeGameOver();
			}
		}
		
		if (_hit.tag == "Circle_2") {
			if (numSphere == 0) {
				y_speed = 0.0f;
				this.GetComponent<MeshRenderer>().enabled = false;
				Destroy(gameObject, 1.0f);
				particlesSphere.Play();
				GameObject.Find("Circle 2").GetComponent<Circle>().SizeGameOver();
				GameObject.Find("GUI Manager").GetComponent<GUIManager>().GameOver();
			}
			
			if (numSphere == 1) {

				this.GetComponent<SphereCollider> ().enabled = false;
				Destroy (gameObject, 1.0f);

				GameObject.Find ("GUI Manager").GetComponent<GUIManager> ().CheckPoint ();
				GameObject.Find ("GUI Manager").GetComponent<Audio> ().Circle2_Sound ();
				Circle.Circle2 ();

			}

		}

		// This branch uses the gui found once in Start instead of searching the scene again.
		if (_hit.tag == "gameover") {
			gui.GetComponent<GUIManager> ().GameOver ();
		}

		if (_hit.tag == "Circle_2_Kick") {
			if (numSphere == 1) {
				y_speed = 0.0f;
				this.GetComponent<SphereCollider>().enabled = false;
				this.GetComponent<MeshRenderer> ().enabled = false;
				particlesSphere.Play ();
				Destroy(gameObject, 1.0f);
				GameObject.Find("GUI Manager").GetComponent<GUIManager>().GameOver();
				GameObject.Find("Circle 2").GetComponent<Circle>().SizeGameOver();
			}
			
			if (numSphere == 0) {
				y_speed = 0.0f;
				this.GetComponent<SphereCollider>().enabled = false;
				this.GetComponent<MeshRenderer> ().enabled = false;
				Destroy(gameObject, 1.0f);
				particlesSphere.Play();
				GameObject.Find("GUI Manager").GetComponent<GUIManager>().GameOver();
				GameObject.Find("Circle 2").GetComponent<Circle>().SizeGameOver();
				
			}
		}
	}
}
