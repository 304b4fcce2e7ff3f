// The start: does the host's part, as Unity does on a phone, and no more. It creates the boot
// scene's object, prints the login result and plays about two seconds of frames.
using System;
using Octopus.Android.CMGC;
using Octopus.BootStrap;
using UnityEngine;

new GameObject("OctopusBootStrap").AddComponent<OctopusBootStrap>();
CMGCAndroid.Instance.OnLoginResultEvent += (username, token, extraData) =>
    Console.WriteLine("Login result: username=" + username + ", token=" + token + ", extraData=" + extraData);
Application.RunFrames(2f);
Console.WriteLine("Loaded scene: " + Application.loadedLevel);
