using UnityEngine;
using DG.Tweening;

public class Logo_Animation : MonoBehaviour {
	private RectTransform rt;

	public float timeInterval;

	/// <summary>
	/// State 1 slides the title to posB, where it is shown, and state 2 to posC, where it is hidden.
	/// Unlike UI_Animation it stays enabled, as GUIManager only ever sets the state.
	/// </summary>
	public int state = 0;

	[Header("Position B")]
	public Vector2 posB;
	[Header("Position C")]
	public Vector2 posC;

	void Start () {
		rt = GetComponent<RectTransform>();
	}

	void Update () {
		switch (state) {
		case 1:
			rt.DOAnchorPos(posB, timeInterval);
			break;
		case 2:
			rt.DOAnchorPos(posC, timeInterval);
			break;
		}
	}
}
