/*
 * Settings singleton that holds the best-score save key, forwards banner and interstitial requests
 * to AdMob when it exists, and can turn off a given object's collider.
 */
using UnityEngine;

public class GameSettings : MonoBehaviour {

#region Static
    public static GameSettings Instance;
    public bool dontDestroy = true;
#endregion
    //––––––––––––––––––––––––––––––––––––––––––––

    #region Public Fields
    public string bestScoreSaveKey = "BestTime";
    #endregion
    //––––––––––––––––––––––––––––––––––––––––––––

    #region Global Method
    void Update() {
    }
    #endregion
    //––––––––––––––––––––––––––––––––––––––––––––
    #region Start & Destroy Methods
    void Awake() {
        // With dontDestroy, the first instance survives scene loads and any later copy destroys
        // its own object, so Instance keeps pointing at the first; otherwise each new instance
        // replaces Instance.
        if (dontDestroy) {
            if (Instance!=null) {
                Destroy(this.gameObject);
            }
            else {
                Instance = this;
                DontDestroyOnLoad(this);
            }
        }
        else {
            Instance = this;
        }
    }
	// Use this for initialization
	void Start () {
	 }
    #endregion
	//––––––––––––––––––––––––––––––––––––––––––––
	#region Admob Service
	//––––––––––––––––––––––––––––––––––––––––––––

    public void ReloadNormalBanner() {
        // Unity's object test is false for a null or destroyed object, so the request is dropped
        // when no AdMob instance exists.
        if (AdMob.Instance) {
            AdMob.Instance.ReloadNormalBanner();
        }
    }  

    public void ShowInterstitialBanner() {
        if (AdMob.Instance) {
            AdMob.Instance.ShowInterstitialBanner();
        }
    }
	//––––––––––––––––––––––––––––––––––––––––––––
	#endregion
	//––––––––––––––––––––––––––––––––––––––––––––
	#region Common
	//––––––––––––––––––––––––––––––––––––––––––––
    public void DeactivateCollider(GameObject go){
        go.collider.enabled = false;
    }
    #endregion
    //---------------------------------------------
}
