// Stand-in for Unity's UI and Unity Ads: labels, images and buttons hold what they would show, and
// the ad service is supported, ready once initialised and always watched to the end. It is not
// Unity.
using System;

namespace UnityEngine.UI {

	public class Text : MonoBehaviour {
		public string text = "";
	}

	public class Image : MonoBehaviour {
		public Sprite sprite;
	}

	public class Button : MonoBehaviour {
		public Image image;
	}
}

namespace UnityEngine.Advertisements {

	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {

		public static bool isSupported = true;
		public static bool isInitialized;

		public static void Initialize (string gameId, bool testMode) {
			isInitialized = true;
		}

		public static bool IsReady () {
			return isInitialized;
		}

		public static void Show (string placementId, ShowOptions showOptions) {
			Console.WriteLine ("[device] ad shown");
			showOptions.resultCallback (ShowResult.Finished);
		}
	}
}
