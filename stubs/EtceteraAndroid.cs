// Stand-in for the Android dialog plug-in (EtceteraAndroid, EtceteraAndroidManager). Not the plug-in: a plain
// replacement written from its callers. Each dialog is printed and stays open until the host answers it.
using System;
using UnityEngine;

public static class EtceteraAndroid
{
	/// <summary>host: the alert or prompt open now, if any.</summary>
	public static string openDialog;

	static bool prompt;

	public static void showAlert(string title, string message, string positiveButton, string negativeButton)
	{
		Host.Print("[alert] " + title + ": " + message + " (" + positiveButton + " / " + negativeButton + ")");
		openDialog = title;
		prompt = false;
	}

	public static void showAlertPrompt(string title, string message, string placeholder, string text, string positiveButton, string negativeButton)
	{
		Host.Print("[prompt] " + placeholder + " [" + text + "] (" + positiveButton + " / " + negativeButton + ")");
		openDialog = placeholder;
		prompt = true;
	}

	public static void showProgressDialog(string title, string message) { Host.Print("[progress] " + message); }

	public static void hideProgressDialog() { }

	/// <summary>host: an alert's chosen button, or the text entered into a prompt and confirmed.</summary>
	public static void answer(string text)
	{
		if (openDialog == null) return;
		openDialog = null;
		EtceteraAndroidManager.raise(prompt, text);
	}
}

public static class EtceteraAndroidManager
{
	public static event Action<string> alertButtonClickedEvent;
	public static event Action<string> promptFinishedWithTextEvent;

	internal static void raise(bool prompt, string text)
	{
		Action<string> handlers = prompt ? promptFinishedWithTextEvent : alertButtonClickedEvent;
		if (handlers != null) handlers(text);
	}
}
