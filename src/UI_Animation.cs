/*
 * Slides a UI element's anchored position toward one of three preset targets chosen by state,
 * using DOTween. Reaching posA deactivates the object, while reaching posB or posC disables this
 * component, which stops Update.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class UI_Animation : MonoBehaviour {
    private RectTransform rt;

	public float timeInterval;

    public int state = 0;

	[Header("Position A")]
    public Vector2 posA;
	[Header("Position B")]
    public Vector2 posB;
	[Header("Position C")]
    public Vector2 posC;

    public Vector2 reset;

    public void Start()
    {
        rt = GetComponent<RectTransform>();
    }

    private void Update()
    {
        // A state other than 0, 1 or 2 matches no case, so the element stays put.
        switch (state)
        {
            case 0:
                // A new tween toward the target starts every frame while in this state. The
                // Vector2 comparison below is Unity's approximate equality.
                rt.DOAnchorPos(posA, timeInterval);

                if (rt.anchoredPosition == posA)
                {
                    gameObject.SetActive(false);
                }
                break;
            case 1:
                rt.DOAnchorPos(posB, timeInterval);
                if(rt.anchoredPosition == posB)
                {
                    GetComponent<UI_Animation>().enabled = false;
                }
                break;
        
            case 2:
                rt.DOAnchorPos(posC, timeInterval);
                if (rt.anchoredPosition == posC)
                {
                    GetComponent<UI_Animation>().enabled = false;
                }
                break;

        }
    
    }

}
