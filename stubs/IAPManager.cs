// Stand-in for the in-app purchase manager over the store's billing. The store answers unpaid and
// nothing changes; only a test may set it paid, and then the purchase removes the ads.
using System;
using UnityEngine;

public class IAPManager
{
    public static IAPManager Instance { get; } = new IAPManager();

    /// <summary>Only a test sets this; the store itself never answers paid.</summary>
    public bool paid;

    public void Buynoads()
    {
        if (!paid)
        {
            Console.WriteLine("store: no-ads purchase not paid");
            return;
        }
        PlayerPrefs.SetInt("DaNoAds", 1);
        Console.WriteLine("store: no-ads purchase paid");
    }
}
