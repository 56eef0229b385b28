// Stand-in for Android's android.app.Activity, the running activity: getSystemService answers the
// telephony manager for the "phone" service.
namespace android.app
{
	public class Activity
	{
		public object getSystemService (string name)
		{
			return name == "phone" ? new android.telephony.TelephonyManager () : null;
		}
	}
}
