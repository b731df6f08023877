// Stand-in for the Google Play billing plug-in: no store here. Every purchase is answered unpaid,
// so nothing is unlocked.
using System;

public static class GoogleIAB
{
	public static void purchaseProduct (string sku)
	{
		Console.WriteLine ("Billing: " + sku + " not paid");
	}
}
