/*
 * Draws a GUI panel with a field for the speed limit, stored under the "speedlimit" PlayerPrefs
 * key, and a Quit button. Start turns the fractional menuArea into pixels and loads the stored
 * limit, defaulting to 60. OnGUI saves the text once focus leaves the field, storing 0 if it is
 * not a number.
 */
using UnityEngine;
using System.Collections;

public class TxtName : MonoBehaviour 
{
	// An skin for display menu
	public GUISkin menuSkin;
	/// <summary>
	/// Given as screen fractions, with x and y as the centre.
	/// </summary>
	public Rect menuArea;
	
	// Areas for display options
	public Rect txtArea1;
	public Rect txtArea2;
	public string stringToEdit = "60";
	
	public Rect quitButton;
	
	// Normalized box
	Camera  curCamera;
	Rect    menuAreaNormalized;
	
	bool LimitSaved;
 	void OnGUI ()
 	{
		GUI.skin = menuSkin;
		
		GUI.BeginGroup (menuAreaNormalized);

		GUI.Label (txtArea1, "Enter speed limit:");
		GUI.SetNextControlName("limit");
		stringToEdit = GUI.TextField (txtArea2, stringToEdit);

		// Back to menu
		if (GUI.Button (quitButton, "Quit"))
		{
			// After a 0.35 second delay, the name "quit" exits the app instead of loading a level.
			StartCoroutine("ButtonAction", "quit");
			
		}
		
		GUI.EndGroup ();
		
		// LimitSaved is cleared while the field has focus, so the next unfocused frame saves
		// exactly once.
		if(GUI.GetNameOfFocusedControl() == "limit")
		{
			LimitSaved = false;
		}
		
		if(GUI.GetNameOfFocusedControl() == "" && LimitSaved == false)
		{
			LimitSaved = true;
			float res = 0.0f;
			if(float.TryParse(stringToEdit, out res))
			{
				PlayerPrefs.SetFloat("speedlimit", res);
			}
			else
			{
				stringToEdit = "0";
				PlayerPrefs.SetFloat("speedlimit", 0.0f);
			}
		}
	}
				
	void Start () 
	{
		curCamera = Camera.mainCamera;
		
		// Normalized box
		menuAreaNormalized = new Rect ((menuArea.x - menuArea.width * 0.5f) * Screen.width,
									(menuArea.y - menuArea.height * 0.5f) * Screen.height,
									menuArea.width * Screen.width,
									menuArea.height * Screen.height);
		
		stringToEdit = PlayerPrefs.GetFloat("speedlimit", 60).ToString();
		float res = 0.0f;
		if(float.TryParse(stringToEdit, out res))
		{
			PlayerPrefs.SetFloat("speedlimit", res);
		}
	}
	
	IEnumerator ButtonAction(string levelName)
	{
		yield return new WaitForSeconds(0.35f);
		
		if(levelName != "quit")
			Application.LoadLevel (levelName); 
		else
		{
			Application.Quit(); 
			Debug.Log("Have Quit");
		}
	}
}
