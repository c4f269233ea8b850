/*
 * Declares an empty abstract base class for curves.
 */
namespace ZENTEZO.SolidL.Curves;

public abstract class CurveBase
{
}
