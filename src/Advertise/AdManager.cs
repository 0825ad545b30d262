/*
 * Scene-level singleton for advertising. Awake keeps the first instance and destroys the
 * GameObjects of later duplicates. Start passes bannerId, fullScreenBannerId, unityAdId and
 * testMode to AdCernel, but only while StaticData.availableAd is set.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using Dordevel;
using Advertise;

namespace Advertise
{
    public class AdManager : MonoBehaviour
    {
        public string bannerId;
        public string iosBannerId;
        public string fullScreenBannerId;
        public string iosFullScreenBannerId;
        public string unityAdId;
        public string iosUnityAdId;
        public bool testMode;

        private static AdManager _instance;

        private void Awake()
        {
            if (_instance == null)
            {
                _instance = this;
            }
            else if (_instance != this)
            {
                Destroy(gameObject);
            }
        }

        private void Start()
        {
            InitAdv();
        }

        public static AdManager GetInstance()
        {
            return _instance;
        }

        private void InitAdv()
        {
            if (StaticData.availableAd)
            {
                AdCernel.GetInstance().InitAd(bannerId, fullScreenBannerId, unityAdId, testMode);
            }
        }


        /// <summary>
        /// With the flag cleared, later AdCernel show calls do nothing and ShowVideo reports videos
        /// as finished; SaveData persists the choice.
        /// </summary>
        public void TurnOffAdv()
        {
            Debug.Log("TurnOffAdv");
            StaticData.availableAd = false;
            AdCernel.GetInstance().HideAd(AdType.BANNER);
            StaticData.SaveData();

        }


    }
}
