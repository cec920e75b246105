/*
 * Moves a circle back and forth between two transforms and pulses it when hit. Start copies the
 * effect prefabs into statics and finds the objects named Circle 1 and Circle 2, so the static
 * Circle1 and Circle2 calls need some instance's Start to have run first. A hit spawns an effect
 * parented to that circle, snaps it to scale 1, then after 0.1 s tweens it back to 0.96.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class Circle : MonoBehaviour
{
	public GameObject fxCircle1;
	static GameObject fxCircleStatic1;
	public GameObject fxCircle2;
	static GameObject fxCircleStatic2;
	static GameObject circle1;
	static GameObject circle2;
	public Transform start;
	public Transform end;
	public float arriveTime = 3f;

	// Use this for initialization
	void Start ()
	{
		fxCircleStatic1 = fxCircle1;
		fxCircleStatic2 = fxCircle2;

		circle1 = GameObject.Find ("Circle 1");
		circle2 = GameObject.Find ("Circle 2");
	}

	// Update is called once per frame
	void Update ()
	{
		// PingPong runs t from 0 to 1 and back, one leg per arriveTime seconds; with arriveTime 3
		// at 4.5 s, t is 0.5, the midpoint.
		transform.position = Vector3.Lerp (start.position, end.position, Mathf.PingPong (Time.time / arriveTime, 1f));
	}
		
	//////////

	public static void Circle1 ()
	{
		GameObject fxCircleX1 = Instantiate (fxCircleStatic1) as GameObject;
		fxCircleX1.transform.parent = circle1.transform;
		fxCircleX1.transform.position = circle1.transform.position;
		fxCircleX1.transform.rotation = circle1.transform.rotation;
		circle1.GetComponent<Circle> ().HitPlus ();
	}
	public static void Circle2 ()
	{
		GameObject fxCircleX2 = Instantiate (fxCircleStatic2) as GameObject;
		fxCircleX2.transform.parent = circle2.transform;
		fxCircleX2.transform.position = circle2.transform.position;
		fxCircleX2.transform.rotation = circle2.transform.rotation;
		circle2.GetComponent<Circle> ().HitPlus ();
	}
	
	//////////

	// Возвращаем размер кругу
	public void SizeReset ()
	{
		transform.DOScale (new Vector3 (0.96f, 0.96f, 0.96f), 1f);
	}
	
	//////////

	// Сжимаем круг при окончании игры
	public void SizeGameOver ()
	{
		transform.DOScale (new Vector3 (0f, 0f, 0f), 0.5f);
	}
	
	//////////

	public void HitPlus ()
	{
		// The circle grows to full size; ResetHit brings it back to 0.96 after 0.1 s.
		transform.localScale = new Vector3 (1f, 1f, 1f);
		StartCoroutine (ResetHit ());
	}

	IEnumerator ResetHit ()
	{
		yield return new WaitForSeconds (0.1f);
		SizeReset ();
	}
}
