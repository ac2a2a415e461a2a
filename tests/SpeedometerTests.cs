/*
 * Tests drive Program through Start, Frame and Quit, checking what the dial shows and capturing
 * console output for log lines and sounds. Each test gets a fresh Program, but the stub engine
 * keeps prefs, GUI input and the quit flag in statics, so the constructor resets them first.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class SpeedometerTests
{
	Program program = new();
	StringWriter output = new();

	public SpeedometerTests()
	{
		PlayerPrefs.DeleteAll();
		GUI.pressed = null;
		Application.quit = false;
		Console.SetOut(output);
	}

	/// <summary>
	/// Splitting on the full sound line gives one more piece than it has occurrences, hence the
	/// minus one.
	/// </summary>
	int Sounds(string name) => output.ToString().Split("sound: " + name + "\n").Length - 1;

	[Fact]
	public void LimitField()
	{
		PlayerPrefs.SetFloat("speedlimit", 70);
		program.Start(null);
		Assert.Equal("70", program.Menu.stringToEdit);
		program.Start("80");
		Assert.Equal(80, PlayerPrefs.GetFloat("speedlimit"));
		// Text that isn't a number leaves both the field and the stored limit at zero.
		program.Start("fast");
		Assert.Equal("0", program.Menu.stringToEdit);
		Assert.Equal(0, PlayerPrefs.GetFloat("speedlimit"));
	}

	[Fact]
	public void Quit()
	{
		program.Start("60");
		program.Quit();
		Assert.Contains("Have Quit", output.ToString());
		Assert.True(Application.quit);
	}

	[Fact]
	public void Dial()
	{
		program.Dial.pointer.rotation = Quaternion.Euler(new Vector3(0, 0, 30));
		program.Start("300");
		Assert.StartsWith("120 km/h, max 120 km/h, pointer 108.1", program.Frame("120", 2));
		Assert.Contains("pointer 216.2", program.Frame("250", 2));
		// Unreadable readings show zero and return the pointer to the 30 degrees set before Start.
		foreach (string reading in new[] { "Unknown", null, "fast" })
			Assert.StartsWith("0 km/h, max 250 km/h, pointer 30.0", program.Frame(reading, 2));
	}

	[Fact]
	public void GpsLabel()
	{
		program.Start("60");
		Assert.EndsWith("gps lit", program.Frame("50", 2));
		Assert.EndsWith("gps grey", program.Frame("50", 1));
	}

	[Fact]
	public void OverLimitAlert()
	{
		// First run: no limit stored or typed, so 60.
		program.Start(null);
		// Ninety-one one-second frames at 70 against the default 60 must keep the alert lit and
		// sound it twice.
		for (int second = 0; second < 91; second++)
			Assert.Contains("alert on", program.Frame("70", 2));
		Assert.Equal(2, Sounds("alert"));
		Assert.Contains("alert off", program.Frame("60", 2));
	}

	[Fact]
	public void MaxSpeed()
	{
		PlayerPrefs.SetFloat("MaxSpeed", 100);
		program.Start("300");
		Assert.Contains("max 100 km/h", program.Frame("90", 2));
		Assert.Contains("max 110 km/h", program.Frame("110", 2));
		program.Frame("120", 2);
		Assert.Equal(120, PlayerPrefs.GetFloat("MaxSpeed"));
		Assert.Equal(1, Sounds("max speed"));
	}
}
