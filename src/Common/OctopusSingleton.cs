using UnityEngine;

namespace Octopus.Common
{
    /// <summary>
    /// Base of the bridges: Instance gives the one component of T, created on first use on a
    /// GameObject named after T (the name each bridge hands to Java for callbacks) and kept across
    /// scene loads.
    /// </summary>
    public abstract class OctopusSingleton<T> : MonoBehaviour where T : MonoBehaviour
    {
        private static T mInstance;

        public static T Instance
        {
            get
            {
                if (mInstance == null)
                {
                    GameObject go = new GameObject(typeof(T).Name);
                    DontDestroyOnLoad(go);
                    mInstance = go.AddComponent<T>();
                }
                return mInstance;
            }
        }
    }
}
