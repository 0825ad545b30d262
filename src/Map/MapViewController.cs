/*
 * Runs the map screen's interface: it shows the decoded lure and coin counts and opens the player
 * menu. The lure button either places a lure, saving at once and checking the tutorial's state,
 * or, with no lures left, shows a dialog whose OK opens the player menu with the shop flagged to
 * open.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Map
{
    /// <summary>
    /// The map's interface: the lure and coin counters, the lure button and the player-menu button.
    /// </summary>
    public class MapViewController : MonoBehaviour
    {
        private static MapViewController _instance;

        [SerializeField]
        private Text lureCountText;

        [SerializeField]
        private Text coinsText;

        [SerializeField]
        private AlertDialog lureAddDialog;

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
            // Fills the counters once, at start; later changes show only after another
            // UpdatePlayerInfo call.
            UpdatePlayerInfo();
        }

        public static MapViewController GetInstance()
        {
            return _instance;
        }

        public void OnPlayerMenuButtonClick()
        {
            SceneManager.LoadScene("PlayerMenu");
        }

        /// <summary>
        /// With no lures, offers the store; else sets a lure, and the tutorial goes on.
        /// </summary>
        public void OnLureButtonClick()
        {
            if (Decoy.GetInstance().IsEmpty())
            {
                lureAddDialog.SetText("lure_add_text");
                // Added again at each showing, since AlertDialog.Hide clears OkAction; a cancel
                // drops it unused.
                lureAddDialog.OkAction += () =>
                {
                    StaticData.isShopNeedActivate = true;
                    SceneManager.LoadScene("PlayerMenu");
                };
                lureAddDialog.Show();
            }
            else
            {
                Decoy.GetInstance().CreateLure();
                StaticData.SaveData();
                TutorialManager.GetInstance().CheckState();
            }
        }

        public void UpdatePlayerInfo()
        {
            // Both counters are held Base64Xor-encoded, so they are decoded for display.
            lureCountText.text = Base64Xor.Decode(StaticData.playerData.lureCount);
            coinsText.text = Base64Xor.Decode(StaticData.playerInfo.money);
        }
    }
}
