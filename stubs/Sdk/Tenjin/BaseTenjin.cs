// Stand-in for the Tenjin SDK: BaseTenjin (Connect, SendEvent, OptIn, OptOut, Transaction), written for this project.
using System;
using System.Globalization;

/// <summary>Prints one line per call; nothing is sent anywhere.</summary>
public class BaseTenjin
{
    const string Name = "[Tenjin]";

    internal BaseTenjin()
    {
    }

    public void Connect()
    {
        Console.WriteLine(Name + " Connect");
    }

    public void OptIn()
    {
        Console.WriteLine(Name + " OptIn");
    }

    public void OptOut()
    {
        Console.WriteLine(Name + " OptOut");
    }

    public void SendEvent(string eventName)
    {
        Console.WriteLine(Name + " SendEvent " + eventName);
    }

    public void SendEvent(string eventName, string eventValue)
    {
        Console.WriteLine(Name + " SendEvent " + eventName + " " + eventValue);
    }

    public void Transaction(string productId, string currencyCode, int quantity, double unitPrice, string transactionId,
        string receipt, string signature)
    {
        Console.WriteLine(Name + " Transaction " + productId + " " + quantity + " x " +
                          unitPrice.ToString(CultureInfo.InvariantCulture) + " " + currencyCode);
    }
}
