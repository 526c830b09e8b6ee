using System;
using UnityEngine;

// The start: does Unity's part and sends what the device would.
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
		movend.SendMessage("Start");
		movend.SendMessage("ShowMovendDashboard");
		EtceteraAndroidManager.alertButtonClickedEvent("YES");
	}
}
