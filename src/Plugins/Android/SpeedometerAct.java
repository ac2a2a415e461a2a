package com.CalneDex.Speedometer;

import android.content.Context;
import android.location.*;
import android.os.Bundle;
import com.unity3d.player.UnityPlayerActivity;

// Keeps the last GPS speed (km/h) and status for the dial.
public class SpeedometerAct extends UnityPlayerActivity implements LocationListener
{
	static String speed = "Unknown";
	static int status;

	@Override
	protected void onCreate(Bundle savedInstanceState)
	{
		super.onCreate(savedInstanceState);
		((LocationManager)getSystemService(Context.LOCATION_SERVICE)).requestLocationUpdates(LocationManager.GPS_PROVIDER, 0, 0, this);
	}

	public static String getSpeed()
	{
		return speed;
	}

	public static int getGPSProvidersStat()
	{
		return status;
	}

	public void onLocationChanged(Location location)
	{
		speed = location.hasSpeed() ? Float.toString(location.getSpeed() * 3.6f) : "Unknown";
	}

	public void onStatusChanged(String provider, int status, Bundle extras)
	{
		SpeedometerAct.status = status;
	}

	public void onProviderEnabled(String provider)
	{
	}

	public void onProviderDisabled(String provider)
	{
		status = 0;
	}
}
