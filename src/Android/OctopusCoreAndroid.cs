/*
 * Connects to the Java activity class through AndroidJavaClass. Init registers this GameObject's
 * name, and debug mode can then be read or set through static Java calls. Every call catches and
 * logs exceptions, and a failed read reports false.
 */
using System;
using Octopus.Common;
using UnityEngine;

namespace Octopus.Android
{
	public class OctopusCoreAndroid : OctopusSingleton<OctopusCoreAndroid>
	{
		private AndroidJavaClass mOctopusActivityJavaClass;

		private void Start()
		{
		}

		private void Update()
		{
		}

		public void Init()
		{
			Debug.Log("OctopusCoreAndroid:Init");

			try
			{
				this.mOctopusActivityJavaClass = new AndroidJavaClass("com.octopus.android.OctopusActivity");
				this.mOctopusActivityJavaClass.CallStatic("init", new object[]
				{
					base.gameObject.name
				});
			}
			catch (Exception ex)
			{
				Debug.LogException(ex);
			}
		}

		public bool GetIsDebugMode()
		{
			Debug.Log("OctopusCoreAndroid:GetIsDebugMode");

			bool result;
			try
			{
				// Any failure, including a call made before a successful Init, makes the result
				// false instead of throwing.
				result = this.mOctopusActivityJavaClass.CallStatic<bool>("getIsDebugMode", new object[0]);
			}
			catch (Exception ex)
			{
				Debug.LogException(ex);
				result = false;
			}
			return result;
		}

		public void SetDebugMode(bool value)
		{
			Debug.Log("OctopusCoreAndroid:SetDebugMode");

			try
			{
				Debug.Log("OctopusCore:Setting debug mode = " + value);
				// The value is boxed and passed as the single Java argument.
				this.mOctopusActivityJavaClass.CallStatic("setDebugMode", new object[]
				{
					value
				});
			}
			catch (Exception ex)
			{
				Debug.LogException(ex);
			}
		}
	}
}
