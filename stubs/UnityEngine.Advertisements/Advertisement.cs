// Stand-in for Unity Ads (an ad service, not rebuilt): it logs the video it would show.
using System;

namespace UnityEngine.Advertisements {
	/// <summary>
	/// Unity Ads: shows a video once initialized.
	/// </summary>
	public static class Advertisement {
		/// <summary>
		/// True on this player; a test may set it.
		/// </summary>
		public static bool isSupported = true;
		public static bool allowPrecache;
		static bool initialized;

		public static void Initialize(string appId, bool testMode) {
			initialized = true;
			Debug.Log("Unity Ads initialized for " + appId + (testMode ? " in test mode" : ""));
		}

		/// <summary>
		/// Logs the video and answers Finished once initialized, Failed before.
		/// </summary>
		public static void Show(string zoneId, ShowOptions options) {
			Debug.Log("Unity Ads video shown" + (options.pause ? ", game paused" : ""));
			options.resultCallback(initialized ? ShowResult.Finished : ShowResult.Failed);
		}
	}

	/// <summary>
	/// How a video is shown, and who hears its result.
	/// </summary>
	public class ShowOptions {
		public bool pause;
		public Action<ShowResult> resultCallback;
	}

	/// <summary>
	/// How a video ended.
	/// </summary>
	public enum ShowResult {
		Failed,
		Skipped,
		Finished
	}
}
