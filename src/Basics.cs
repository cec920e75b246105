/*
 * Initializes DOTween, then moves both cubes endlessly back and forth by a relative offset, cubeA
 * through DOMove and cubeB through the generic DOTween.To getter/setter.
 */
using UnityEngine;
using DG.Tweening;

public class Basics : MonoBehaviour {

	public Transform cubeA;
	public Transform cubeB;

	void Start (){
		DOTween.Init(false, true, LogBehaviour.ErrorsOnly);

		cubeA.DOMove(new Vector3(-2, 2, 0), 1f)
			.SetLoops(-1, LoopType.Yoyo).SetRelative();

		DOTween.To(()=> cubeB.position, x=> cubeB.position = x, new Vector3(-2, 2, 0), 1)
			.SetRelative().SetLoops(-1, LoopType.Yoyo);

	}
}
