// Stand-in for the two ad plug-ins the menu calls, not the plug-ins: no ad service is reached, and
// each call writes one line saying what it did.
using System;

public class CrossMarket
{
    public static CrossMarket Instance { get; } = new CrossMarket();

    public void ShowAd() => Console.WriteLine("cross-promotion ad shown");

    public static void Hide() => Console.WriteLine("cross-promotion hidden");
}

public class AdmobVNTIS
{
    public static void _hideBanner() => Console.WriteLine("banner hidden");
}
