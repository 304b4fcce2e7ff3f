/*
 * Runs when the bootstrap object starts: initializes the Android core and CMGC modules, logs any
 * exception from them as a warning instead of failing, then loads entry scene 1.
 */
using UnityEngine;
using System;

namespace Octopus.BootStrap
{
	public class OctopusBootStrap : MonoBehaviour
	{
        /// <summary>
        /// Entry scene index
        /// </summary>
        public const Int32 ENTRY_SCENE = 1;

		void Start()
		{
            Debug.Log("Entering Bootstrap...");

			this.DoPrebootWorks();

            Debug.Log("Boot complete. Entering entry scene.");

            // The scene loads even when DoPrebootWorks caught an exception, so startup continues
            // without the modules.
            Application.LoadLevel(ENTRY_SCENE);
		}


		void Update()
		{
		}

        /// <summary>
        /// Do boot works to initialize various plugins and modules
        /// </summary>
        void DoPrebootWorks()
        {
            // An exception from any call skips the Init calls after it in this block.
            try
            {
                Debug.Log("Initializing OctopusCoreAndroid...");
                Octopus.Android.OctopusCoreAndroid.Instance.Init();

                Octopus.Android.CMGC.CMGCAndroid.Instance.Init();
                Octopus.Android.CMGC.CMGCAndroid.Instance.InitCMGC();
            }
            catch (Exception e)
            {
                Debug.LogWarning("OctopusBootStrap.DoPrebootWorks: Error occured while initialzing third-party module(s).");
                Debug.LogException(e);
            }
        }
	}
}
