// Stand-in for Prime31's Etcetera plug-in: an alert is printed instead of shown on the device.
public static class EtceteraAndroid
{
	public static void showAlert(string title, string message, string positiveButton) =>
		UnityEngine.Debug.Log("[alert] " + title + ": " + message + " [" + positiveButton + "]");

	public static void showAlert(string title, string message, string positiveButton, string negativeButton) =>
		UnityEngine.Debug.Log("[alert] " + title + ": " + message + " [" + positiveButton + "] [" + negativeButton + "]");
}
