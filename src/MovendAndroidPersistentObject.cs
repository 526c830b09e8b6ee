using UnityEngine;

public class MovendAndroidPersistentObject : MonoBehaviour
{
	// Details of the movend app below:
	public string appID = "YOUR_MOVEND_APP_ID"; // Android
	public string apiKey = "YOUR_MOVEND_API_KEY"; // Android
	
	// Details of product below (for making money by selling products in apps - IAP):
	public string product1ID = "1040732";
	public string productName = "Double Birds and remove ads from game";
	
	public string nameOfButtonToStartPurchase = "twoBirdsButton"; // The object in the game on which you can touch to start the purchase
	
	private Ray ray;
	private RaycastHit hit;

	void Start () {
        // Start runs after OnEnable, so the handlers are already attached when MoVend starts.
        MoVendAndroid.init(appID, apiKey);
        CheckIfAnyProductsPreviouslyPurchased();
	}
	void CheckIfAnyProductsPreviouslyPurchased() {
		if (MoVendAndroid.isProductPurchased(product1ID)) {
			DoThingsForThisGameWhenProductIsPurchased(product1ID);
		}
	}
	void Update () {
		if (Input.GetMouseButtonDown(0)) {
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit) && hit.transform.name == nameOfButtonToStartPurchase) {
				EtceteraAndroid.showAlert(productName, "Do you want to buy " + productName + "?", "YES", "NO");
			}
		}
	}
    #region Movend Events

    void OnEnable()
    {
        // Subscribing here and unsubscribing in OnDisable stops the static events from calling a
        // disabled or destroyed object, so every += needs a matching -=.
        MoVendAndroidManager.productPurchasedEvent += productPurchasedEvent;
        MoVendAndroidManager.productPurchaseFailedEvent += productPurchaseFailedEvent;
        MoVendAndroidManager.productPurchaseCancelledEvent += productPurchaseCancelledEvent;
		
		EtceteraAndroidManager.alertButtonClickedEvent += alertButtonClickedEvent;
    }


    void OnDisable()
    {
        // Remove all event handlers
        MoVendAndroidManager.productPurchasedEvent -= productPurchasedEvent;
        MoVendAndroidManager.productPurchaseFailedEvent -= productPurchaseFailedEvent;
        MoVendAndroidManager.productPurchaseCancelledEvent -= productPurchaseCancelledEvent;
		
		EtceteraAndroidManager.alertButtonClickedEvent -= alertButtonClickedEvent;
    }
	
	void ShowMovendDashboard() {
		Debug.Log("ShowMovendDashboard() called");
		MoVendAndroid.showUserDashboard();
	}
	
	void PurchaseProduct(string productIDIN) {
        MoVendAndroid.purchaseProduct(productIDIN);
	}

    void productPurchasedEvent(string productId, string purchaseType, string transactionId)
    {
        Debug.Log("productPurchasedEvent - productId: " + productId + ", purchaseType: " + purchaseType + ", transactionId: " + transactionId);
        // The unlock runs before the alert, so it applies even if the alert is never dismissed.
        DoThingsForThisGameWhenProductIsPurchased(productId);
		
		EtceteraAndroid.showAlert("Congratulations", "You've now unlocked the " + productName,  "Ok");
    }

    void productPurchaseFailedEvent(string productId, string purchaseType)
    {
        Debug.Log("productPurchaseFailedEvent: - productId: " + productId + ", purchaseType: " + purchaseType);
		EtceteraAndroid.showAlert("Purchase failed", "Please try again", "Ok");
    }


    void productPurchaseCancelledEvent(string productId, string purchaseType)
    {
        Debug.Log("productPurchaseCancelledEvent: - productId: " + productId + ", purchaseType: " + purchaseType);
		EtceteraAndroid.showAlert("Purchase cancelled", "Please try again", "Ok");
    }
	
	void alertButtonClickedEvent(string positiveButton) {
		Debug.Log("alertButtonClickedEvent: " + positiveButton);
		// Only a button reported exactly as "YES" starts a purchase, and the match is
		// case-sensitive.
		if (positiveButton == "YES") {
			PurchaseProduct(product1ID);
		}
		
	}

    #endregion
	
	void DoThingsForThisGameWhenProductIsPurchased(string productIdIN) {

		
		// Insert if statements below for each product (and a cases block if eacb product sets the exact same stuff :)
		if (productIdIN == product1ID) {
			// This flag persists across sessions, and 1 means ads are removed.
			PlayerPrefs.SetInt("accelerateX_adsRemoved", 1);
			AdMobAndroid.destroyBanner();
			// If the birdSpawner object is active in the scene destroy the second bird prefab and add logic so that it is not created again when level is restarted :)
			if (GameObject.Find("birdSpawner") != null) {			
				GameObject.Find("birdSpawner").BroadcastMessage("AddSecondBirdAndRemoveDoubleBirdButton");
			}
		}

	}
}
