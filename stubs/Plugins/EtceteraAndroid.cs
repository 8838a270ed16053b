// Stand-in for the Etcetera Android plug-in's native alert: prints it; the host presses its buttons.
using System;

public static class EtceteraAndroid {
	public static void showAlert(string title, string message, string positiveButton) {
		Console.WriteLine("alert: " + title + ": " + message + " [" + positiveButton + "]");
	}

	public static void showAlert(string title, string message, string positiveButton, string negativeButton) {
		Console.WriteLine("alert: " + title + ": " + message + " [" + positiveButton + "] [" + negativeButton + "]");
	}
}

public static class EtceteraAndroidManager {
	public static event Action<string> alertButtonClickedEvent;

	public static void alertButtonClicked(string button) {
		alertButtonClickedEvent?.Invoke(button);
	}
}
