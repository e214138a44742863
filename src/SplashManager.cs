/*
 * Keeps the screen awake for the whole app, then loads the Menu scene asynchronously.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SplashManager : MonoBehaviour {

	void Start () 
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		StartCoroutine ("Load_Menu");
	}
	
	IEnumerator Load_Menu()
	{
		yield return SceneManager.LoadSceneAsync ("Menu");
	}
}
