/*
 * Acts as the player menu's scene singleton. The first instance registers in Awake and later
 * duplicates destroy their GameObject. It loads the map scene and stores the sound switch in
 * StaticData.Sound as 1 or 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace CatMenu
{
    public class PlayerMenuController : MonoBehaviour
    {
        private static PlayerMenuController _instance;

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

        public static PlayerMenuController GetInstance()
        {
            return _instance;
        }

        internal void BackToMap()
        {
            SceneManager.LoadScene("Map");
        }

        internal void TurnOnOffSound(bool enable)
        {            
            // These are the only two values written here, and the view controllers test for
            // exactly 1.0.
            StaticData.Sound = enable ? 1.0f : 0.0f;

        }
    }
}
