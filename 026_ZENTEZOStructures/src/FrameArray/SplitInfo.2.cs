using System;
using System.Linq;

using CoreApi.AutoSaving;

using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Curves;
using ZENTEZO.Structures.StructureElements.Frames;

using static System.Math;


namespace ZENTEZO.Structures.FrameArray;
public class SplitInfo : AutoSavable, ICloneable
{
    public bool IsAllowNegativeOfset;
    bool linearProjectOnCurve = false;
    public bool LinearProjectOnCurve { get => linearProjectOnCurve; set => linearProjectOnCurve = value; }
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
    private void OnNChanged()
    {
    }

    float[] distanceratio;
    public float[] DistanceRatio
    {
        get => distanceratio;
        set
        {
            distanceratio = value;
        }
    }
    /// <summary>
    /// Returns the summed ratios within [start, end], rescaled by 1/(end - start). If start equals
    /// end, it returns only start.
    /// </summary>
    public float[] GetSummedDistanceratioNormalized(float start = 0, float end = 1)
    {
        if (end == start) return [start];
        ObservableFloats observables = new() { };
        var arr = GetSummedDistanceratio(0);


        int i = 0;
        float a = end - start;
        foreach (var ar in arr)
        {
            if (ar <= start)
            {
                continue;
            }
            else if (ar >= end)
            {
                // When the sequence stops at end and the previous ratio is beyond start, start is
                // added back through ReverseAdd.
                if(arr.ElementAtOrDefault( i - 1) >start)
                {
                    observables.ReverseAdd(start);
                }
                break;
            }
            // The value is start + (ar - start)/a, not a*t. Example: start 0.1, end 0.9, ar 0.5
            // gives 0.1 + 0.4/0.8 = 0.6.
            float b =start+ (ar-start) / a;
            observables.Add(b);

            i++;
        }
        return observables;
    }
    public float[] GetSummedDistanceratio(float ofset = 0)
    {
        ObservableFloats observables = [];
        var n = N;
        // Without ratios, N + 1 entries of 1 are assumed, giving equal spacing.
        float[] arr = distanceratio ?? new float[n].Add(1f);
        var itemcount = arr.Length;
        // A ratio array that does not hold N - 1 entries is replaced by defaults. The local arr
        // still holds the old values for this pass.
        if (itemcount + 1 != n)
        {
            distanceratio = new float[n].Add(1f);
            itemcount = distanceratio.Length;
        }
        var vals = arr.Select(a => a * (a + ofset));
        float summointm = 0;

        for (int i = 0, ie = 0; i < n; i++)
        {
            // Negative ratios larger than 1 in magnitude are clamped to 1 unless negative offsets
            // are allowed. Zero or non-positive scaled ratios become 1.
            if (arr[ie] < 0)
            {
                if (Abs(arr[ie]) > 1 && !IsAllowNegativeOfset)
                {
                    arr[ie] = 1;
                }
            }
            else if (arr[ie] == 0 ||
                vals.ElementAtOrDefault(ie) <= 0)
            {
                arr[ie] = 1;
            }

            if (i == 0)
            {
                observables.Add(0);
            }
            else
            {
                observables.Add(summointm);
            }
            ie++;

            // ie is advanced before the add, so ratio ie+1 is summed. The first ratio never adds
            // to the running sum.
            summointm += arr[ie];
            summointm += ofset;
        }
        // The final entry is the total of the stored ratios, each with the offset added.
        observables.Add(distanceratio.Sum(a => a + ofset));
        return observables;
    }
    MeshDirection direction;
    public MeshDirection MeshDirection { get => direction; set => direction = value; }
    bool isrealdistance;
    public bool IsRealDistance { get => isrealdistance; set => isrealdistance = value; }
    public SplitInfo() { }
    public SplitInfo CreateCopy() => new()
    {
        n = n,
        DistanceRatio = [.. DistanceRatio],
        MeshDirection = MeshDirection.CreateCopy()
    };
    public bool IsEqual(SplitInfo other)
    {
        bool isequal = true;
        if (n != other.N) isequal = false;
        // MeshDirection is compared by reference, so equal but separate copies count as different.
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
    /// meshstart and meshend are not read. The curve path shifts the parameters through the stored
    /// direction.
    /// </summary>
    public Vector3d[] SplitChord(Vector3d[] points, double ofsetbas, double ofsetson, Vector3d? meshstart = null, Vector3d? meshend = null)
    {
        Curve c = new Polyline(points);
        var arrs = GetSummedDistanceratioNormalized((float)(ofsetbas), 1 - (float)ofsetson);
        if (linearProjectOnCurve)
        {
            return [.. arrs.Select(a => c.PointAt(Vector3d.LineLock(points[0], points[^1], a), true))];
        }
        return
            [.. arrs.Select(direction.Start.Minus_To).Select(a => c.PointAt(a))];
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
        // Linear mode places points on the straight line between the chord end points and ignores
        // the curves.
        if (linearProjectOnCurve)
        {
            chord1points = GetSummedDistanceratioNormalized((float)(ofsetbas_forchord1), 1 - (float)ofsetson_forchord1)
                .Select(a => Vector3d.LineLock(Chord1Points.First(), Chord1Points.Last(), a)).ToArray();
            chord2points = GetSummedDistanceratioNormalized((float)(ofsetbas_forchord2), 1 - (float)ofsetson_forchord2)
                .Select(a => Vector3d.LineLock(Chord2Points.First(), Chord2Points.Last(), a)).ToArray();
        }
        #endregion
        #region CURVE
        else
        {
            var arrs11 = GetSummedDistanceratioNormalized((float)(ofsetbas_forchord1), 1 - (float)ofsetson_forchord1)
                .Select(a => Vector3d.LineLock(Chord1Points.First(), Chord1Points.Last(), a)).ToArray();
            var arrs22 = GetSummedDistanceratioNormalized((float)(ofsetbas_forchord2), 1 - (float)ofsetson_forchord2)
                .Select(a => Vector3d.LineLock(Chord2Points.First(), Chord2Points.Last(), a)).ToArray();
            chord1points = [.. arrs11.Select(direction.Start.Minus_To).Select(a => arc1.PointAt(a))];
            chord2points = [.. arrs22.Select(direction.Start.Minus_To).Select(a => arc2.PointAt(a))];
        }
        #endregion
        // The split offset moves the last point of each chord toward the point before it by
        // splitofsetvalue. Each chord needs at least two points.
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
                // The side offset applies only when the chords have different point counts. It
                // moves the first point of the shorter chord.
                int max = Max(chord1points.Length, chord2points.Length);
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
    /// Unlike CreateCopy, this also copies LinearProjectOnCurve and IsRealDistance.
    /// IsAllowNegativeOfset is not copied by either.
    /// </summary>
    public object Clone() => new SplitInfo()
    {
        n = n,
        DistanceRatio = [.. DistanceRatio],
        MeshDirection = MeshDirection.CreateCopy(),
        LinearProjectOnCurve = LinearProjectOnCurve,
        IsRealDistance = IsRealDistance,
    };
}
