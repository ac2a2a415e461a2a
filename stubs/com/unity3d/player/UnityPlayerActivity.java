// Stand-in for Unity's player activity, an Android Activity.
package com.unity3d.player;

public class UnityPlayerActivity extends android.content.Context
{
	protected void onCreate(android.os.Bundle state) { }
}
