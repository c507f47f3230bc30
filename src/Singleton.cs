using UnityEngine;

/// <summary>
/// One shared component of type T, on its own GameObject that survives scene loads. The first
/// read of instance (or a call to Instantiate) finds the one already present or makes it.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T _instance;

    public static T instance
    {
        get
        {
            if (_instance == null)
            {
                Instantiate();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Makes the instance if there is none yet; later calls return the same one.
    /// </summary>
    public static T Instantiate()
    {
        if (_instance == null)
        {
            _instance = FindObjectOfType<T>();
        }
        if (_instance == null)
        {
            GameObject go = new GameObject(typeof(T).Name);
            DontDestroyOnLoad(go);
            _instance = go.AddComponent<T>();
        }
        return _instance;
    }
}
