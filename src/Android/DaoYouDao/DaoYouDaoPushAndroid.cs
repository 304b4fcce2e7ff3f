/*
 * Bridges push features to a Java class via AndroidJavaClass. Init loads the class and registers
 * this GameObject's name, and the other two methods each call one static Java method. Exceptions
 * are logged, never rethrown, so calls made before a successful Init fail quietly.
 */
using System;
using Octopus.Common;
using UnityEngine;

namespace Octopus.Android.DaoYouDao
{
	public class DaoYouDaoPushAndroid : OctopusSingleton<DaoYouDaoPushAndroid>
	{
		private AndroidJavaClass mDaoYouDaoPushJavaClass;

		private void Start()
		{
		}

		private void Update()
		{
		}

		public void Init()
		{
			Debug.Log("DaoYouDaoPushAndroid:Init");

			try
			{
				// If this load throws, the field stays null and later calls only log the error.
				this.mDaoYouDaoPushJavaClass = new AndroidJavaClass("com.octopus.android.daoyoudao.DaoYouDaoPush");
				this.mDaoYouDaoPushJavaClass.CallStatic("init", new object[]
				{
					base.gameObject.name
				});
			}
			catch (Exception ex)
			{
				Debug.LogException(ex);
			}
		}

		public void RequestPush()
		{
			Debug.Log("DaoYouDaoPushAndroid:RequestPush");

			try
			{
				this.mDaoYouDaoPushJavaClass.CallStatic("requestPush", new object[0]);
			}
			catch (Exception ex)
			{
				Debug.LogException(ex);
			}
		}

		public void SetZhuoMianFuChuangActive(bool active)
		{
			Debug.Log("DaoYouDaoPushAndroid:SetZhuoMianFuChuangActive");

			try
			{
				this.mDaoYouDaoPushJavaClass.CallStatic("setZhuoMianFuChuangActive", new object[]
				{
					active
				});
			}
			catch (Exception ex)
			{
				Debug.LogException(ex);
			}
		}
	}
}
