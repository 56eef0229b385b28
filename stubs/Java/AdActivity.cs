// Stand-in for the ad plugin com.solvorix.adfiles.AdActivity, an ad service, which is not rebuilt:
// the host sets the top and bottom banners that it would fetch, and the getters answer from them.
using UnityEngine;

namespace com.solvorix.adfiles
{
	public class AdActivity
	{
		public class Banner
		{
			public string image = "", link = "", userAgent = "", firstClick = "", response = "";
		}

		public static Banner top = new Banner (), bottom = new Banner ();
		public static string sentDeviceId, sentAdId;
		public static int cid, pid;

		public static void CallAd (string deviceId, string adId)
		{
			sentDeviceId = deviceId;
			sentAdId = adId;
		}

		public static void SetCID (int id)
		{
			cid = id;
		}

		public static void SetPID (int id)
		{
			pid = id;
		}

		public static void OpenBrowserTop ()
		{
			Application.OpenURL (top.link);
		}

		public static void OpenBrowserBottom ()
		{
			Application.OpenURL (bottom.link);
		}

		public static int isReady ()
		{
			return top.image != "" || bottom.image != "" ? 1 : 0;
		}

		public static string TopAdImage () { return top.image; }
		public static string TopAdLink () { return top.link; }
		public static string TopAdUserAgent () { return top.userAgent; }
		public static string TopAdFClick () { return top.firstClick; }
		public static string TopAdResponse () { return top.response; }
		public static string BottomAdImage () { return bottom.image; }
		public static string BottomAdLink () { return bottom.link; }
		public static string BottomAdUserAgent () { return bottom.userAgent; }
		public static string BottomAdFClick () { return bottom.firstClick; }
		public static string BottomAdResponse () { return bottom.response; }
	}
}
