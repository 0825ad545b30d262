/*
 * Acts as the singleton view controller of the main menu. Awake wires the sound switch to
 * MenuController, subscribes to the ad button's loaded event, disables the ad button animator and
 * syncs the switch. Start sets the free-coins state to MENU, hides the ad button and requests it;
 * when the load event fires, LoadAdButton enables the animator and initialises the button. Panels
 * are switched one at a time, and dialogs raise the tint while each opener adds an OnHide handler
 * that lowers it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Advertise;

namespace Menu
{
    public class MenuViewController : MonoBehaviour
    {
        static MenuViewController _instance;

        [SerializeField]
        [Header("Panels")]
        private GameObject menuPanel;

        [SerializeField]
        private GameObject tint;

        [SerializeField]
        [Header("UI Elements")]
        private Dialog newDailyQuestWindow;

        [SerializeField]
        private Dialog notConnectionWindow;

        [SerializeField]
        private Dialog notAdWindow;

        [SerializeField]
        private GameObject turnOffAdButton;

        [SerializeField]
        private SwitchButton soundButton;

        [SerializeField]
        private Dialog freeCoinsWindow;

        [SerializeField]
        private WazzappsAdButton wazzapsAdButton;

        [SerializeField]
        private Animator wazzapsAdButtonAnim;

        GameObject mActivePanel;

        private void Awake()
        {
            if (_instance == null)
            {
                _instance = this;
            }
            else
            {
                // Destroy takes effect later and Awake continues, so the subscriptions below also
                // run for a duplicate.
                Destroy(this.gameObject);
            }
            // This needs MenuController's instance to exist before this Awake, or GetInstance
            // returns null and this line throws.
            soundButton.OnSwitchState += MenuController.GetInstance().TurnOnOffSound;
			Wazzapps.WazzappsAds.ButtonLoaded += LoadAdButton;

            wazzapsAdButtonAnim.enabled = false;
            CheckSound();
        }

        private void Start()
        {
            FreeCoinsController.GetInstance().State = GameState.MENU;
            // The button stays hidden until WazzappsAds raises ButtonLoaded and LoadAdButton sets
            // it up.
            wazzapsAdButton.gameObject.SetActive(false);
			Wazzapps.WazzappsAds.LoadButton();
        }

        public static MenuViewController GetInstance()
        {
            return _instance;
        }

        public void OnPlayButttonClick()
        {
            MenuController.GetInstance().OnPlayGame();
        }

        public void OnMoreGamesButtonClick()
        {
            MenuController.GetInstance().OnMoreGames();
        }

        public void TurnOffAdButtonClick()
        {
            ShopController.GetInstance().MakePurchase(_define.noAdsId);
        }

        public void RestorePurchasesButtonClick()
        {
            ShopController.GetInstance().RestorePurchases();
        }

        public void OnVkGroupButtonClick()
        {
            SocialController.GetInstance().GoToVkGroup();
        }

        public void OnWatchVideoButtonClick()
        {
            // This follows the same flow as the player menu. The explanation dialog's OK sets
            // isAdvWindowShowed, and a failed video opens the no-ad window.
            if (FreeCoinsController.GetInstance().IsAvailable())
            {
                if (!StaticData.isAdvWindowShowed)
                {
                    ((AlertDialog)freeCoinsWindow).OkAction += () =>
                    {
                        StaticData.isAdvWindowShowed = true;
                        AdCernel.GetInstance().ShowVideo(AdType.REWARDED_VIDEO, SuccessFreeCoinsClick, null, FailFreeCoins);
                    };
                    freeCoinsWindow.OnHide += () => { SetTintPanelVisibility(false); };
                    ShowDialog(freeCoinsWindow);
                }
                else
                {
                    AdCernel.GetInstance().ShowVideo(AdType.REWARDED_VIDEO, SuccessFreeCoinsClick, null, FailFreeCoins);
                }
            }
        }

        public void OnCloseAppButtonClick()
        {
            Application.Quit();
        }

        public void OnBackToMenuButtonClick()
        {
            ShowPanel(menuPanel);
        }

        public void ShowPanel(GameObject panel)
        {
            // Unlike the player menu, the current panel is deactivated even when it is shown
            // again, and it is then reactivated straight away.
            if (mActivePanel != null)
            {
                mActivePanel.SetActive(false);
            }
            mActivePanel = panel;
            mActivePanel.SetActive(true);
        }

        public void SetTintPanelVisibility(bool visible)
        {
            tint.SetActive(visible);
        }

        /// <summary>
        /// The message is errorCode followed by _define.androidCode; the second button gets an
        /// empty label.
        /// </summary>
        internal void ShowNoConnectionDialog(string errorCode)
        {
            ((AlertDialog)notConnectionWindow).SetText(errorCode + _define.androidCode);
            ((AlertDialog)notConnectionWindow).SetButtonsText(_define.notAvailableButtonText + _define.androidCode, string.Empty);
            notConnectionWindow.OnHide += () => { SetTintPanelVisibility(false); };
            ShowDialog(notConnectionWindow);
        }

        public void ShowNoAdWindow()
        {
            notAdWindow.OnHide += () => { SetTintPanelVisibility(false); };
            ShowDialog(notAdWindow);
        }

        public void ShowNewDailyQuestWindow(DailyQuest dc)
        {
            // The TakeDailyQuestWindow component must be on the same GameObject as the dialog, or
            // this throws.
            newDailyQuestWindow.GetComponent<TakeDailyQuestWindow>().Show(dc);
            newDailyQuestWindow.OnHide += () => { SetTintPanelVisibility(false); };
            ShowDialog(newDailyQuestWindow);
        }

        private void ShowDialog(Dialog dialog)
        {
            SetTintPanelVisibility(true);
            dialog.Show();
        }

        void LoadAdButton()
        {
            Debug.Log("init wazzaps ads button");
            wazzapsAdButtonAnim.enabled = true;
            wazzapsAdButton.Init();
        }

        void CheckSound()
        {
            soundButton.SwitchState(StaticData.Sound == 1.0f);
        }


        /// <summary>
        /// Unlike the player menu, no money text is refreshed after the coins are granted.
        /// </summary>
        void SuccessFreeCoinsClick()
        {
            ShopController.GetInstance().GetFreeCoins();
            FreeCoinsController.GetInstance().StartTimer();            
        }

        void FailFreeCoins()
        {
            ShowNoAdWindow();
        }
    }
}
