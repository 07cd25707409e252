using UnityEngine;

/// <summary>
/// Sits on each lock icon. A tap records the lock's name: LockIcon, Coin, Close and ok1 find the
/// lock again by it, and Coin saves the purchase under it.
/// </summary>
public class GetName : MonoBehaviour
{
    public static string _currentObj;

    void OnMouseDown()
    {
        _currentObj = gameObject.name;
    }
}
