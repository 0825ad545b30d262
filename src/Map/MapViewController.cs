using UnityEngine;
using UnityEngine.SceneManagement;

namespace Map
{
    public class MapViewController : MonoBehaviour
    {
        private static MapViewController _instance;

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

        public static MapViewController GetInstance()
        {
            return _instance;
        }

        public void OnPlayerMenuButtonClick()
        {
            SceneManager.LoadScene("PlayerMenu");
        }

        public void UpdatePlayerInfo()
        {
        }
    }
}
