/*
 * An empty class: it has no fields, and its only constructor is public, takes no arguments and
 * does nothing.
 */
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.SolidL.Surfaces;

namespace ZENTEZO.SolidL;

public class GeneralSolidParent
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public GeneralSolidParent()
    {
    }
}
