// Stand-in for the app store's billing, which is not here and is not rebuilt: every purchase
// answers unpaid; only a test's own call sets Paid.
public static class Store
{
    public static bool Paid;

    public static bool Buy(string productId) { return Paid; }
}
