package com.CalneDex.Speedometer;

import static com.CalneDex.Speedometer.SpeedometerAct.*;
import static org.junit.Assert.*;
import android.content.Context;
import android.location.*;
import org.junit.Test;

public class SpeedometerActTest
{
	@Test
	public void answersGpsSpeedAndStatus()
	{
		SpeedometerAct activity = new SpeedometerAct();
		activity.onCreate(null);
		LocationListener gps = ((LocationManager)activity.getSystemService(Context.LOCATION_SERVICE)).listener;
		assertEquals("Unknown", getSpeed());
		gps.onLocationChanged(new Location(10f));
		assertEquals("36.0", getSpeed());
		gps.onLocationChanged(new Location(25f));
		assertEquals("90.0", getSpeed());
		gps.onLocationChanged(new Location(null));
		assertEquals("Unknown", getSpeed());
		gps.onStatusChanged("gps", 2, null);
		assertEquals(2, getGPSProvidersStat());
		gps.onProviderDisabled("gps");
		assertEquals(0, getGPSProvidersStat());
	}
}
