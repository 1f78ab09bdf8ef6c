using System;
using UnityEngine;

public class AppEventHandler : MonoBehaviour
{
	public static AppEventHandler Instance { get; private set; }

	public event Action<bool> OnTransactionFinished;
	public event Action OnApplicationDidBecameActive;

	void Awake () {
		Instance = this;
		AlleTro.Bridge.OnTransactionFinished += (productId, paid) => OnTransactionFinished?.Invoke(paid);
	}

	void OnApplicationPause (bool paused) {
		if (!paused)
			OnApplicationDidBecameActive?.Invoke();
	}
}
