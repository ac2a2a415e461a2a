// Stand-in for Android's Context, with one LocationManager.
package android.content;

public class Context
{
	public static final String LOCATION_SERVICE = "location";
	Object location = new android.location.LocationManager();

	public Object getSystemService(String name) { return LOCATION_SERVICE.equals(name) ? location : null; }
}
