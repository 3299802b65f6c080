/*
 * Starts a web request on Start and stores the response text when the download succeeds. It draws
 * that text in a large label on every GUI pass; until the text arrives, or if the request fails,
 * the label shows only the prefix.
 */
using UnityEngine;
using System.Collections;

public class INTERNET_WEB : MonoBehaviour {

	private string testo_web;
	private INTERNET_WEB db;
	public string MY_URL = "http://www.soltafen.com/android/testo.txt";

	// Use this for initialization
	void Start () {
		GETs(MY_URL);
	}
	
	
	
	/// <summary>
	/// Returns at once while the download is still running; the coroutine fills in the text later.
	/// </summary>
	public WWW  GETs (string url){
		//YIELD-MAKES PROGRESS! asynchronously
		WWW www = new WWW(url);
		StartCoroutine(WaitForRequest(www));
		return www;
	}
	IEnumerator WaitForRequest(WWW www)
	{
		yield return www;
		// check for errors
		if (www.error == null)
		{
			testo_web=www.text;
		}
	}
	void OnGUI(){
		GUI.skin.label.fontSize = 34;
		GUI.Label (new Rect (5, 0, 510, 110), "WEB-->" + testo_web);
	}
}
