using UnityEngine;
using UnityEngine.SceneManagement;
using Advertise;

namespace Menu
{
    /// <summary>
    /// Main menu logic: the game's start-up, the sound setting, play and more games.
    /// </summary>
    public class MenuController : MonoBehaviour
    {
        private static MenuController _instance;

        private void Awake()
        {
            if (_instance == null)
            {
                _instance = this;
            }
            else
            {
                Destroy(this.gameObject);
            }
            StaticData.Init();
            Localizator.activeLanguage = Application.systemLanguage == SystemLanguage.Russian ? Language.RU : Language.EN;
        }

        public static MenuController GetInstance()
        {
            return _instance;
        }

        internal void TurnOnOffSound(bool enable)
        {
            // Stored as 1.0 or 0.0 because the views treat only exactly 1.0 as sound on.
            StaticData.Sound = enable ? 1.0f : 0.0f;
            StaticData.SaveData();
        }

        internal void OnPlayGame()
        {
            // Every second play shows the interstitial.
            StaticData.playerMenuBannerCounter++;
            if (StaticData.playerMenuBannerCounter == 2)
            {
                StaticData.playerMenuBannerCounter = 0;
                AdCernel.GetInstance().ShowBanner(AdType.INTERSTITIAL);
            }
            if (ConnectionManager.CheckGPS())
            {
                SceneManager.LoadScene("Map");
            }
            else
            {
                MenuViewController.GetInstance().ShowNoConnectionDialog("no_gps");
            }
        }

        internal void OnMoreGames()
        {
            SocialController.GetInstance().GoToAppAccount();
        }

        /// <summary>
        /// Sent by the BackTracker beside it when the back key is released.
        /// </summary>
        private void OnBackClick()
        {
            Application.Quit();
        }
    }
}
