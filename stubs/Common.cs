// Stand-in for the ad helper plug-in (Common). Not the ad service: it prints the placement and shows no ad.
using System.Linq;
using System.Net.NetworkInformation;
using UnityEngine;

public static class Common
{
	/// <summary>host: set to decide the answer of CheckInternetConnection instead of the machine.</summary>
	public static bool? connected;

	public static void displayFullScreenAds(string placement) { Host.Print("[ad] " + placement); }

	/// <summary>Whether the machine has a network interface up, other than loopback.</summary>
	public static bool CheckInternetConnection()
	{
		return connected ?? NetworkInterface.GetAllNetworkInterfaces().Any(n =>
			n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
	}
}
