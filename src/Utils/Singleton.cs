/*
 * Gives a MonoBehaviour subclass one shared instance, found lazily. It first looks for an existing
 * component of type T, then adds one to the GameObject named "Singleton". If neither exists,
 * getInstance returns null and tries again on the next call.
 */
using UnityEngine;

namespace Utils
{
    /**
        *  使用方法：继承Singleton
        *  例：public class ThisClass : Singleton<ThisClass>
        *  用ThisClass.getInstance来获取单例
        * */
    public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
    {

        private static T _instance = null;
        private static object _lock = new object();

        public static T getInstance()
        {
            if (_instance == null)
            {
                // The lock is taken only while unset, and createInstance checks again inside it.
                lock (_lock)
                {
                    createInstance();
                }
            }
            return _instance;
        }

        private static void createInstance()
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(T)) as T;
                if (_instance == null)
                {
                    GameObject container = GameObject.Find("Singleton");
                    if (container == null)
                    {
                        return;
                    }

                    _instance = container.AddComponent(typeof(T)) as T;
                }
            }
        }

        protected virtual void OnDestroy()
        {
            // Only the registered instance clears the field, so destroying a duplicate leaves the
            // live one in place.
            if (_instance == this)
            {
                _instance = null;
            }
        }
    }
}
