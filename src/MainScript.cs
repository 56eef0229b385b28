using UnityEngine;

public class MainScript : MonoBehaviour
{
		// Raised once a banner has had its turn to load (FetchAd, FetchAdB).
		public static bool localAdShowReady = false;
		// The developer page, which MoreApps opens and the banners fall back on.
		public static string defaultURL = "https://play.google.com/store/apps/developer?id=Sample+Studio";
}
