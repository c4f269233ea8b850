/*
 * Its static constructor makes one static call, which runs once before ModuleBootstrap is first
 * used.
 */
#nullable disable
internal sealed class ModuleBootstrap
{
    static ModuleBootstrap()
    {
        iH3M1vO6TOXtGoKWVB.A2mAlxZM83cwXQd86C.NmJFnooRYwu();
    }
}
