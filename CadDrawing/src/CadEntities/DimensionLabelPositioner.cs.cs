/*
 * Works out the text and place of each label of a Dimension, once, in its constructor. For every
 * span between consecutive kept points, the label is the rounded length. It goes over the middle
 * of the span when its width fits the drawn span; otherwise the first label moves before the
 * start, the last after the end, and an inner one further off the line. Per-label flags record
 * which case was taken.
 */
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;

namespace CadDrawing.CadEntities;

public class DimensionLabelPositioner
{
    internal Dimension Dim;
    /// <summary>
    /// Extra gap for a first label placed before the start; nothing here assigns it, so it is 0
    /// unless a caller sets it.
    /// </summary>
    public double startextent;
    public double endextend;

    public string[] Labels;
    public double[] widths;
    public double[] heights;

    /// <summary>
    /// tersyön marks a first label placed before the start, sığmadıdata any label that did not fit,
    /// and ikiilerlettim an inner label moved off the line.
    /// </summary>
    internal bool[] tersyön;
    internal bool[] sığmadıdata;

    internal bool[] ikiilerlettim;
    /// <summary>
    /// Where each label goes (drawing millimetres, not shortened).
    /// </summary>
    public Vector3d[] Locations;


    [MethodImpl(MethodImplOptions.NoInlining)]
    public DimensionLabelPositioner(Dimension dim)
    {
        Dim = dim;
        Calculate();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Calculate()
    {
        // One label for each length: the length in whole millimetres, over the middle of its part
        // of the dimension line, or beside it (first before the start, last after the end, the
        // others moved up) where it does not fit.
        Dim.GetEliminatedPoints(out var dimpoints, out var locpoints);
        // One label per span; fewer than two kept points leave every array empty.
        int n = System.Math.Max(0, dimpoints.Length - 1);
        Labels = new string[n]; widths = new double[n]; heights = new double[n]; Locations = new Vector3d[n];
        tersyön = new bool[n]; sığmadıdata = new bool[n]; ikiilerlettim = new bool[n];
        var dir = Dim.WorkDirection;
        var normal = Dim.OfsetDirection;
        double scale = Dim.ParentDrawing?.Scale ?? 1;
        // The height is in drawing units: TextHeight 2.5 at scale 0.2 gives 12.5.
        double height = Dim.TextHeight / scale;
        for (int i = 0; i < n; i++)
        {
            double length = System.Math.Abs((dimpoints[i + 1] - dimpoints[i]).Dot(dir));
            // Math.Round rounds halves to even by default, so 12.5 becomes "12" and 13.5 becomes
            // "14".
            Labels[i] = System.Math.Round(length).ToString(System.Globalization.CultureInfo.InvariantCulture);
            heights[i] = height;
            widths[i] = Text.CalculateWidthString(new System.Drawing.Font("Arial", (float)height), Labels[i], (float)height).Width;
            // With a single span, its label counts as First.
            var position = i == 0 ? LabelPosition.First : i == n - 1 ? LabelPosition.Last : LabelPosition.İnner;
            Locations[i] = CalculateLabelLocation(i, locpoints[i], locpoints[i + 1], dir, widths[i], height, normal, normal * (Dim.LabelOfset / scale), Labels[i], position, startextent);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private Vector3d CalculateLabelLocation(int index, Vector3d start, Vector3d end, Vector3d direction, double width, double height, Vector3d normal, Vector3d offset, string label, LabelPosition position, double extent)
    {
        // The midpoint of the span, moved out by the label offset and by half the text height so
        // the text sits clear of the line.
        var middle = (start + end) / 2 + offset + normal * (height / 2);
        if (IsLabelFitting(index, middle, width))
            return middle;
        sığmadıdata[index] = true;
        switch (position)
        {
            case LabelPosition.First:
                tersyön[index] = true;
                // Moved back from the start by half its width, one text height and the extent, so
                // the label ends short of the first point.
                return start - direction * (width / 2 + height + extent) + offset + normal * (height / 2);
            case LabelPosition.Last:
                return end + direction * (width / 2 + height + extent) + offset + normal * (height / 2);
            default:
                ikiilerlettim[index] = true;
                // An inner label that does not fit is lifted a further 1.5 text heights away from
                // the line.
                return middle + normal * (height * 1.5);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool IsLabelFitting(int index, Vector3d location, double width)
    {
        // The label fits when it is shorter than its length on the drawing.
        Dim.GetEliminatedPoints(out _, out var locpoints);
        var drawing = Dim.ParentDrawing;
        if (drawing == null)
            return width < (locpoints[index + 1] - locpoints[index]).Length;
        var a = drawing.TransformPoint(new Vector2d(locpoints[index].x, locpoints[index].y) / DrawingBase.ModelToMilimeter);
        var b = drawing.TransformPoint(new Vector2d(locpoints[index + 1].x, locpoints[index + 1].y) / DrawingBase.ModelToMilimeter);
        return width < (b - a).Length;
    }
}
