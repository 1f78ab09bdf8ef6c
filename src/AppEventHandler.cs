/*
 * Keeps the latest instance in a static property and re-raises two things: each bridge transaction
 * result without its product id, and each return from pause as OnApplicationDidBecameActive.
 */
using System;
using UnityEngine;

public class AppEventHandler : MonoBehaviour
{
	public static AppEventHandler Instance { get; private set; }

	public event Action<bool> OnTransactionFinished;
	public event Action OnApplicationDidBecameActive;

	void Awake () {
		Instance = this;
		AlleTro.Bridge.OnTransactionFinished += onTransactionFinished;
	}

	void OnDestroy () {
		AlleTro.Bridge.OnTransactionFinished -= onTransactionFinished;
	}

	void onTransactionFinished (string productId, bool paid) {
		OnTransactionFinished?.Invoke(paid);
	}

	void OnApplicationPause (bool paused) {
		if (!paused)
			OnApplicationDidBecameActive?.Invoke();
	}
}
