using UnityEngine;

/// <summary>
/// Fait tourner les coroutines des objets qui ne sont pas des MonoBehaviour
/// </summary>
public class CoroutineObject : MonoBehaviour
{
    private static CoroutineObject sInstance;

    public static CoroutineObject GetInstance()
    {
        // Unity's null check also catches a destroyed instance, so a new one is made.
        if (sInstance == null)
        {
            sInstance = new GameObject("CoroutineObject").AddComponent<CoroutineObject>();
        }
        return sInstance;
    }
}
