// Stand-in for the Android in-app billing plug-in: billing is supported, and every purchase answers unpaid.
using System;

public static class IABAndroid {
	public static void init(string publicKey) {
		IABAndroidManager.billingSupported(true);
	}

	public static void purchaseProduct(string productId) {
		IABAndroidManager.purchaseFailed(productId);
	}

	// There is nothing bought to restore.
	public static void restoreTransactions() {
		IABAndroidManager.transactionsRestored();
	}
}

// The plug-in's events; each one raised here has a method that raises it.
public static class IABAndroidManager {
	public static event Action<bool> billingSupportedEvent;
	public static event Action<string, string> purchaseSignatureVerifiedEvent;
	public static event Action<string> purchaseSucceededEvent;
	public static event Action<string> purchaseCancelledEvent;
	public static event Action<string> purchaseRefundedEvent;
	public static event Action<string> purchaseFailedEvent;
	public static event Action transactionsRestoredEvent;
	public static event Action<string> transactionRestoreFailedEvent;

	public static void billingSupported(bool isSupported) {
		billingSupportedEvent?.Invoke(isSupported);
	}

	public static void purchaseSucceeded(string productId) {
		purchaseSucceededEvent?.Invoke(productId);
	}

	public static void purchaseCancelled(string productId) {
		purchaseCancelledEvent?.Invoke(productId);
	}

	public static void purchaseFailed(string productId) {
		purchaseFailedEvent?.Invoke(productId);
	}

	public static void transactionsRestored() {
		transactionsRestoredEvent?.Invoke();
	}

	public static void transactionRestoreFailed(string error) {
		transactionRestoreFailedEvent?.Invoke(error);
	}
}
