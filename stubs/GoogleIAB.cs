// Stands in for GoogleIAB, the Google Play billing plug-in: it takes the request, says which sku was
// asked, and answers unpaid. It has no way to pay.
using System;

public class GoogleIAB
{
	public static string askedSku;

	public static void purchaseProduct (string sku)
	{
		askedSku = sku;
		Console.WriteLine ("billing asked for " + sku + ": unpaid");
	}
}
