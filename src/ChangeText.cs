/*
 * Connects Unity to Android through JNI. The activity captured once in a static field serves as
 * the context for an advertising-id lookup and a device-id read, and RunAd sends both values to a
 * Java ad class. Most other methods are one-line static calls on that same Java class that return
 * its string results, such as image URLs, links and response text for a top and a bottom slot, or
 * hand it two integer ids. Because all state lives in static fields, call order matters:
 * SendContext first, then GetGoogleId, then RunAd.
 */
using UnityEngine;

 

public class ChangeText
{
    private static AndroidJavaObject testobj = null;
    /// <summary>
    /// Holds the advertising id that GetGoogleId writes. It stays empty until that call, and RunAd
    /// sends whatever it holds at that moment.
    /// </summary>
    public static string GoogleAdId = string.Empty;

    /// <summary>
    /// Static, so the one capture made by SendContext serves every later GetGoogleId and IMEI call.
    /// </summary>
    private static AndroidJavaObject playerActivityContext = null;
    /// <summary>
    /// Call this before GetGoogleId, which hands the stored activity to the plugin, and RunAd,
    /// which reads the device id through it. Until this runs, that activity is null.
    /// </summary>
    public static void SendContext()
    {
        if(testobj == null) {
            //launching unity player to get current instance of the activity which is running
            using (AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
                // currentActivity is a static field on UnityPlayer, so it is read with GetStatic.
                // The using block releases only the class handle and keeps the activity object
                // stored here.
                playerActivityContext = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            }

            // A missing activity is only logged: GetGoogleId still goes out with a null context,
            // and RunAd fails.
            if(playerActivityContext == null){
                Debug.Log("Not Worked");
            }
        }
    }
    public static void GetGoogleId()
    {
        AndroidJavaClass AdIDClass = new AndroidJavaClass("android.AdId");
        // The activity is the Java method's only argument. The result is stored in GoogleAdId
        // rather than returned, so callers read the field afterwards.
        GoogleAdId = AdIDClass.CallStatic<string>("CallAdId", playerActivityContext);
    }
    public static string IMEI()
    {
        // The telephony manager can't be constructed: the activity hands it out as its "phone" service.
        AndroidJavaObject telephonyManager = playerActivityContext.Call<AndroidJavaObject>("getSystemService", "phone");
        // The Java string is returned with no null or empty check, so RunAd sends whatever value
        // comes back.
        return telephonyManager.Call<string>("getDeviceId");
    }
    public static string RunAd(int CID, int PID)
    {
        AndroidJavaClass Ad = new AndroidJavaClass("com.solvorix.adfiles.AdActivity");
        // IMEI() runs inside this call, so a missing context shows up here. GoogleAdId goes out as
        // currently stored, which is an empty string if GetGoogleId has not run.
        return Ad.CallStatic<string>("CallAd", IMEI(), GoogleAdId);
    }
    public static string OpenBrowserTop()
    {
        AndroidJavaClass Ad = new AndroidJavaClass("com.solvorix.adfiles.AdActivity");
        return Ad.CallStatic<string>("OpenBrowserTop");
    }
    public static string OpenBrowserBottom()
    {
        AndroidJavaClass Ad = new AndroidJavaClass("com.solvorix.adfiles.AdActivity");
        return Ad.CallStatic<string>("OpenBrowserBottom");
    }
    public static string SetCid(int CID)
    {
         AndroidJavaClass Ad = new AndroidJavaClass("com.solvorix.adfiles.AdActivity");
         // SetCID and SetPID pass the int unchanged and return the Java method's string result.
         return Ad.CallStatic<string>("SetCID", CID);
    }
    public static string SetPid(int PID)
    {
         AndroidJavaClass Ad = new AndroidJavaClass("com.solvorix.adfiles.AdActivity");
         return Ad.CallStatic<string>("SetPID", PID);
    }
    public static string TopAdImage()
    {
        AndroidJavaClass Ad = new AndroidJavaClass("com.solvorix.adfiles.AdActivity");
        return Ad.CallStatic<string>("TopAdImage");
    }
     public static string TopAdLink()
    {
        AndroidJavaClass Ad = new AndroidJavaClass("com.solvorix.adfiles.AdActivity");
        return Ad.CallStatic<string>("TopAdLink");
    }
     public static string TopAdUserAgent()
    {
        AndroidJavaClass Ad = new AndroidJavaClass("com.solvorix.adfiles.AdActivity");
        return Ad.CallStatic<string>("TopAdUserAgent");
    }
    public static string TopAdFClick()
    {
        AndroidJavaClass Ad = new AndroidJavaClass("com.solvorix.adfiles.AdActivity");
        return Ad.CallStatic<string>("TopAdFClick");
    }
    public static string TopAdResponse()
    {
        AndroidJavaClass Ad = new AndroidJavaClass("com.solvorix.adfiles.AdActivity");
        return Ad.CallStatic<string>("TopAdResponse");
    }

    public static string BottomAdImage()
    {
        AndroidJavaClass Ad = new AndroidJavaClass("com.solvorix.adfiles.AdActivity");
        return Ad.CallStatic<string>("BottomAdImage");
    }
    public static string BottomAdLink()
    {
        AndroidJavaClass Ad = new AndroidJavaClass("com.solvorix.adfiles.AdActivity");
        return Ad.CallStatic<string>("BottomAdLink");
    }
    public static string BottomAdUserAgent()
    {
        AndroidJavaClass Ad = new AndroidJavaClass("com.solvorix.adfiles.AdActivity");
        return Ad.CallStatic<string>("BottomAdUserAgent");
    }
    public static string BottomAdFClick()
    {
        AndroidJavaClass Ad = new AndroidJavaClass("com.solvorix.adfiles.AdActivity");
        return Ad.CallStatic<string>("BottomAdFClick");
    }
    public static string BottomAdResponse()
    {
        AndroidJavaClass Ad = new AndroidJavaClass("com.solvorix.adfiles.AdActivity");
        return Ad.CallStatic<string>("BottomAdResponse");
    }

    public static int isReady()
    {
        AndroidJavaClass Ad = new AndroidJavaClass("com.solvorix.adfiles.AdActivity");
        // Returns the Java method's int unchanged. Callers decide what its value means.
        return Ad.CallStatic<int>("isReady");
    }
}
