/// <summary>
/// In place of the key class Unity IAP's receipt obfuscator generates. No key is made, so receipt
/// validation refuses every receipt.
/// </summary>
public static class GooglePlayTangle
{
    public static byte[] Data()
    {
        return new byte[0];
    }
}
