// Stand-in for the Java helper android.AdId, which reads the device's advertising id through the
// running activity: the id is the host's to set, and there is none without an activity.
namespace android
{
	public class AdId
	{
		public static string advertisingId = System.Guid.NewGuid ().ToString ();

		public static string CallAdId (object activity)
		{
			return activity == null ? "" : advertisingId;
		}
	}
}
