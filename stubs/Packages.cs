// Plain stand-ins for outside packages the game's scripts call, not their makers' code.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>Stands for the game's ads manager: it shows no ad, sets no purchase and grants no reward; each call logs the ad it stands for.</summary>
public class AdsManager
{
    public static readonly AdsManager Instance = new AdsManager();

    public void HideBanner() { Debug.Log("Ads: hide banner"); }
    public void InitialzeAdmobSmartBannerAtBottom() { Debug.Log("Ads: banner at bottom"); }
    public void InitialzeAdmobSmartBannerAtTop() { Debug.Log("Ads: banner at top"); }
    public void PauseAndExitNoButtonFnWithoutChartboost() { Debug.Log("Ads: pause interstitial"); }
    public void LevelFailedAndClearAdsWithOutChartBoost() { Debug.Log("Ads: level end interstitial"); }
    public void ShowAdmobInterstitial() { Debug.Log("Ads: interstitial"); }
    public void ShowRewardedVideoAdmob() { Debug.Log("Ads: rewarded video"); }
}

/// <summary>Stands for the minimap's item: its icon shows while the component is enabled. The minimap's drawing is not rebuilt.</summary>
public class bl_MiniMapItem : MonoBehaviour
{
    public void HideItem() { enabled = false; }
}

namespace Greyman
{
    /// <summary>Stands for the off-screen indicator: it keeps the targets its arrows point at. The arrows' drawing is not rebuilt.</summary>
    public class OffScreenIndicator : MonoBehaviour
    {
        public List<Transform> targets = new List<Transform>();
        public void AddIndicator(Transform target, int indicatorID) { targets.Add(target); }
        public void RemoveIndicator(Transform target) { targets.Remove(target); }
    }
}

namespace UnityStandardAssets.CrossPlatformInput
{
    /// <summary>Stands for Unity's cross-platform input: virtual axes that a touch pad sets.</summary>
    public static class CrossPlatformInputManager
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static float GetAxis(string name) { return axes.TryGetValue(name, out var v) ? v : 0f; }
        public static void SetAxis(string name, float value) { axes[name] = value; }
    }
}

namespace Firebase.Analytics
{
    /// <summary>Stands for Firebase Analytics, which BossScript.cs names and does not call.</summary>
    public static class FirebaseAnalytics { }
}

namespace GoogleMobileAds.Api
{
    // Stand for the Google Mobile Ads plugin's types that src/GoogleMobileAds/Common names; nothing calls them.
    public class AdRequest { }
    public class AdFailedToLoadEventArgs : EventArgs { }
    public class CustomNativeEventArgs : EventArgs { }
}
