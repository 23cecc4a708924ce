/*
 * Gives each MonoBehaviour type T one cached static reference, found in the scene on first use.
 */
using UnityEngine;

public class SingletonMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T instance;

    public static T Instance
    {
        get
        {
            // Searches the scene only while the cache is null. If no object is found, it logs,
            // returns null and searches again on the next call.
            if (instance == null)
            {
                instance = (T)FindObjectOfType(typeof(T));

                if (instance == null)
                {
                    Debug.Log(typeof(T) + " is nothing");
                }
            }


            return instance;
        }
    }
}
