// Stand-in for Prime31's Android in-app billing plug-in (IABAndroid, IABAndroidManager): no store is reached, and every purchase answers unpaid.
using System;
using UnityEngine;

public static class IABAndroid
{
	public static void init(string publicKey)
	{
		Debug.Log("[billing] started with key " + publicKey);
		IABAndroidManager.billingSupported(true);
	}

	public static void purchaseProduct(string productId)
	{
		Debug.Log("[billing] purchase requested: " + productId);
		IABAndroidManager.purchaseCancelled(productId);
	}

	public static void restoreTransactions()
	{
		Debug.Log("[billing] restore: nothing owned");
		IABAndroidManager.transactionsRestored();
	}
}

// Its events, and the entry points through which the native side raises them.
public static class IABAndroidManager
{
	public static event Action<bool> billingSupportedEvent;
	public static event Action<string, string> purchaseSignatureVerifiedEvent;
	public static event Action<string> purchaseSucceededEvent, purchaseCancelledEvent, purchaseRefundedEvent, purchaseFailedEvent, transactionRestoreFailedEvent;
	public static event Action transactionsRestoredEvent;

	public static void billingSupported(bool isSupported) => billingSupportedEvent?.Invoke(isSupported);
	public static void purchaseSucceeded(string productId) => purchaseSucceededEvent?.Invoke(productId);
	public static void purchaseCancelled(string productId) => purchaseCancelledEvent?.Invoke(productId);
	public static void transactionsRestored() => transactionsRestoredEvent?.Invoke();
	public static void transactionRestoreFailed(string error) => transactionRestoreFailedEvent?.Invoke(error);
}
