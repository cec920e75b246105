// Stand-in for the ad network (UnityEngine.Advertisements): it prints the ad it would show.
using System;

namespace UnityEngine.Advertisements {

	public enum ShowResult { Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		public static void Show () { Debug.Log ("[ad] interstitial"); }

		// The rewarded video is watched to the end.
		public static void Show (string placementId, ShowOptions options) {
			Debug.Log ("[ad] " + placementId);
			options.resultCallback (ShowResult.Finished);
		}
	}
}
