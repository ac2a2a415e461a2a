// Stand-in for Android's LocationListener.
package android.location;

public interface LocationListener
{
	void onLocationChanged(Location location);
	void onStatusChanged(String provider, int status, android.os.Bundle extras);
	void onProviderDisabled(String provider);
}
