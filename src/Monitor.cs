/*
 * A MonoBehaviour whose Start method does nothing.
 */
using UnityEngine;

public class Monitor : MonoBehaviour 
{
	void Start () 
	{
	}
}
