using UnityEngine;
using DG.Tweening;

public class Sequences : MonoBehaviour
{
	public Transform target;
	void Start()
	{
		Sequence s = DOTween.Sequence();
		// Add a movement tween at the beginning
		s.Append(target.DOMoveY(2, 1));
		// Add a rotation tween running alongside the previous one
		s.Join(target.DORotate(new Vector3(0, 135f, 0), 1, RotateMode.Fast));
		// Add a scale tween as soon as the previous ones are finished
		s.Append(target.DOScaleY(0.2f, 1));
		// Insert a relative movement tween at the start, lasting the whole Sequence
		s.Insert(0, target.DOMoveX(4, s.Duration()).SetRelative());
        // The sequence lasts 2 s, and the inserted X move covers all of it. Four yoyo loops give
        // forward, back, forward, back: 8 s in all.
        s.SetLoops(4, LoopType.Yoyo);
    }
}
