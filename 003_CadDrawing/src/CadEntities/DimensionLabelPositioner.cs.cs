using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;

namespace CadDrawing.CadEntities;

/// <summary>
/// Places the label texts of one Dimension, held in Dim. The internal flag arrays can be read by
/// other types in the same assembly.
/// </summary>
public class DimensionLabelPositioner
{
    internal Dimension Dim;
    public double startextent;
    public double endextend;

    public string[] Labels;
    public double[] widths;
    public double[] heights;

    internal bool[] tersyön;
    internal bool[] sığmadıdata;

    internal bool[] ikiilerlettim;


    [MethodImpl(MethodImplOptions.NoInlining)]
    public DimensionLabelPositioner(Dimension dim)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Calculate()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private Vector3d CalculateLabelLocation(int index, Vector3d start, Vector3d end, Vector3d direction, double width, double height, Vector3d normal, Vector3d offset, string label, LabelPosition position, double extent)
    {
        return default;
    }

    /// <summary>
    /// Checked for one label index at a time, with a candidate location and width.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool IsLabelFitting(int index, Vector3d location, double width)
    {
        return true;
    }
}
