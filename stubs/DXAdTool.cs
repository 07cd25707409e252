// Stand-in for the DXAdTool ad SDK. The ad service is not rebuilt: a room's request for a touch ad
// is counted and printed, and no ad is shown.
using UnityEngine;

public class DXAdTool
{
    public static DXAdTool Instance { get; } = new DXAdTool();

    public int touchAdsAsked { get; private set; }

    public void ShowTouchInsertAd()
    {
        touchAdsAsked++;
        Debug.Log("ad: touch ad asked, none shown");
    }
}
