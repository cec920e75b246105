/*
 * Shows a native iOS message box with one button through MNIOSNative, on a new GameObject that
 * takes the button callback, reports YES and destroys itself.
 */
using UnityEngine;


public class MNIOSMessage :  MNPopup {

	public string ok;
	
	public static MNIOSMessage Create(string title, string message)  {
		return Create(title, message, "Ok");
	}	
	
	public static MNIOSMessage Create(string title, string message, string ok)  {
		
		MNIOSMessage dialog = new GameObject("IOSPopUp").AddComponent<MNIOSMessage>();
		dialog.title = title;
		dialog.message = message;
		dialog.ok = ok;
		
		dialog.init();
		
		return dialog;
	}
	
	public void init() {
		MNIOSNative.showMessage(title, message, ok);
	}
	
	/// <summary>
	/// The button index is ignored, so any button reports YES.
	/// </summary>
	public void onPopUpCallBack(string buttonIndex) {
		OnComplete(MNDialogResult.YES);
		Destroy(gameObject);
	}
	
		
}
