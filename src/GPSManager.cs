/*
 * Drives an on-screen speedometer from speed values polled every frame from a static Android Java
 * class through JNI. Start attaches the thread, caches that class and records the needle's resting
 * angle. Update reads the speed text and the GPS provider status, turns the speed into a needle
 * angle and a km/h label, and plays throttled audio alerts for passing the limit or setting a new
 * record. The limit and the record are shared with other scripts through the PlayerPrefs keys
 * "speedlimit" and "MaxSpeed".
 */
using UnityEngine;

public class GPSManager : MonoBehaviour 
{
	/// <summary>
	/// Needle angle in degrees at scale_max speed; speeds between zero and scale_max map linearly
	/// onto this angle.
	/// </summary>
	public float pointer_max = 216.2f;
	public float scale_max = 240f;
	public TextMesh Txt;
	public Transform pointer;
	public GUIText CurrentSpeedTxt;
	
	float pointer_min;
	static string speedMessage;
	/// <summary>
	/// Cooldowns in seconds; while one is positive its matching sound cannot play again.
	/// </summary>
	float alert_time_counter;
	float maxspeed_time_counter;
	public AudioClip alert;
	public AudioClip MaxSpeedAlert;
	bool canPlay;
	bool canPlayMax;
	public Renderer visualalert;
	public float alertTime = 90;
	public float maxSpeedTime = 90;
	
	float speed;
	
	public Renderer statusRing;
	public Material status_ringOK;
	public Material status_ringBad;
	
	public MeshRenderer gpsText;
	public MeshRenderer NetworkText;
	public Material disableFont;
	public Material enableFont;
	
	float current_time_for_update;
	public float update_time_of_monitor = 0.5f;
	int speedometer_values_count;
	float speedometer_values_summ;
	
	Vector3 rot;
	AndroidJavaClass gpsActivityJavaClass;

	void Start () 
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		// The thread is attached before the first JNI call on the Java class.
		AndroidJNI.AttachCurrentThread();
        gpsActivityJavaClass = new AndroidJavaClass("com.CalneDex.Speedometer.SpeedometerAct");
		 
		// The pointer's starting angle, which it returns to with no reading.
		pointer_min = pointer.rotation.eulerAngles.z; 
		Txt.text = "max " + ((int)PlayerPrefs.GetFloat("MaxSpeed")).ToString() + " km/h";
		alert_time_counter = 0;
		maxspeed_time_counter = 0;
		canPlay = true;
		canPlayMax = true;
		
		CurrentSpeedTxt.text = 0 + " km/h";
		rot = new Vector3(0.0f, 0.0f, 0.0f);
		
		current_time_for_update = 0f;
		speedometer_values_count = 0;
		speedometer_values_summ = 0f;
	}
	
	void Update () 
	{
		float limit = PlayerPrefs.GetFloat("speedlimit");
		
		current_time_for_update += Time.deltaTime;
		
		speedMessage = gpsActivityJavaClass.CallStatic<string>("getSpeed");
		// Any provider status other than 2 greys out the GPS label.
		if((gpsActivityJavaClass.CallStatic<int>("getGPSProvidersStat")) != 2)
		{ 
			gpsText.material = disableFont;
		}
		else
		{
			gpsText.material = enableFont;
		}
		 
		speed = 0;
		
		float speedometer_value = 0;
		// Null, "Unknown" or text that fails to parse skips to the else branch, which returns the
		// needle to rest and shows 0 km/h.
		if(speedMessage != "Unknown" && speedMessage != null && float.TryParse(speedMessage, out speed))
		{
			speedometer_value = speed;
						
			if (speedometer_value <= scale_max)
			{
				// For example, 120 km/h gives 120 * 216.2 / 240 = 108.1 degrees, and anything
				// above 240 km/h is clamped to 216.2.
				rot.z = speedometer_value * pointer_max/scale_max;
			}
			else
			{
				rot.z = pointer_max;
			}
			 
			// Starting to play audio and get alert time
			if (speedometer_value > limit)
			{
				visualalert.enabled = true;
				// The sound plays once, then canPlay stays false until alertTime seconds have
				// counted down.
				if(canPlay == true)
				{
					canPlay = false;
					audio.PlayOneShot(alert);											
					alert_time_counter = alertTime;
				}
			}
			else
			{
				visualalert.enabled = false;
			}
			
			// Max Speed and play a alert
			if (PlayerPrefs.GetFloat("MaxSpeed") < speedometer_value)
			{
				PlayerPrefs.SetFloat("MaxSpeed", speedometer_value);
				Txt.text = "max " + ((int)speedometer_value).ToString() + " km/h";
				
				if(canPlayMax == true)
				{
					canPlayMax = false;
					audio.PlayOneShot(MaxSpeedAlert);											
					maxspeed_time_counter = maxSpeedTime;
				}
			}
			
			// Alert time timer
			if(alert_time_counter > 0)
			{
				alert_time_counter -= Time.deltaTime;
			}
			// Can play again
			if(alert_time_counter <= 0)
			{
				alert_time_counter = 0;
				canPlay = true;
			}
			
			// Max speed time timer
			if(maxspeed_time_counter > 0)
			{
				maxspeed_time_counter -= Time.deltaTime;
			}
			// Can play again to Max Speed
			if(maxspeed_time_counter <= 0)
			{
				maxspeed_time_counter = 0;
				canPlayMax = true;
			}
		}
		else
		{
			speedometer_value = 0f;
			rot.z = pointer_min;
		}
		
		// The cast truncates, so 59.9 km/h is shown as 59.
		CurrentSpeedTxt.text = ((int)speedometer_value).ToString() + " km/h";
		pointer.rotation = Quaternion.Euler(rot);
	}	
		 
}
