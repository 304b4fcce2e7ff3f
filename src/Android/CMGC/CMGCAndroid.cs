/*
 * Wraps a billing SDK, reached through CmBillingAndroid, as a singleton component. Game code
 * subscribes to the login and billing events, then calls InitCMGC and DoBillingWithUI. Results
 * come back as pipe-delimited strings to OnLoginResult and OnBillingResult, which split them and
 * raise the matching event. Username and Token hold only what the last OnLoginResult parsed.
 * InitCMGC also schedules a locally generated login result one second later through
 * SimulateLoginSuccess.
 */
using System;
using Octopus.Common;
using UnityEngine;

namespace Octopus.Android.CMGC
{

	public class CMGCAndroid : OctopusSingleton<CMGCAndroid>
	{

		public delegate void OnLoginResultEventCallback(string username, string token, string extraData);

		public delegate void OnBillingResultEventCallback(string statusCode, string channelOrderId, string extraData);

		private string m_username;

		private string m_token;

		/// <summary>
		/// SimulateBillingSuccess puts this value before "|1", so it becomes the channel order id
		/// that OnBillingResult reports.
		/// </summary>
		private string m_simulateBillingIndex;

		private OnLoginResultEventCallback m_OnLoginResultEvent;

		private OnBillingResultEventCallback m_OnBillingResultEvent;



		public event OnLoginResultEventCallback OnLoginResultEvent
		{
			add
			{
				this.m_OnLoginResultEvent = (OnLoginResultEventCallback)Delegate.Combine(this.m_OnLoginResultEvent, value);
			}
			remove
			{
				this.m_OnLoginResultEvent = (OnLoginResultEventCallback)Delegate.Remove(this.m_OnLoginResultEvent, value);
			}
		}

		public event OnBillingResultEventCallback OnBillingResultEvent
		{
			add
			{
				this.m_OnBillingResultEvent = (OnBillingResultEventCallback)Delegate.Combine(this.m_OnBillingResultEvent, value);
			}
			remove
			{
				this.m_OnBillingResultEvent = (OnBillingResultEventCallback)Delegate.Remove(this.m_OnBillingResultEvent, value);
			}
		}

		public string Username
		{
			get
			{
				return this.m_username;
			}
		}

		public string Token
		{
			get
			{
				return this.m_token;
			}
		}

		private void Start()
		{
		}

		private void Update()
		{
		}

		public void Init()
		{
			Debug.Log("CMGCAndroid:Init");
		}

		public void InitCMGC()
		{
			Debug.Log("CMGCAndroid:InitCMGC");
			CmBillingAndroid.Instance.InitializeApp();
			// Unity's Invoke finds the method by its name string, so renaming SimulateLoginSuccess
			// would silently stop this login result.
			Invoke("SimulateLoginSuccess", 1.0f);
		}

		public void DoBillingWithUI(string billingIndex, bool forceProcess, string supportChannels)
		{
			Debug.Log("CMGCAndroid:DoBillingWithUI");

			// A null or empty index throws before any SDK call is made.
			if (string.IsNullOrEmpty(billingIndex))
			{
				throw new ArgumentException("billingIndex");
			}

			// Billing runs when forced or when the SDK reports the index as not yet activated;
			// otherwise it is only logged.
			if (forceProcess || !CmBillingAndroid.Instance.GetActivateFlag(billingIndex))
			{
				string orderId = GenerateOrderId();
				Debug.Log("CMGCAndroid:DoBillingWithUI: OrderId = " + orderId);
				// The GameObject name and "OnBillingResult" tell the SDK where to send the result,
				// so they must match this object and the method below.
				CmBillingAndroid.Instance.DoBilling(true, forceProcess, billingIndex, orderId, gameObject.name, "OnBillingResult");
			}
			else
			{
				Debug.Log("CMGCAndroid:DoBillingWithUI: Billing index '" + billingIndex + "' already activated. Skip SDK billing process.");
			}
		}

		public bool IsMusicEnabled()
		{
			Debug.Log("CMGCAndroid:IsMusicEnabled");

			return CmBillingAndroid.Instance.IsMusicEnabled();
		}

		public void ShowMoreGames()
		{
			Debug.Log("CMGCAndroid:ShowMoreGames");

			CmBillingAndroid.Instance.ShowMoreGames();
		}

		public void ExitWithUI()
		{
			Debug.Log("CMGCAndroid:ExitWithUI");

			CmBillingAndroid.Instance.ExitWithUI();
		}

		private void OnBillingResult(string billingResult)
		{
			Debug.Log("CMGCAndroid:OnBillingResult: " + billingResult ?? "(null)");


			// With no subscriber, the result is only logged and never parsed.
			if (this.m_OnBillingResultEvent != null)
			{
				// For example, "A123|1" gives channelOrderId "A123" and statusCode "1". Fewer than
				// two fields throws IndexOutOfRangeException.
				string[] tokens = billingResult.Split(new char[]{'|'});
				string statusCode = tokens[1];
				// Status "3" is dropped without raising the event.
				if(statusCode == "3"){
				    return;
				}
				string channelOrderId = tokens[0];

				this.m_OnBillingResultEvent(statusCode, channelOrderId, null);
			}
		}

		private void OnLoginResult(string loginResult)
		{
			Debug.Log("CMGCAndroid:OnLoginResult: " + loginResult ?? "(null)");

			// For example, "TestUser-1|2|" splits into three fields, giving username "TestUser-1",
			// token "2" and extraData "".
			string[] tokens = loginResult.Split(new char[]
			{
				'|'
			});
			string username = tokens[0];
			string loginCode = tokens[1];
			string extraData = null;
			if (tokens.Length > 2)
			{
				extraData = tokens[2];
			}
			// The stored Username becomes null for the literal "null", but the event still
			// receives the raw string.
			this.m_username = ((tokens[0] != "null") ? tokens[0] : null);
			this.m_token = loginCode;
			if (this.m_OnLoginResultEvent != null)
			{
				this.m_OnLoginResultEvent(username, loginCode, extraData);
			}
		}

		private void SimulateLoginSuccess()
		{
			Debug.Log("CMGCAndroid:SimulateLoginSuccess");

			string username = "TestUser-1";
			// Random.Range over ints excludes its upper bound, so it yields 0 or 1, which maps to
			// login code 1 or 2.
			int loginCode = (UnityEngine.Random.Range(0, 2) != 0) ? 2 : 1;

			this.OnLoginResult(string.Format("{0}|{1}|{2}", username, loginCode, string.Empty));
		}
		private void SimulateBillingSuccess()
		{
			Debug.Log("CMGCAndroid:SimulateBillingSuccess");
			this.OnBillingResult(m_simulateBillingIndex + "|1");
		}


		private static string GenerateUserId()
		{
			// Yields "TestUser-00000" through "TestUser-09999", since the upper bound 10000 is
			// excluded.
			return string.Format("TestUser-{0:00000}", UnityEngine.Random.Range(0, 10000));
		}

		public static string GenerateOrderId()
		{
			// Milliseconds elapsed since the Unix epoch in UTC, truncated to a whole number.
			long unixTime = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
			// D16 left-pads with zeros, so a 13-digit millisecond count gains three leading zeros.
			return string.Format("{0:D16}", unixTime);
		}
	}
}
