// Stand-in for the native popup plugin and the phone behind it: a popup prints and waits for the host's answer.
using System;
using UnityEngine;

public enum MNDialogResult { YES, NO }

// The phone's screen: one popup at a time, answered by the host's "answer yes|no".
public static class NativeDevice {
	static Action<MNDialogResult> open;

	internal static void Show (string title, string message, Action<MNDialogResult> answer) {
		Debug.Log ("[dialog] " + title + ": " + message);
		open = answer;
	}

	internal static void Dismiss () { open = null; }

	public static void Answer (MNDialogResult result) {
		Action<MNDialogResult> answer = open;
		open = null;
		if (answer != null) answer (result);
	}
}

public class MobileNativeDialog {
	public event Action<MNDialogResult> OnComplete = delegate {};

	public MobileNativeDialog (string title, string message) {
		NativeDevice.Show (title, message, result => OnComplete (result));
	}
}

public class MobileNativeMessage {
	public MobileNativeMessage (string title, string message) {
		NativeDevice.Show (title, message, result => { });
	}
}

public static class MNAndroidNative {
	public static void dismissDialog () { NativeDevice.Dismiss (); }
}

public static class MNP {
	// No preloader is ever shown here.
	public static void HidePreloader () { }
}

public static class MNIOSNative {
	// Any button of the iOS message answers as the device does: "0" to the object named "IOSPopUp".
	public static void showMessage (string title, string message, string ok) {
		NativeDevice.Show (title, message, result => GameObject.Find ("IOSPopUp").SendMessage ("onPopUpCallBack", "0"));
	}
}
