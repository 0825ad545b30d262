using UnityEngine;

/// <summary>
/// Starts the map: the GPS, a lure saved when the map was left, the player, who stands where
/// the GPS position falls once the world is built, and the tutorial of a new player. The tiles
/// follow the player.
/// </summary>
public class MapController : MonoBehaviour
{
    [SerializeField]
    private AnimatedPlayer player;

    [SerializeField]
    private GameObject lureButton;

    private static MapController _instance;

    private bool isPlaced;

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
        player.OnTileChanged += World.GetInstance().Rebuild;
        player.OnTileNotFounded += World.GetInstance().Rebuild;
        // The lure button waits for the map; in the tutorial, until the tutorial shows it.
        player.OnSetActive += () => { if (!StaticData.tutorial) lureButton.SetActive(true); };
        GPSReciever.GetInstance().TryEnableGPS();
    }

    private void Update()
    {
        if (!World.GetInstance().isInited)
            return;
        Vector3 pos = World.GetInstance().GetPosition(GPSReciever.GetInstance().latitude, GPSReciever.GetInstance().longitude);
        if (!isPlaced)
        {
            isPlaced = true;
            player.GetTransform().position = pos;
            player.SetActive();
            Decoy.GetInstance().CheckExistingLure();
            player.CheckPosition();
            if (StaticData.tutorial)
            {
                TutorialManager.GetInstance().LoadState();
                TutorialManager.GetInstance().Run();
                // The player is back on the map the frame after the tutorial's cat is caught.
                ObjectCatchController.GetInstance().OnObjectCatched += () => Invoke("ContinueTutorial", 0f);
            }
        }
        else if (player.GetTransform().position.x != pos.x || player.GetTransform().position.z != pos.z)
        {
            player.GetTransform().position = pos;
            player.CheckPosition();
        }
    }

    private void ContinueTutorial()
    {
        TutorialManager.GetInstance().Run();
    }

    public static MapController GetInstance()
    {
        return _instance;
    }

    /// <summary>
    /// The cats that the lure brought and that are still on the map leave.
    /// </summary>
    public void CheckOutLureForCats()
    {
        foreach (SpawnedItem cat in ObjectGenerator.GetInstance().luredCats)
        {
            if (cat != null)
                Destroy(cat.gameObject);
        }
        ObjectGenerator.GetInstance().luredCats.Clear();
    }
}
