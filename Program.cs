// The start: does the engine's part for the speed-limit screen and the dial, as Unity would.
using System;
using UnityEngine;

public class Program
{
	// What Unity's inspector assigns.
	public TxtName Menu = new();
	public GPSManager Dial = new() { Txt = new(), pointer = new(), CurrentSpeedTxt = new(), visualalert = new(), gpsText = new(), enableFont = new(), disableFont = new(), alert = new() { name = "alert" }, MaxSpeedAlert = new() { name = "max speed" } };

	// Start, then the limit (if any) typed into its field, which then loses focus.
	public void Start(string limit)
	{
		Time.deltaTime = 1;
		Menu.SendMessage("Start");
		Dial.SendMessage("Start");
		GUI.focused = limit == null ? "" : "limit";
		GUI.typed = limit;
		Menu.SendMessage("OnGUI");
		GUI.focused = "";
		Menu.SendMessage("OnGUI");
	}

	// A frame of one second: what SpeedometerAct answers, and what the dial shows.
	public string Frame(string speed, int status)
	{
		AndroidJavaClass.answers["com.CalneDex.Speedometer.SpeedometerAct.getSpeed"] = speed;
		AndroidJavaClass.answers["com.CalneDex.Speedometer.SpeedometerAct.getGPSProvidersStat"] = status;
		Dial.SendMessage("Update");
		Menu.SendMessage("OnGUI");
		return $"{Dial.CurrentSpeedTxt.text}, {Dial.Txt.text}, pointer {Dial.pointer.rotation.eulerAngles.z:F1}, alert {(Dial.visualalert.enabled ? "on" : "off")}, gps {(Dial.gpsText.material == Dial.enableFont ? "lit" : "grey")}";
	}

	public void Quit()
	{
		GUI.pressed = "Quit";
		Menu.SendMessage("OnGUI");
	}

	static void Main(string[] args)
	{
		Program program = new();
		program.Start(args.Length > 0 ? args[0] : null);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] answer = line.Split(' ');
			Console.WriteLine(program.Frame(answer[0], int.Parse(answer[1])));
		}
		program.Quit();
	}
}
