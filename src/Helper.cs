using UnityEngine;
using System.Collections;

/// <summary>
/// Shows or hides an object after a delay. The one Helper is made on first use and kept across
/// scene loads, so no scene has to hold it. Calls with the same delay take effect in the order
/// they were made, which the restore in every room's Start relies on.
/// </summary>
public class Helper : MonoBehaviour
{
    static Helper instance;

    public static Helper Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject helper = new GameObject("Helper");
                DontDestroyOnLoad(helper);
                instance = helper.AddComponent<Helper>();
            }
            return instance;
        }
    }

    public void enable_disable_objects(GameObject obj, bool state, float delay)
    {
        StartCoroutine(enable_disable(obj, state, delay));
    }

    IEnumerator enable_disable(GameObject obj, bool state, float delay)
    {
        yield return new WaitForSeconds(delay);
        obj.SetActive(state);
    }
}
