// Stand-in for Android's Location: a fix with a speed in m/s, or none.
package android.location;

public class Location
{
	Float speed;
	public Location(Float speed) { this.speed = speed; }
	public boolean hasSpeed() { return speed != null; }
	public float getSpeed() { return speed; }
}
