using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-ins' state is static: each test gets its own MoVend object, disabled after it.
public class GameTests : IDisposable
{
	StringWriter output = new StringWriter();
	GameObject movend = new GameObject("movend");

	public GameTests() {
		Console.SetOut(output);
		PlayerPrefs.SetInt("accelerateX_adsRemoved", 0);
		movend.AddComponent<MovendAndroidPersistentObject>();
	}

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
		EtceteraAndroidManager.alertButtonClickedEvent(button);
		Assert.Equal(purchaseStarted, output.ToString().Contains("Alert: Purchase failed"));
	}

	[Theory]
	[InlineData("1040732", 1)]
	[InlineData("1", 0)]
	public void PurchasedProductRemovesAds(string productId, int adsRemoved) {
		MoVendAndroidManager.productPurchasedEvent(productId, "purchase", "t1");
		Assert.Equal(adsRemoved, PlayerPrefs.GetInt("accelerateX_adsRemoved"));
		Assert.Equal(adsRemoved == 1, output.ToString().Contains("banner destroyed"));
		Assert.Contains("Alert: Congratulations", output.ToString());
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void StartRestoresAProductBoughtEarlier(bool bought) {
		if (bought) MoVendAndroid.purchased.Add("1040732");
		movend.SendMessage("Start");
		MoVendAndroid.purchased.Clear();
		Assert.Equal(bought ? 1 : 0, PlayerPrefs.GetInt("accelerateX_adsRemoved"));
		Assert.Equal(bought, output.ToString().Contains("banner destroyed"));
	}

	[Fact]
	public void CancelledPurchaseShowsItsAlert() {
		MoVendAndroidManager.productPurchaseCancelledEvent("1040732", "purchase");
		Assert.Contains("Alert: Purchase cancelled", output.ToString());
	}

	[Fact]
	public void DisabledObjectNoLongerHandlesEvents() {
		movend.SendMessage("OnDisable");
		MoVendAndroidManager.productPurchasedEvent?.Invoke("1040732", "purchase", "t1");
		EtceteraAndroidManager.alertButtonClickedEvent?.Invoke("YES");
		Assert.Equal("", output.ToString());
	}

	[Fact]
	public void DashboardReachesThePlugin() {
		movend.SendMessage("ShowMovendDashboard");
		Assert.Contains("MoVend: user dashboard", output.ToString());
	}
}
