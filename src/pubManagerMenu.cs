/*
 * Shows Chartboost ads in the menu. Awake bumps the PREMIERLANCEMENT counter each time this object
 * loads, and Start then shows an interstitial with a 70% chance when that counter is non-zero. The
 * other methods are thin wrappers for other code or UI events to call: they cache or show
 * interstitials, more-apps pages and rewarded videos at the default location.
 */
using UnityEngine;
using ChartboostSDK;

[System.Serializable] public class pubManagerMenu : MonoBehaviour
{
    public Chartboost CharboostGet;

    public virtual void Awake()
    {
        // Awake runs before Start, so after preMenu resets the counter to 0, the first Menu load
        // already sees 1 in Start.
        PlayerPrefs.SetInt("PREMIERLANCEMENT", PlayerPrefs.GetInt("PREMIERLANCEMENT") + 1);
    }
    public virtual void Start()
    {
        // Random.value lies in [0,1], so this passes about 70% of the time.
        if (PlayerPrefs.GetInt("PREMIERLANCEMENT") != 0 && Random.value <= 0.7f){

        ShowInstertial();//pub
        }
    }
    public virtual void Update()
    {

    }

    public virtual void ShowInstertial()
    {
        // Show an interstitial 
        Chartboost.showInterstitial (CBLocation.Default);
    }

    public virtual void CacheInstertial()
    {
        // Cache an interstitial
        Chartboost.cacheInterstitial (CBLocation.Default);

    }

    public virtual void CacheMore()
    {
        Chartboost.cacheMoreApps(CBLocation.Default);
    }

    public virtual void ShowMore()
    {
        Chartboost.showMoreApps(CBLocation.Default);
    }

    public virtual void CacheVideo()
    {
        Chartboost.cacheRewardedVideo(CBLocation.Default);
    }

    public virtual void ShowVideo()
    {
        Chartboost.showRewardedVideo(CBLocation.Default);
    }
}
