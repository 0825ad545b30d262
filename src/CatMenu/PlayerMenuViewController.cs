/*
 * Acts as the singleton view controller of the player menu scene. ShowPanel keeps one panel active
 * at a time, and ShowDialog raises the tint panel before showing a popup. Each dialog opener
 * subscribes HideUIPanel to the dialog's OnHide so the tint drops when it closes. Start shows the
 * menu panel, fills money and ball counts, syncs the sound switch and opens the store when
 * StaticData.isShopNeedActivate is set. Panel changes also set the analytics state, and leaving
 * the store sets FreeCoinsController's state to LOADING.
 */
using UnityEngine;
using UnityEngine.UI;

namespace CatMenu
{
    public class PlayerMenuViewController : MonoBehaviour
    {
        private static PlayerMenuViewController _instance;

        [Header("UI elements")]
        [Header("Panels")]
        public GameObject menuPanel;
        public GameObject collectionPanel;
        public GameObject storePanel;
        public GameObject achievePanel;
        public GameObject dailyQuestPanel;
        public GameObject wheelOfFortunePanel;

        public GameObject tintPanel;

        [Header("Dialog")]
        public Dialog comingSoonDialog;
        public Dialog enoughMoneyDialog;
        public Dialog showAdDialog;
        public Dialog catDetailDialog;
        public Dialog shopItemDetailDialog;
        public Dialog notAdWindow;
        public Dialog addTicketsDialog;

        [SerializeField]
        [Header("Other UI")]
        private Text playerMoneyText;

        [SerializeField]
        private Text allCatsCountInfoLabel;

        [SerializeField]
        private PlayerBallInfoBar ballInfoBar;

        [SerializeField]
        private CatDetailInfoWindow catDetailInfo;

        [SerializeField]
        private AchieveDetailWindow achDetailInfo;

        [SerializeField]
        private PrizeDetailWindow prizeDetailWindow;

        [SerializeField]
        private WheelOfFortunePanel fortunePanel;

        [SerializeField]
        private GameObject catCollectionBackButton;

        [SerializeField]
        private SwitchButton soundButton;

        /// <summary>
        /// Holds the panel now shown; it is null until the first ShowPanel call.
        /// </summary>
        GameObject mActivePanel;

        Dialog mActiveDialog;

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
        }

        private void Start()
        {
            ShowMenuPanel();
            UpdatePlayerInfo();
            CheckSound();

            // This needs PlayerMenuController's instance to exist already, or GetInstance returns
            // null and this line throws.
            soundButton.OnSwitchState += PlayerMenuController.GetInstance().TurnOnOffSound;

            // ShowStorePanel clears this flag, so the store is forced open only once per request.
            if (StaticData.isShopNeedActivate)
            {
                ShowStorePanel();
            }
        }

        public static PlayerMenuViewController GetInstance()
        {
            return _instance;
        }

        public void BackButtonClick()
        {
            PlayerMenuController.GetInstance().BackToMap();
        }

        public void GetFreeCoinsButtonClick()
        {
            // Free coins are offered only when the cooldown controller reports them available.
            // Until StaticData.isAdvWindowShowed is set, an explanation dialog appears first and
            // its OK starts the video; later presses start the video directly.
            if (FreeCoinsController.GetInstance().IsAvailable())
            {
                if (!StaticData.isAdvWindowShowed)
                {
                    ((AlertDialog)showAdDialog).OkAction += () =>
                    {
                        // The flag is set only on OK, so closing the dialog any other way shows it
                        // again on the next press.
                        StaticData.isAdvWindowShowed = true;
                        // SuccessFreeCoinsClick and ShowNoAdDialog are passed as callbacks, and
                        // the third argument is null.
                        Advertise.AdCernel.GetInstance().ShowVideo(AdType.REWARDED_VIDEO, SuccessFreeCoinsClick, null, ShowNoAdDialog);
                    };
                    showAdDialog.OnHide += HideUIPanel;

                    ShowDialog(showAdDialog);
                }
                else
                {
                    Advertise.AdCernel.GetInstance().ShowVideo(AdType.REWARDED_VIDEO, SuccessFreeCoinsClick, null, ShowNoAdDialog);
                }
            }
        }

        public void StoreButtonClick()
        {
            ShowStorePanel();
        }

        public void CollectionButtonClick()
        {
            ShowCollectionPanel();
        }

        public void AchieveButtonClick()
        {
            ShowAchivePanel();
        }

        public void WheelFortuneButtonClick()
        {
            ShowWheelFortunePanel();
        }

        public void OnVkGroupButtonClick()
        {
            SocialController.GetInstance().GoToVkGroup();
        }

        public void OnDailyQuestButtonClick()
        {
            ShowDailyQuestPanel();
        }

        /// <summary>
        /// Grants the coins before UpdatePlayerInfo so the money text shows the new total, then
        /// restarts the cooldown timer.
        /// </summary>
        void SuccessFreeCoinsClick()
        {
            ShopController.GetInstance().GetFreeCoins();
            UpdatePlayerInfo();
            FreeCoinsController.GetInstance().StartTimer();
        }

        public void ShowMenuPanel()
        {
            GameAnalyticsManager.GetInstance().State = GameState.PLAYER_MENU;
            ShowPanel(menuPanel);
        }

        internal void ShowStorePanel()
        {
            GameAnalyticsManager.GetInstance().State = GameState.SHOP_VIEW;
            StaticData.isShopNeedActivate = false;
            ShowPanel(storePanel);
            UpdatePlayerInfo();
            // ShowPanel sets this state back to LOADING when another panel replaces the store.
            FreeCoinsController.GetInstance().State = GameState.PLAYER_MENU;
        }

        internal void ShowCollectionPanel()
        {
            GameAnalyticsManager.GetInstance().State = GameState.COLLECTION_VIEW;
            ShowPanel(collectionPanel);
            allCatsCountInfoLabel.text = StaticData.playerData.totalCatsCount.ToString();
        }

        internal void ShowAchivePanel()
        {
            // Achievements open at level 5; below that, a coming-soon dialog shows the
            // achieveNotAvailable text.
            if (StaticData.playerInfo.level < 5)
            {
                ShowComingSoonDialog(_define.achieveNotAvailable);
            }
            else
            {
                ShowPanel(achievePanel);
            }            
        }

        internal void ShowDailyQuestPanel()
        {
            // Daily quests need level 3 or more and an open quest manager. Quests are saved before
            // the panel's Init reads them.
            if (StaticData.playerInfo.level >= 3 && DailyQuestManager.GetInstance().isOpened)
            {
                DailyQuestManager.GetInstance().SaveQuests();
                dailyQuestPanel.GetComponent<DailyQuestPanel>().Init();
                ShowPanel(dailyQuestPanel);
            }
            else
            {
                ShowComingSoonDialog(_define.dailyQuestNotAvailable);
            }
        }

        internal void ShowWheelFortunePanel()
        {
            // Resets the wheel before its panel is shown.
            fortunePanel.SetDefault();
            ShowPanel(wheelOfFortunePanel);
        }

        private void ShowUIPanel()
        {
            tintPanel.SetActive(true);
        }

        private void HideUIPanel()
        {
            tintPanel.SetActive(false);
        }

        private void ShowPanel(GameObject panel)
        {
            // Showing the already active panel skips this block, so it is not hidden and the
            // store's free-coins state is untouched.
            if (mActivePanel != null && mActivePanel != panel)
            {
                mActivePanel.SetActive(false);
                if (mActivePanel == storePanel)
                {
                    FreeCoinsController.GetInstance().State = GameState.LOADING;
                }
            }

            mActivePanel = panel;
            mActivePanel.SetActive(true);
        }

        /// <summary>
        /// The dialog's OK buys the small coins pack.
        /// </summary>
        public void ShowNotEnoughMoneyDialog()
        {
            ((AlertDialog)enoughMoneyDialog).OkAction += () => { ShopController.GetInstance().MakePurchase(_define.smallCoinsPackId); };
            enoughMoneyDialog.OnHide += HideUIPanel;

            ShowDialog(enoughMoneyDialog);
        }

        public void ShowCatDetailWindow(int id)
        {
            // The back button stays hidden until SetCatCollectionBackButtonActive turns it on
            // again.
            catCollectionBackButton.SetActive(false);
            catDetailInfo.Show(id);
            catDetailDialog.OnHide += HideUIPanel;
            ShowDialog(catDetailDialog);
        }

        public void ShowAchiveDetailWindow(int id)
        {
            achDetailInfo.Show(id);
            // The Dialog component must sit on the same GameObject as achDetailInfo, or
            // GetComponent returns null and this throws.
            achDetailInfo.GetComponent<Dialog>().OnHide += HideUIPanel;
            ShowDialog(achDetailInfo.GetComponent<Dialog>());
        }

        public void ShowPrizeDetailWindow(int id)
        {
            prizeDetailWindow.Show(id);
            prizeDetailWindow.GetComponent<AlertDialog>().OnHide += HideUIPanel;
            ShowDialog(prizeDetailWindow.GetComponent<Dialog>());
        }

        public void ShowNoAdDialog()
        {
            notAdWindow.OnHide += HideUIPanel;
            ShowDialog(notAdWindow);
        }

        public void SetCatCollectionBackButtonActive()
        {
            catCollectionBackButton.SetActive(true);
        }

        /// <summary>
        /// Passes tag to the dialog's SetText, for example _define.achieveNotAvailable.
        /// </summary>
        public void ShowComingSoonDialog(string tag)
        {
            ((AlertDialog)comingSoonDialog).SetText(tag);
            comingSoonDialog.OnHide += HideUIPanel;
            ShowDialog(comingSoonDialog);
        }

        public void ShowAddTicketsDialog()
        {
            // The OK button sends the player to the store to get tickets.
            addTicketsDialog.OnHide += HideUIPanel;
            ((AlertDialog)addTicketsDialog).OkAction += ShowStorePanel;
            ShowDialog(addTicketsDialog);
        }

        private void ShowDialog(Dialog dialog)
        {
            // The tint goes up here, but only the caller's OnHide subscription takes it down
            // again.
            ShowUIPanel();

            mActiveDialog = dialog;
            mActiveDialog.Show();
        }
        
        public void UpdatePlayerInfo()
        {
            // Money is kept as an encoded string and is decoded only for display.
            playerMoneyText.text = Base64Xor.Decode(StaticData.playerInfo.money);
            ballInfoBar.UpdateInfo();
        }

        void CheckSound()
        {
            // The switch is on only when Sound is exactly 1.0, the value TurnOnOffSound writes for
            // on.
            soundButton.SwitchState(StaticData.Sound == 1.0f);
        }

    }
}
