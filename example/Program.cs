/*
 * Runs the game objects once against the stubs: a time message fills GCTestObject's status text,
 * then the MoVend object is started, opens its dashboard, gets a click on twoBirdsButton and a YES
 * answer.
 */
using System;
using UnityEngine;

class Program
{
	static void Main() {
		GCTestObject gcTestObject = new GameObject("GCTest").AddComponent<GCTestObject>();
		gcTestObject.statusText = new GUIText();
		GameObject.Find("GCTestObject").SendMessage("receiveTime", DateTime.Now.ToLongTimeString());
		Console.WriteLine("Status text: " + gcTestObject.statusText.text);

		new GameObject("mopub").AddComponent<MopubAndroidPersistentObject>().adUnitIDFromMoPub = "YOUR_MOPUB_AD_UNIT_ID";

		GameObject movend = new GameObject("movend");
		movend.AddComponent<MovendAndroidPersistentObject>();
		// The stub's AddComponent never calls Start, so it is sent here by hand.
		movend.SendMessage("Start");
		movend.SendMessage("ShowMovendDashboard");
		new GameObject("twoBirdsButton").transform.position = new Vector3 { x = 3, y = 3 };
		Input.mousePosition = new Vector3 { x = 3, y = 3 };
		Input.mouseButtonDown = true;
		movend.SendMessage("Update");
		EtceteraAndroidManager.alertButtonClickedEvent("YES");
	}
}
