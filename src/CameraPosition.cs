/*
 * Sizes the orthographic camera by height/width times 3.333, so a 1080 by 1920 screen gives about
 * 5.93.
 */
using UnityEngine;

public class CameraPosition : MonoBehaviour
{
	public float width;
	public float height;
	public float sizeScreen = 9f;

	void Awake ()
	{
		width = Screen.width;
		height = Screen.height;
		sizeScreen = height/width;
		GetComponent<Camera>().orthographicSize = sizeScreen * 3.333f;
	}
}
