// Stand-in for the billing plugin: the store answers unpaid, unless a test's own call has set it to pay.
using UnityEngine;
using UnityEngine.Events;

public class IAPBootstrap : MonoBehaviour {
	// Only tests set this.
	public static bool storePays;

	public UnityEvent onPurchaseFailed = new UnityEvent ();
	public UnityEvent onPurchaseCompleted = new UnityEvent ();

	public void PurchaseProduct (string productId) {
		if (storePays) {
			Debug.Log ("[store] " + productId + " bought");
			onPurchaseCompleted.Invoke ();
		} else {
			Debug.Log ("[store] " + productId + " refused: not paid");
			onPurchaseFailed.Invoke ();
		}
	}
}
