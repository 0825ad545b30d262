// Stand-in for the Wazzapps cross-promotion SDK: an ad service, not rebuilt. LoadButton raises
// ButtonLoaded; a WazzappsAdButton shows itself on Init.
using System;
using UnityEngine;

namespace Wazzapps
{
    public static class WazzappsAds
    {
        public static event Action ButtonLoaded;

        public static void LoadButton()
        {
            Console.WriteLine("Ads: cross-promotion button loaded");
            if (ButtonLoaded != null) ButtonLoaded();
        }
    }
}

public class WazzappsAdButton : MonoBehaviour
{
    public void Init() { gameObject.SetActive(true); }
}
