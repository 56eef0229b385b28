// Stand-in for Android's android.telephony.TelephonyManager: as on Android, only the activity's
// getSystemService makes one; getDeviceId answers the device id that the host sets.
namespace android.telephony
{
	public class TelephonyManager
	{
		public static string deviceId = "000000000000000";

		internal TelephonyManager ()
		{
		}

		public string getDeviceId ()
		{
			return deviceId;
		}
	}
}
