// A plain stand-in for the game's Android side, not the real plug-ins: the Java classes that the
// bridges name, over the ad, push, analytics and carrier billing SDKs, found by AndroidJavaClass by
// their Java class name. Each keeps and logs what it is told. The billing SDK answers unpaid.
using System.Collections.Generic;
using UnityEngine;

namespace com.octopus.android
{
	public static class OctopusActivity
	{
		public static string objectName;
		public static bool debugMode;

		public static void init(string gameObjectName)
		{
			Debug.Log("OctopusActivity.init: " + gameObjectName);
			objectName = gameObjectName;
		}

		public static bool getIsDebugMode()
		{
			return debugMode;
		}

		public static void setDebugMode(bool value)
		{
			Debug.Log("OctopusActivity.setDebugMode: " + value);
			debugMode = value;
		}
	}
}

namespace com.octopus.android.cmgc
{
	public static class CmBilling
	{
		private static readonly HashSet<string> sActivated = new HashSet<string>();
		public static bool musicEnabled = true;
		public static bool moreGamesShown;
		public static bool exitDialogShown;

		/// <summary>Stand-in only: a test's own call activates an index; nothing else does.</summary>
		public static void activate(string billingIndex)
		{
			sActivated.Add(billingIndex);
		}

		public static void initializeApp()
		{
			Debug.Log("CmBilling.initializeApp");
		}

		public static bool getActivateFlag(string billingIndex)
		{
			return sActivated.Contains(billingIndex);
		}

		/// <summary>
		/// Answers the named object and method through Unity's send-message with
		/// "billingIndex|2", unpaid: 1 (paid) is never answered here; 3 is cancelled.
		/// </summary>
		public static void doBilling(bool useSdkUI, bool isRepeated, string billingIndex, string cpParam, string objectName, string methodName)
		{
			Debug.Log("CmBilling.doBilling: " + billingIndex + ", order " + cpParam);
			GameObject.Find(objectName).SendMessage(methodName, billingIndex + "|2");
		}

		public static bool isMusicEnabled()
		{
			return musicEnabled;
		}

		public static void showMoreGames()
		{
			Debug.Log("CmBilling.showMoreGames");
			moreGamesShown = true;
		}

		public static void exitWithUI()
		{
			Debug.Log("CmBilling.exitWithUI");
			exitDialogShown = true;
		}
	}
}

namespace com.octopus.android.daoyoudao
{
	public static class DaoYouDaoAds
	{
		public static string objectName;
		public static bool chaPingPreloaded;
		public static string shownAd;
		public static bool video;
		public static bool useFuchuang;
		public static bool useWaitan;

		public static void init(string gameObjectName)
		{
			Debug.Log("DaoYouDaoAds.init: " + gameObjectName);
			objectName = gameObjectName;
		}

		public static void preloadChaPingAd()
		{
			Debug.Log("DaoYouDaoAds.preloadChaPingAd");
			chaPingPreloaded = true;
		}

		public static void showChaPingAd(bool asVideo)
		{
			Show("ChaPing");
			video = asVideo;
		}

		public static void showWaiTanAd()
		{
			Show("WaiTan");
		}

		public static void showFuChuangAd()
		{
			Show("FuChuang");
		}

		public static void showTuiTanAd()
		{
			Show("TuiTan");
		}

		public static void setFuChuangWaitanSettings(bool fuchuang, bool waitan)
		{
			Debug.Log("DaoYouDaoAds.setFuChuangWaitanSettings: " + fuchuang + ", " + waitan);
			useFuchuang = fuchuang;
			useWaitan = waitan;
		}

		private static void Show(string ad)
		{
			Debug.Log("DaoYouDaoAds: showing " + ad);
			shownAd = ad;
		}
	}

	public static class DaoYouDaoPush
	{
		public static string objectName;
		public static bool pushRequested;
		public static bool zhuoMianFuChuangActive;

		public static void init(string gameObjectName)
		{
			Debug.Log("DaoYouDaoPush.init: " + gameObjectName);
			objectName = gameObjectName;
		}

		public static void requestPush()
		{
			Debug.Log("DaoYouDaoPush.requestPush");
			pushRequested = true;
		}

		public static void setZhuoMianFuChuangActive(bool active)
		{
			Debug.Log("DaoYouDaoPush.setZhuoMianFuChuangActive: " + active);
			zhuoMianFuChuangActive = active;
		}
	}
}

namespace com.octopus.android.umeng
{
	public static class UmengStatisticalAnalysis
	{
		public static string objectName;

		public static void init(string gameObjectName)
		{
			Debug.Log("UmengStatisticalAnalysis.init: " + gameObjectName);
			objectName = gameObjectName;
		}
	}
}
