// Stand-in for Android's android.telephony.TelephonyManager: getDeviceId answers the device id that
// the host sets.
namespace android.telephony
{
	public class TelephonyManager
	{
		public static string deviceId = "000000000000000";

		public string getDeviceId ()
		{
			return deviceId;
		}
	}
}
