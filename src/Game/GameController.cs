using UnityEngine;

namespace Game
{
    public class GameController : MonoBehaviour
    {
        private static GameController _instance;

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

        public static GameController GetInstance()
        {
            return _instance;
        }

        /// <summary>
        /// The game goes on after the player got balls, with the ball back at rest and ready.
        /// </summary>
        public void Resume()
        {
            BallsPull.GetInstance().Run();
            StaticData.playing = true;
        }
    }
}
