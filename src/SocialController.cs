/*
 * Singleton holding social links; its two methods open fixed external pages, a community group and
 * a developer store listing, through Application.OpenURL.
 */
using UnityEngine;

public class SocialController : MonoBehaviour {

    private static SocialController _instance;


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

    public static SocialController GetInstance()
    {
        return _instance;
    }

    public void GoToVkGroup()
    {
        Application.OpenURL("https://vk.com/example.group");
    }

    public void GoToAppAccount()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Selrarel");
    }

}
