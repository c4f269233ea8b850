// Plain stand-in for the call into a random-named class that no file defines: it belongs to the
// protection tool the product was shipped through. Nothing is decoded; it does nothing.
namespace iH3M1vO6TOXtGoKWVB
{
    internal static class A2mAlxZM83cwXQd86C
    {
        internal static void NmJFnooRYwu()
        {
        }
    }
}
