/*
 * Describes how a chord is divided into N panels of relative length and turns that into points.
 * Setting N, and each call to GetSummedDistanceratio, resets DistanceRatio to equal weights when
 * its length does not match N. The running sums are normalized into fractions between a start and
 * an end offset. SplitChord and SplitTwoChord turn those fractions into points, either along the
 * curves or from the straight line between each chord's ends.
 */
using System;
using System.Linq;

using CoreApi.AutoSaving;

using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Curves;
using ZENTEZO.Structures.StructureElements.Frames;

using static System.Math;


namespace ZENTEZO.Structures.FrameArray;
public partial class SplitInfo : AutoSavable, ICloneable
{
    public bool IsAllowNegativeOfset;
    bool linearProjectOnCurve = false;
    public bool LinearProjectOnCurve { get => linearProjectOnCurve; set => linearProjectOnCurve = value; }
    /// <summary>
    /// Setting n directly, as CreateCopy and Clone do, skips OnNChanged, so ratios assigned
    /// afterwards stay until the next GetSummedDistanceratio call.
    /// </summary>
    internal int n;
    public int N
    {
        get => n;
        set
        {
            n = value;
            OnNChanged();
        }
    }
    /// <summary>
    /// A new division count gets equal panels unless the ratios already hold one per panel.
    /// </summary>
    private void OnNChanged()
    {
        // N 3 with ratios [2, 1] gets [1, 1, 1], while [2, 1, 1] stays as it is; a negative N
        // gives an empty array.
        if (distanceratio == null || distanceratio.Length != n)
            distanceratio = Enumerable.Repeat(1f, Max(n, 0)).ToArray();
    }

    float[] distanceratio = [];
    /// <summary>
    /// The relative length of each panel (one entry per division).
    /// </summary>
    public float[] DistanceRatio
    {
        get => distanceratio;
        set
        {
            // There is no length check here; a mismatched array is replaced by ones at the next
            // GetSummedDistanceratio call.
            distanceratio = value;
        }
    }
    /// <summary>
    /// The division points as fractions of the chord, mapped into [start, end]: N + 1 values from
    /// start to end. Example: N = 4 equal panels in [0, 1] give 0, 0.25, 0.5, 0.75, 1.
    /// </summary>
    public float[] GetSummedDistanceratioNormalized(float start = 0, float end = 1)
    {
        var arr = GetSummedDistanceratio(0);
        var total = arr[^1];
        // A zero total, as with N 0 where the sums are just [0], maps every value to start.
        return [.. arr.Select(ar => total == 0 ? start : start + (end - start) * ar / total)];
    }
    /// <summary>
    /// The running sums of the panel ratios, each panel lengthened by ofset: N + 1 values, the
    /// first 0 and the last the total. Ratios that are zero or negative (unless negative offsets
    /// are allowed) count as 1.
    /// </summary>
    public float[] GetSummedDistanceratio(float ofset = 0)
    {
        OnNChanged();
        ObservableFloats observables = [0];
        float summointm = 0;
        foreach (var ratio in distanceratio)
        {
            var r = ratio;
            // Ratios [2, 0, -1] with negatives not allowed give 0, 2, 3, 4; with ofset 0.5 they
            // give 0, 2.5, 4, 5.5.
            if (r == 0 || (r < 0 && !IsAllowNegativeOfset))
                r = 1;
            summointm += r + ofset;
            observables.Add(summointm);
        }
        return observables;
    }
    MeshDirection direction = new(Vector3d.ZeroVector, Vector3d.ZeroVector);
    public MeshDirection MeshDirection { get => direction; set => direction = value; }
    bool isrealdistance;
    public bool IsRealDistance { get => isrealdistance; set => isrealdistance = value; }
    public SplitInfo() { }
    /// <summary>
    /// Copies N, the ratios and the direction; the flags keep their default values.
    /// </summary>
    public SplitInfo CreateCopy() => new()
    {
        n = n,
        DistanceRatio = [.. DistanceRatio],
        MeshDirection = MeshDirection.CreateCopy()
    };
    /// <summary>
    /// Compares N, the direction by !=, and the ratios element by element; the flags are not
    /// compared.
    /// </summary>
    public bool IsEqual(SplitInfo other)
    {
        bool isequal = true;
        if (n != other.N) isequal = false;
        if (MeshDirection != other.MeshDirection) isequal = false;
        var lengths = DistanceRatio.Length == other.DistanceRatio.Length;
        if (!lengths) isequal = false;
        else
        {
            if (distanceratio.SequenceEqual(other.DistanceRatio)) { }
            else isequal = false;
        }
        return isequal;
    }

    /// <summary>
    /// The offsets are fractions of the chord: N 2 equal panels with ofsetbas 0.1 and ofsetson 0.1
    /// give 0.1, 0.5 and 0.9. In linear mode each fraction is taken on the straight line from the
    /// first to the last point, then moved to the closest point of the curve. Otherwise it is the
    /// curve's point at that normalized position.
    /// </summary>
    public Vector3d[] SplitChord(Vector3d[] points, double ofsetbas, double ofsetson, Vector3d? meshstart = null, Vector3d? meshend = null)
    {
        Curve c = new Curve(points);
        var arrs = GetSummedDistanceratioNormalized((float)(ofsetbas), 1 - (float)ofsetson);
        if (linearProjectOnCurve)
        {
            return [.. arrs.Select(a => c.ClosestPointTo(Vector3d.Lerp(points[0], points[^1], a)))];
        }
        return
            [.. arrs.Select(a => c.PointAtNormalized(a))];
    }
    public void SplitTwoChord(Vector3d[] Chord1Points, Vector3d[] Chord2Points, Curve arc1, Curve arc2,
        double ofsetbas_forchord1, double ofsetbas_forchord2,
        double ofsetson_forchord1, double ofsetson_forchord2,
        double chord1startofset, double chord1endofset,
        double chord2startofset, double chord2endofset,
        out Vector3d[] chord1points, out Vector3d[] chord2points,
        bool issplitofsetenable, float splitofsetvalue, bool issplitsideofsetenable,
        Vector3d? meshstart = null, Vector3d? meshend = null)
    {
        #region LINEAR
        if (linearProjectOnCurve)
        {
            // Unlike SplitChord, linear mode here leaves the points on the straight line between
            // each chord's ends, without moving them onto the curves.
            chord1points = GetSummedDistanceratioNormalized((float)(ofsetbas_forchord1), 1 - (float)ofsetson_forchord1)
                .Select(a => Vector3d.Lerp(Chord1Points.First(), Chord1Points.Last(), a)).ToArray();
            chord2points = GetSummedDistanceratioNormalized((float)(ofsetbas_forchord2), 1 - (float)ofsetson_forchord2)
                .Select(a => Vector3d.Lerp(Chord2Points.First(), Chord2Points.Last(), a)).ToArray();
        }
        #endregion
        #region CURVE
        else
        {
            // The points lie on the chord curves at the fractions of their length.
            var arrs11 = GetSummedDistanceratioNormalized((float)(ofsetbas_forchord1), 1 - (float)ofsetson_forchord1);
            var arrs22 = GetSummedDistanceratioNormalized((float)(ofsetbas_forchord2), 1 - (float)ofsetson_forchord2);
            chord1points = [.. arrs11.Select(a => arc1.PointAtNormalized(a))];
            chord2points = [.. arrs22.Select(a => arc2.PointAtNormalized(a))];
        }
        #endregion
        // Moves the last point of each chord splitofsetvalue back towards its previous point, so
        // each chord needs at least two points, which means N of 1 or more.
        if (issplitofsetenable)
        {
            chord1points = [.. chord1points];
            chord1points[^1] += (chord1points[^2] - chord1points[^1])
                .GetUnitVector() * splitofsetvalue;
            chord2points = [.. chord2points];
            chord2points[^1] += (chord2points[^2] - chord2points[^1])
                .GetUnitVector() * splitofsetvalue;

            if (issplitsideofsetenable)
            {
                chord1points = [.. chord1points];
                chord2points = [.. chord2points];
                int max = Max(chord1points.Length, chord2points.Length);
                // Only when the two chords have different point counts is the first point of the
                // one with fewer points changed.
                if (chord2points.Length != chord1points.Length)
                {
                    if (chord2points.Length < max)
                    {
                        var x1 = chord2points[0].Plus_With(chord2points[0] +
                            (chord2points[0] - chord2points[1].BirPointtenHangisidahaFarsave(chord1points[0]))).GetUnitVector() * splitofsetvalue;
                        chord2points[0] = x1;
                    }
                    else
                    {
                        var x1 = chord1points[0].Plus_With(chord1points[0] +
                            (chord1points[0] - chord1points[1].BirPointtenHangisidahaFarsave(chord2points[0]))).GetUnitVector() * splitofsetvalue;
                        chord1points[0] = x1;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Unlike CreateCopy, this also copies LinearProjectOnCurve, IsRealDistance, Values and
    /// RayCount; IsAllowNegativeOfset keeps its default.
    /// </summary>
    public object Clone() => new SplitInfo()
    {
        n = n,
        DistanceRatio = [.. DistanceRatio],
        MeshDirection = MeshDirection.CreateCopy(),
        LinearProjectOnCurve = LinearProjectOnCurve,
        IsRealDistance = IsRealDistance,
        Values = [.. Values],
        RayCount = RayCount,
    };
}
