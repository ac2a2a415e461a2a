// Stand-in for Android's LocationManager: keeps the listener that fixes go to.
package android.location;

public class LocationManager
{
	public static final String GPS_PROVIDER = "gps";
	public LocationListener listener;

	public void requestLocationUpdates(String provider, long time, float distance, LocationListener listener) { this.listener = listener; }
}
