/*
 * Forwards each call by name to the Java billing class and catches whatever it throws, logging it
 * so that no failure reaches the caller. On a failure, the two bool queries return false.
 * InitializeApp has to run first, because it alone sets the class handle that the other methods
 * use.
 */
using System;
using Octopus.Common;
using UnityEngine;

namespace Octopus.Android.CMGC
{
	/// <summary>
	/// Bridge to the carrier billing SDK's Java side, called by CMGCAndroid. Every call goes
	/// through the Java class created in InitializeApp.
	/// </summary>
	public class CmBillingAndroid : OctopusSingleton<CmBillingAndroid>
	{
		/// <summary>
		/// Stays null if InitializeApp never ran or the class lookup threw. Every later call then
		/// fails inside its own try and only logs.
		/// </summary>
		private AndroidJavaClass mCmBillingJavaClass;

		public void InitializeApp()
		{
			Debug.Log("CmBillingAndroid:InitializeApp");

			try
			{
				this.mCmBillingJavaClass = new AndroidJavaClass("com.octopus.android.cmgc.CmBilling");
				this.mCmBillingJavaClass.CallStatic("initializeApp", new object[0]);
			}
			catch (Exception ex)
			{
				Debug.LogException(ex);
			}
		}

		public bool GetActivateFlag(string billingIndex)
		{
			Debug.Log("CmBillingAndroid:GetActivateFlag");

			bool result;
			try
			{
				// Asks whether the index is already activated. False also stands for any failure,
				// so a caller can't tell the two cases apart.
				result = this.mCmBillingJavaClass.CallStatic<bool>("getActivateFlag", new object[]
				{
					billingIndex
				});
			}
			catch (Exception ex)
			{
				Debug.LogException(ex);
				result = false;
			}
			return result;
		}

		public void DoBilling(bool useSdkUI, bool isRepeated, string billingIndex, string cpParam, string callbackObjectName, string callbackMethodName)
		{
			Debug.Log("CmBillingAndroid:DoBilling");

			try
			{
				// The SDK answers by sending "billingIndex|statusCode" to the named object's method.
				this.mCmBillingJavaClass.CallStatic("doBilling", new object[]
				{
					useSdkUI,
					isRepeated,
					billingIndex,
					cpParam,
					callbackObjectName,
					callbackMethodName
				});
			}
			catch (Exception ex)
			{
				Debug.LogException(ex);
			}
		}

		public bool IsMusicEnabled()
		{
			Debug.Log("CmBillingAndroid:IsMusicEnabled");

			bool result;
			try
			{
				// A failed call reads the same as music switched off.
				result = this.mCmBillingJavaClass.CallStatic<bool>("isMusicEnabled", new object[0]);
			}
			catch (Exception ex)
			{
				Debug.LogException(ex);
				result = false;
			}
			return result;
		}

		public void ShowMoreGames()
		{
			Debug.Log("CmBillingAndroid:ShowMoreGames");

			try
			{
				this.mCmBillingJavaClass.CallStatic("showMoreGames", new object[0]);
			}
			catch (Exception ex)
			{
				Debug.LogException(ex);
			}
		}

		/// <summary>
		/// Like ShowMoreGames, this returns nothing and a failure is only logged, so the caller
		/// can't learn whether the dialog appeared.
		/// </summary>
		public void ExitWithUI()
		{
			Debug.Log("CmBillingAndroid:ExitWithUI");

			try
			{
				this.mCmBillingJavaClass.CallStatic("exitWithUI", new object[0]);
			}
			catch (Exception ex)
			{
				Debug.LogException(ex);
			}
		}
	}
}
