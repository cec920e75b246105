/*
 * Plays four one-shot sound effects through this object's AudioSource, each only while the shared
 * static switch is 0.
 */
using UnityEngine;

public class Audio: MonoBehaviour
{
	[Header("Sound Effects")]
	public static int audioSwitch;
	public AudioClip click;
	public AudioClip gameover;
	public AudioClip circle1;
	public AudioClip circle2;

	// Use this for initialization
	void Awake ()
	{
		// GetInt gives 0 when the key is missing, so sounds play until a nonzero value is saved.
		audioSwitch = PlayerPrefs.GetInt ("Audio");
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	public void Click_Sound ()
	{
		if(audioSwitch == 0) GetComponent<AudioSource> ().PlayOneShot (click);
	}
	public void GameOver_Sound ()
	{
		if(audioSwitch == 0) GetComponent<AudioSource> ().PlayOneShot (gameover);
	}
	public void Circle1_Sound ()
	{
		if(audioSwitch == 0) GetComponent<AudioSource> ().PlayOneShot (circle1);
	}
	public void Circle2_Sound ()
	{
		if(audioSwitch == 0) GetComponent<AudioSource> ().PlayOneShot (circle2);
	}
}
