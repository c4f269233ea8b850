/*
 * Carries frame check values in public fields on a SaveObjeBase subclass. Calculate does nothing
 * with the frame it gets, and GetFramePoints sets its three outputs to their defaults, so the
 * fields keep whatever callers assign.
 */
using BinarySaver;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;

namespace Designer.Infos;

public class FrameCompoundInfoDetail : SaveObjeBase
{
    /// <summary>
    /// Max Mom 
    /// </summary>
    public float a;
    public double ii;
    public float K;
    public double Maxii;
    public double MaxNarinlik;
    /// <summary>
    /// Each IsSafe property returns true without reading any field.
    /// </summary>
    public bool IsSafe => true;
    public bool IsSafeMaxa => true;
    public bool IsSafeMaxnarinlik => true;

    // Methods ........................................................ Methods 
    #region    Methods

    private void GetFramePoints(Frame frame,
                      out Vector3d[] points,
                      out float[] values,
                      out float height)
    { points = default; values = default; height = default; }
    internal void Calculate(Frame frame)
    { }
    #endregion Methods
}
