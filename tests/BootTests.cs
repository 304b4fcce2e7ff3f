/*
 * Checks the boot sequence as frames are played, and checks the bar-separated param string format
 * in both directions, including null, empty and malformed input.
 */
using System;
using Octopus.Android.CMGC;
using Octopus.BootStrap;
using Octopus.Common;
using UnityEngine;
using Xunit;

// The tests share the engine's static state, so they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Octopus.Tests
{
    public class BootTests
    {
        [Fact]
        public void BootLoadsEntrySceneThenLogsInOneSecondLater()
        {
            string[] login = null;
            // Subscribing before boot works because the object behind Instance is kept across
            // scene loads.
            CMGCAndroid.Instance.OnLoginResultEvent += (username, token, extraData) => login = new[] { username, token, extraData };

            new GameObject("OctopusBootStrap").AddComponent<OctopusBootStrap>();
            // At half a second the entry scene is loaded but login has not answered yet. One more
            // second takes the run past the one-second mark.
            Application.RunFrames(0.5f);
            Assert.Equal(OctopusBootStrap.ENTRY_SCENE, Application.loadedLevel);
            Assert.Null(login);

            Application.RunFrames(1f);
            Assert.Equal("TestUser-1", CMGCAndroid.Instance.Username);
            Assert.Equal(new[] { "TestUser-1", CMGCAndroid.Instance.Token, "" }, login);
        }

        [Fact]
        public void ParamStringsRoundTrip()
        {
            string encoded = PlatformUtils.CreateParamString("a", null, "");
            // Per token, "a" encodes as "YQ==", null as "(n)" and empty as "(z)". An empty list
            // makes an empty string, which parses back to no tokens.
            Assert.Equal("YQ==|(n)|(z)", encoded);
            Assert.Equal(new[] { "a", null, "" }, PlatformUtils.ParseParamString(encoded));

            Assert.Equal("", PlatformUtils.CreateParamString());
            Assert.Empty(PlatformUtils.ParseParamString(""));
        }

        [Fact]
        public void ParamStringWithTokenThatIsNotBase64Throws()
        {
            Assert.Throws<FormatException>(() => PlatformUtils.ParseParamString("YQ==|a*b"));
        }
    }
}
