/*
 * Loads the analytics Java class and calls its static init with this GameObject's name. A failure
 * is logged and swallowed, leaving the class field null.
 */
using System;
using Octopus.Common;
using UnityEngine;

namespace Octopus.Android.Umeng
{
	public class UmengStatisticalAnalysisAndroid : OctopusSingleton<UmengStatisticalAnalysisAndroid>
	{
		private AndroidJavaClass mUmengStatisticalAnalysisJavaClass;

		private void Start()
		{
		}

		private void Update()
		{
		}

		public void Init()
		{
			Debug.Log("UmengStatisticalAnalysisAndroid:Init");

			try
			{
				this.mUmengStatisticalAnalysisJavaClass = new AndroidJavaClass("com.octopus.android.umeng.UmengStatisticalAnalysis");
				this.mUmengStatisticalAnalysisJavaClass.CallStatic("init", new object[]
				{
					base.gameObject.name
				});
			}
			catch (Exception ex)
			{
				Debug.LogException(ex);
			}
		}
	}
}
