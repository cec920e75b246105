using UnityEngine;
using UnityEngine.UI;

public class ScreenFader : MonoBehaviour {

	public Color colorFade;

	/// <summary>
	/// State 1 fades the Graphic on this object towards colorFade, state 2 towards transparent, and
	/// state 0 towards transparent and then deactivates the object. Callers only set the state.
	/// </summary>
	public int state = 0;

	void Update () {
		Graphic graphic = GetComponent<Graphic>();
		Color transparent = new Color(graphic.color.r, graphic.color.g, graphic.color.b, 0f);

		switch (state) {
		case 0:
			graphic.color = Color.Lerp(graphic.color, transparent, Time.deltaTime * 5f);
			if (graphic.color.a < 0.01f) gameObject.SetActive(false);
			break;
		case 1:
			graphic.color = Color.Lerp(graphic.color, colorFade, Time.deltaTime * 5f);
			break;
		case 2:
			graphic.color = Color.Lerp(graphic.color, transparent, Time.deltaTime * 5f);
			break;
		}
	}
}
