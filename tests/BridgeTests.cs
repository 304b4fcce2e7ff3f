/*
 * Drives each bridge through its Instance and checks the effect on the Java side's static fields.
 * It also feeds messages back into a bridge with SendMessage to check the events that bridge
 * raises. The singletons and the Java-side fields are static, so instances and their event
 * subscriptions persist from one test to the next. Each test therefore collects results in its own
 * local list and makes its own init call.
 */
using System;
using System.Collections.Generic;
using com.octopus.android;
using com.octopus.android.cmgc;
using com.octopus.android.daoyoudao;
using com.octopus.android.umeng;
using Octopus.Android;
using Octopus.Android.CMGC;
using Octopus.Android.DaoYouDao;
using Octopus.Android.Umeng;
using UnityEngine;
using Xunit;

namespace Octopus.Tests
{
    /// <summary>Each job through the bridges' Instance, as a game calls them, to the Android side and back.</summary>
    public class BridgeTests
    {
        [Fact]
        public void DebugModeIsSetAndReadBack()
        {
            OctopusCoreAndroid.Instance.Init();
            OctopusCoreAndroid.Instance.SetDebugMode(true);

            // The Java side learns the bridge's GameObject name, which is the type name, so it can
            // address callbacks to it.
            Assert.Equal("OctopusCoreAndroid", OctopusActivity.objectName);
            Assert.True(OctopusCoreAndroid.Instance.GetIsDebugMode());
        }

        /// <summary>
        /// Subscribes a fresh list, so results caught by handlers added in other tests don't show
        /// up here.
        /// </summary>
        private static List<string[]> ListenToBilling()
        {
            CMGCAndroid.Instance.InitCMGC();
            var results = new List<string[]>();
            CMGCAndroid.Instance.OnBillingResultEvent += (statusCode, channelOrderId, extraData) =>
                results.Add(new[] { statusCode, channelOrderId, extraData });
            return results;
        }

        [Fact]
        public void BillingIsAnsweredUnpaid()
        {
            var results = ListenToBilling();

            CMGCAndroid.Instance.DoBillingWithUI("001", false, null);

            // The SDK answers "001|2". The event reorders this as status "2" first, then the index
            // as the order id, with null extra data.
            Assert.Equal(new[] { new[] { "2", "001", null } }, results);
        }

        [Fact]
        public void BillingRules()
        {
            var results = ListenToBilling();
            Assert.Throws<ArgumentException>(() => CMGCAndroid.Instance.DoBillingWithUI("", false, null));

            // Once "007" is activated, a call with false as the second argument raises no event,
            // and only a call with true bills it again.
            CmBilling.activate("007");
            CMGCAndroid.Instance.DoBillingWithUI("007", false, null);
            Assert.Empty(results);
            CMGCAndroid.Instance.DoBillingWithUI("007", true, null);
            Assert.Equal(new[] { new[] { "2", "007", null } }, results);

            // A status 3 (cancelled) answer for another index adds no event, so the list keeps
            // only the "007" result.
            GameObject.Find("CMGCAndroid").SendMessage("OnBillingResult", "008|3");
            Assert.Single(results);
        }

        [Fact]
        public void LoginResultWithNullUsername()
        {
            string[] login = null;
            CMGCAndroid.Instance.OnLoginResultEvent += (username, token, extraData) => login = new[] { username, token, extraData };

            // The literal "null" becomes a null Username and the token "2" is kept as text. Extra
            // data comes out null here, unlike the empty string seen after boot.
            GameObject.Find("CMGCAndroid").SendMessage("OnLoginResult", "null|2");

            Assert.Null(CMGCAndroid.Instance.Username);
            Assert.Equal("2", CMGCAndroid.Instance.Token);
            Assert.Null(login[2]);
        }

        [Fact]
        public void MusicSettingMoreGamesAndExitReachTheSdk()
        {
            CMGCAndroid.Instance.InitCMGC();

            // The Java side's music flag starts true, so this checks that the value passes through
            // the bridge.
            Assert.True(CMGCAndroid.Instance.IsMusicEnabled());
            CMGCAndroid.Instance.ShowMoreGames();
            Assert.True(CmBilling.moreGamesShown);
            CMGCAndroid.Instance.ExitWithUI();
            Assert.True(CmBilling.exitDialogShown);
        }

        [Fact]
        public void AdCallsReachTheJavaSideWithTheirArguments()
        {
            var ads = DaoYouDaoAdsAndroid.Instance;
            ads.Init();
            Assert.Equal("DaoYouDaoAdsAndroid", DaoYouDaoAds.objectName);

            ads.PreloadChaPingAd();
            Assert.True(DaoYouDaoAds.chaPingPreloaded);
            ads.ShowChaPingAd(true);
            // Each show overwrites the last shown ad, so every assertion checks only the latest
            // call.
            Assert.Equal(("ChaPing", true), (DaoYouDaoAds.shownAd, DaoYouDaoAds.video));
            ads.ShowWaiTanAd();
            Assert.Equal("WaiTan", DaoYouDaoAds.shownAd);
            ads.ShowFuChuangAd();
            Assert.Equal("FuChuang", DaoYouDaoAds.shownAd);
            ads.ShowTuiTanAd();
            Assert.Equal("TuiTan", DaoYouDaoAds.shownAd);
            ads.SetFuChuangWaitanSettings(true, false);
            Assert.Equal((true, false), (DaoYouDaoAds.useFuchuang, DaoYouDaoAds.useWaitan));
        }

        [Fact]
        public void PushIsRequestedAndDesktopFloatSet()
        {
            DaoYouDaoPushAndroid.Instance.Init();
            DaoYouDaoPushAndroid.Instance.RequestPush();
            DaoYouDaoPushAndroid.Instance.SetZhuoMianFuChuangActive(true);

            Assert.Equal("DaoYouDaoPushAndroid", DaoYouDaoPush.objectName);
            Assert.True(DaoYouDaoPush.pushRequested);
            Assert.True(DaoYouDaoPush.zhuoMianFuChuangActive);
        }

        [Fact]
        public void AnalyticsStartsUp()
        {
            UmengStatisticalAnalysisAndroid.Instance.Init();

            // Init does no more than hand the bridge's object name to the Java side.
            Assert.Equal("UmengStatisticalAnalysisAndroid", UmengStatisticalAnalysis.objectName);
        }
    }
}
