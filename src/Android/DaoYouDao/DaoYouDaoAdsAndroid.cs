/*
 * Forwards ad requests to a Java class through Unity's AndroidJavaClass. Init loads the class and
 * calls its static init with this GameObject's name. Each other method calls one static Java
 * method by name, passing its arguments in order. Init must run first: until it succeeds the class
 * field is null, and later calls fail inside their try blocks. Every call catches and logs
 * exceptions, so failures never reach the caller.
 */
using System;
using Octopus.Common;
using UnityEngine;

namespace Octopus.Android.DaoYouDao
{
	public class DaoYouDaoAdsAndroid : OctopusSingleton<DaoYouDaoAdsAndroid>
	{
		/// <summary>
		/// Stays null if Init was not called or the class could not be loaded.
		/// </summary>
		private AndroidJavaClass mDaoYouDaoAdsJavaClass;

		private void Start()
		{
		}

		private void Update()
		{
		}

		public void Init()
		{
			Debug.Log("DaoYouDaoAdsAndroid:Init");

			try
			{
				this.mDaoYouDaoAdsJavaClass = new AndroidJavaClass("com.octopus.android.daoyoudao.DaoYouDaoAds");
				// The GameObject name is handed to Java, presumably so it can address messages
				// back to this object.
				this.mDaoYouDaoAdsJavaClass.CallStatic("init", new object[]
				{
					base.gameObject.name
				});
			}
			catch (Exception ex)
			{
				Debug.LogException(ex);
			}
		}

		public void PreloadChaPingAd()
		{
			try
			{
				Debug.Log("DaoYouDaoAdsAndroid:PreloadChaPingAd");

				this.mDaoYouDaoAdsJavaClass.CallStatic("preloadChaPingAd", new object[0]);
			}
			catch (Exception ex)
			{
				Debug.LogException(ex);
			}
		}

		public void ShowChaPingAd(bool video)
		{
			Debug.Log("DaoYouDaoAdsAndroid:ShowChaPingAd");

			try
			{
				// The bool is boxed into the argument array and passed as the single Java
				// argument.
				this.mDaoYouDaoAdsJavaClass.CallStatic("showChaPingAd", new object[]
				{
					video
				});
			}
			catch (Exception ex)
			{
				Debug.LogException(ex);
			}
		}

		public void ShowWaiTanAd()
		{
			Debug.Log("DaoYouDaoAdsAndroid:ShowWaiTanAd");

			try
			{
				this.mDaoYouDaoAdsJavaClass.CallStatic("showWaiTanAd", new object[0]);
			}
			catch (Exception ex)
			{
				Debug.LogException(ex);
			}
		}

		public void ShowFuChuangAd()
		{
			Debug.Log("DaoYouDaoAdsAndroid:ShowFuChuangAd");

			try
			{
				this.mDaoYouDaoAdsJavaClass.CallStatic("showFuChuangAd", new object[0]);
			}
			catch (Exception ex)
			{
				Debug.LogException(ex);
			}
		}

		public void ShowTuiTanAd()
		{
			Debug.Log("DaoYouDaoAdsAndroid:ShowTuiTanAd");

			try
			{
				this.mDaoYouDaoAdsJavaClass.CallStatic("showTuiTanAd", new object[0]);
			}
			catch (Exception ex)
			{
				Debug.LogException(ex);
			}
		}

		public void SetFuChuangWaitanSettings(bool useFuchuang, bool useWaitan)
		{
			Debug.Log("DaoYouDaoAdsAndroid:SetFuChuangWaitanSettings");

			try
			{
				// Argument order must match the Java method's parameter order: useFuchuang first,
				// then useWaitan.
				this.mDaoYouDaoAdsJavaClass.CallStatic("setFuChuangWaitanSettings", new object[]
				{
					useFuchuang, 
					useWaitan
				});
			}
			catch (Exception ex)
			{
				Debug.LogException(ex);
			}
		}
	}
}
