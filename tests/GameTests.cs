/*
 * Exercises MovendAndroidPersistentObject and GCTestObject against the stubs: each test sends a
 * Unity message or raises a plugin event, then checks the captured console text or the adsRemoved
 * PlayerPrefs value.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests : IDisposable
{
	StringWriter output = new StringWriter();
	GameObject movend = new GameObject("movend");
	string Printed => output.ToString();

	/// <summary>
	/// xUnit builds a new instance per test, so each test captures only its own output; the flag is
	/// reset because PlayerPrefs is static.
	/// </summary>
	public GameTests() {
		Console.SetOut(output);
		PlayerPrefs.SetInt("accelerateX_adsRemoved", 0);
		movend.AddComponent<MovendAndroidPersistentObject>();
	}

	/// <summary>
	/// OnDisable detaches the handlers, as DisabledObjectNoLongerHandlesEvents checks, so later
	/// tests' events reach only their own object.
	/// </summary>
	public void Dispose() { movend.SendMessage("OnDisable"); }

	[Fact]
	public void ReceivedTimeShowsInStatusText() {
		GCTestObject gcTestObject = new GameObject("gc").AddComponent<GCTestObject>();
		gcTestObject.statusText = new GUIText();
		GameObject.Find("GCTestObject").SendMessage("receiveTime", "12:34:56");
		Assert.Equal("12:34:56", gcTestObject.statusText.text);
	}

	[Theory]
	[InlineData("YES", true)]
	[InlineData("yes", false)]
	public void OnlyYesStartsThePurchaseWhichFailsUnpaid(string button, bool purchaseStarted) {
		// Matching is case-sensitive; after YES the stub's purchaseProduct reports failure, which
		// shows as a failed-purchase alert.
		EtceteraAndroidManager.alertButtonClickedEvent(button);
		Assert.Equal(purchaseStarted, Printed.Contains("Alert: Purchase failed"));
	}

	[Theory]
	[InlineData("1040732", 1)]
	[InlineData("1", 0)]
	public void PurchasedProductRemovesAds(string productId, int adsRemoved) {
		// Only 1040732 sets the flag and destroys the banner; the congratulations alert appears
		// for any product.
		MoVendAndroidManager.productPurchasedEvent(productId, "purchase", "t1");
		Assert.Equal(adsRemoved, PlayerPrefs.GetInt("accelerateX_adsRemoved"));
		Assert.Equal(adsRemoved == 1, Printed.Contains("banner destroyed"));
		Assert.Contains("Alert: Congratulations", Printed);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void StartRestoresAProductBoughtEarlier(bool bought) {
		if (bought) MoVendAndroid.purchased.Add("1040732");
		movend.SendMessage("Start");
		// Cleared before the asserts so later tests start unpaid even if these fail.
		MoVendAndroid.purchased.Clear();
		Assert.Equal(bought ? 1 : 0, PlayerPrefs.GetInt("accelerateX_adsRemoved"));
		Assert.Equal(bought, Printed.Contains("banner destroyed"));
	}

	[Theory]
	[InlineData(3, true)]
	[InlineData(4, false)]
	public void TouchOnTheButtonAsksToBuy(float x, bool asked) {
		new GameObject("twoBirdsButton").transform.position = new Vector3 { x = 3, y = 3 };
		// The stub raycast hits within half a unit: at x = 4 the squared distance is 1, above
		// 0.25, so there is no hit and no YES/NO alert.
		Input.mousePosition = new Vector3 { x = x, y = 3 };
		Input.mouseButtonDown = true;
		movend.SendMessage("Update");
		Assert.Equal(asked, Printed.Contains("[YES, NO]"));
	}

	[Fact]
	public void CancelledPurchaseShowsItsAlert() {
		MoVendAndroidManager.productPurchaseCancelledEvent("1040732", "purchase");
		Assert.Contains("Alert: Purchase cancelled", Printed);
	}

	[Fact]
	public void DisabledObjectNoLongerHandlesEvents() {
		movend.SendMessage("OnDisable");
		MoVendAndroidManager.productPurchasedEvent?.Invoke("1040732", "purchase", "t1");
		EtceteraAndroidManager.alertButtonClickedEvent?.Invoke("YES");
		Assert.Empty(Printed);
	}

	[Fact]
	public void DashboardReachesThePlugin() {
		movend.SendMessage("ShowMovendDashboard");
		Assert.Contains("MoVend: user dashboard", Printed);
	}
}
