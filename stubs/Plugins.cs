// Stand-ins for the MoVend, Etcetera and AdMob plugins. Billing answers unpaid unless a test fills purchased.
// The managers' events are raised by the caller, as the device would.
using System;
using System.Collections.Generic;

public static class MoVendAndroid
{
	public static HashSet<string> purchased = new();
	public static void init(string appID, string apiKey) => Console.WriteLine("MoVend: init " + appID);
	public static bool isProductPurchased(string productID) => purchased.Contains(productID);
	public static void showUserDashboard() => Console.WriteLine("MoVend: user dashboard");
	public static void purchaseProduct(string productID) => MoVendAndroidManager.productPurchaseFailedEvent?.Invoke(productID, "purchase");
}

public static class MoVendAndroidManager
{
	public static Action<string, string, string> productPurchasedEvent;
	public static Action<string, string> productPurchaseFailedEvent, productPurchaseCancelledEvent;
}

public static class EtceteraAndroid
{
	public static void showAlert(string title, string message, params string[] buttons) => Console.WriteLine("Alert: " + title + " - " + message + " [" + string.Join(", ", buttons) + "]");
}

public static class EtceteraAndroidManager { public static Action<string> alertButtonClickedEvent; }

public static class AdMobAndroid { public static void destroyBanner() => Console.WriteLine("AdMob: banner destroyed"); }
