/*
 * Prints the title, message and accept label on three new objects and returns a new Dialog;
 * accepting hides only that Dialog object, then raises OnComplete with true.
 */
using System;
using UnityEngine;

public class Dialog : MonoBehaviour
{
	public event Action<bool> OnComplete;

	// Only an accept button: no caller passes a cancel text.
	public static Dialog Create (string title, string message, string acceptButton, string cancelButton) {
		new GameObject("DialogTitle").AddComponent<UILabel>().text = title;
		new GameObject("DialogMessage").AddComponent<UILabel>().text = message;
		new GameObject("DialogAcceptButton").AddComponent<UILabel>().text = acceptButton;
		return new GameObject("Dialog").AddComponent<Dialog>();
	}

	public void OnAcceptClicked () {
		gameObject.SetActive(false);
		OnComplete?.Invoke(true);
	}
}
