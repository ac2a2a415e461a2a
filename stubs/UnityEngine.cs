// Stand-in for the Unity engine: what the scripts call, and the input that Program gives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class MonoBehaviour
{
	public AudioSource audio = new();

	// Calls a method by name, private too, as Unity calls Start, Update and OnGUI.
	public object SendMessage(string method, params object[] args) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, args);

	// Runs the coroutine through, with no waits.
	public void StartCoroutine(string method, object value)
	{
		IEnumerator routine = (IEnumerator)SendMessage(method, value);
		while (routine.MoveNext()) { }
	}
}

public record struct Rect(float x, float y, float width, float height);

public record struct Vector3(float x, float y, float z);

// Rotations about z alone, the only axis the scripts turn.
public struct Quaternion
{
	public float z, w;
	public static Quaternion Euler(Vector3 angles) => new Quaternion { z = (float)Math.Sin(angles.z * Math.PI / 360), w = (float)Math.Cos(angles.z * Math.PI / 360) };
	public Vector3 eulerAngles => new(0, 0, (float)((Math.Atan2(z, w) * 360 / Math.PI + 360) % 360));
}

public class GUISkin { }
public class GUIText { public string text; }
public class TextMesh { public string text; }
public class Camera { public static Camera mainCamera; }
public class Transform { public Quaternion rotation; }
public class Material { }
public class Renderer { public bool enabled = true; public Material material; }
public class MeshRenderer : Renderer { }
public class AudioClip { public string name; }
public class AudioSource { public void PlayOneShot(AudioClip clip) => Console.WriteLine("sound: " + clip.name); }
public class WaitForSeconds { public WaitForSeconds(float seconds) { } }

public static class GUI
{
	public static GUISkin skin;
	public static string focused = "", typed, pressed;
	static string next;
	public static void BeginGroup(Rect area) { }
	public static void EndGroup() { }
	public static void Label(Rect area, string text) { }
	public static void SetNextControlName(string name) => next = name;
	public static string GetNameOfFocusedControl() => focused;
	public static string TextField(Rect area, string text) => next == focused ? typed : text;
	public static bool Button(Rect area, string text) => text == pressed;
}

public static class PlayerPrefs
{
	static Dictionary<string, float> floats = new();
	public static float GetFloat(string key, float defaultValue = 0) => floats.GetValueOrDefault(key, defaultValue);
	public static void DeleteAll() => floats.Clear();
	public static void SetFloat(string key, float value) => floats[key] = value;
}

public static class Screen { public static int width = 800, height = 480, sleepTimeout; }
public static class SleepTimeout { public const int NeverSleep = -1; }
public static class Time { public static float deltaTime; }
public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
public static class AndroidJNI { public static void AttachCurrentThread() { } }

public static class Application
{
	// Set by Quit: the run ends.
	public static bool quit;
	public static void Quit() => quit = true;
	public static void LoadLevel(string name) { }
}

// A Java class on the phone: CallStatic answers what the host set for "class.method".
public class AndroidJavaClass
{
	public static Dictionary<string, object> answers = new();
	string name;
	public AndroidJavaClass(string name) => this.name = name;
	public T CallStatic<T>(string method) => (T)answers[name + "." + method];
}
