namespace ZENTEZO.SolidL.Curves;

/// <summary>
/// The kind of curve an element runs along.
/// </summary>
public enum CurveElementType
{
    Line,
    Polyline,
}
