/*
 * Base popup fields; OnComplete starts as an empty delegate, so invoking it needs no null check.
 */
using UnityEngine;
using System;


public class MNPopup : MonoBehaviour {
	
	public string title;
	public string message;
	
	
	public Action<MNDialogResult> OnComplete = delegate {};
}
