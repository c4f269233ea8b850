/*
 * Holds one chord of an array frame as a polyline, with offsets at its start and end, and derives
 * points and frames from it. Points returns the stored points with extra points inserted at the
 * offset distances. GetEndPoint and OffsetStartPoint move along the first or last leg by those
 * same offsets. SetPointFrame splits the points into panels and stores one rod per panel in
 * PointsFrame. The static factories build straight, triangular and arched chords.
 */
using CoreApi.AutoSaving;

using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Curves;
using ZENTEZO.Structures.FeStructures;
using ZENTEZO.Structures.Properties;
using ZENTEZO.Structures.StructureElements.Frames;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

using static System.Math;

namespace ZENTEZO.Structures.FrameArray;

public partial class Chord(params Vector3d[] points) : AutoSavable, IFrameSpline
{
    /// <summary>
    /// Built once from the constructor points; GetLength reads it, so the offsets never change the
    /// reported length.
    /// </summary>
    Curve arc = new Curve(points);
    public Curve Arc { get => arc; set => arc = value; }
    public double StartOfset = 0.0;
    public double EndOfset = 0.0;
    public Vector3d[] Points
    {
        get
        {
            return GetOffsetPoints();
        }

        set => points = value;
    }
    /// <summary>
    /// With no offsets this returns the stored array itself. Otherwise both ends are kept, and new
    /// points are added StartOfset along the first leg and EndOfset back along the last leg. For
    /// example, (0,0,0),(10,0,0) with StartOfset 2 and EndOfset 3 gives
    /// (0,0,0),(2,0,0),(7,0,0),(10,0,0). A nonzero offset needs at least two stored points.
    /// </summary>
    Vector3d[] GetOffsetPoints()
    {
        if (StartOfset == 0 && EndOfset == 0)
        {
            return points;
        }
        ObservableVectors vectors = [];
        vectors.Add(points[0]);
        if (StartOfset != 0)
            vectors.Add(vectors[0] + (points[1] - points[0]).GetUnitVector() * StartOfset);
        for (int i = 1; i < points.Length - 1; i++)
            vectors.Add(points[i]);
        if (EndOfset != 0)
        {
            vectors.Add(points[^1] + (points[^2] - points[^1]).GetUnitVector() * EndOfset);
        }
        vectors.Add(points[^1]);
        return [.. vectors];
    }
    Frame[] pointsframe;
    Frame[] PointsFrame { get => pointsframe; set => pointsframe = value; }
    /// <summary>
    /// A single frame is split itself, giving one rod between each pair of its split points. With
    /// any other frame count, each panel of the split Points searches the frames for heights, from
    /// index min(count - 1, panel) down to 0.
    /// </summary>
    public void SetPointFrame(Frame[] frames, Vector3d? meshdir)
    {
        var chord = meshdir != null ? SplitChord([.. Points], 0, 0, meshdir) : SplitChord([.. Points], 0, 0, null);
        int n = chord.Length - 1,
        frameslen = frames.Length;
        switch (frames.Length)
        {
            case 1:
                var splitpoints = SplitChord(frames[0].Points, 0, 0, meshdir);
                PointsFrame = Enumerable.Range(0, splitpoints.Length - 1).Select(i => Frame.CreateRod(splitpoints[i], splitpoints[i + 1])).ToArray();
                break;
            default:
                PointsFrame = new Frame[chord.Length - 1];

                for (int j = 0; j < n; j++)
                {
                    var ftep = new Step();
                    // Scanning downwards, the first frame whose Z range covers the panel gives h1.
                    // After that, the first frame that does not cover it gives h2 and ends the
                    // scan. Non-covering frames met before any cover are skipped. With no frames
                    // the loop never runs.
                    for (int i = Min(frameslen - 1, j); i >= 0; i--)
                    {
                        var chunk = frames[i];
                        bool isover = isover50percentage(chrd: chunk, p1: chord[j], p2: chord[j + 1]);
                        if (!isover && ftep.h1 != null)
                        {
                            ftep.h2 = chunk.Z();
                            break;
                        }
                        else if (!isover)
                        {
                            continue;
                        }
                        if (ftep.h1 == null)
                        {
                            ftep.h1 = chunk.Z();
                        }
                    }
                    // h0 is not set here, so roof gets whatever a new Step holds.
                    PointsFrame[j] = Frame.CreateRod(chord[j], chord[j + 1], first: ftep.h1, end: ftep.h2, roof: ftep.h0);
                }
                break;
        }

        // True when the frame's Z range contains the panel's whole Z range: a frame from Z 0 to 5
        // covers a panel from 1 to 3 but not one from 4 to 6.
        bool isover50percentage(Frame chrd, Vector3d p1, Vector3d p2)
        {
            double a = Min(chrd.P0()[2], chrd.P1()[2]), b = Max(chrd.P0()[2], chrd.P1()[2]);
            return a <= Min(p1[2], p2[2]) && b >= Max(p1[2], p2[2]);
        }
    }

    Frame[] lastCreatedFrames;
    public Frame[] LastCreatedFrames { get => lastCreatedFrames; set => lastCreatedFrames = value; }
    /// <summary>
    /// Splits the stored points, not the offset Points, passing the offsets to the split.
    /// </summary>
    public Vector3d[] GetSegmentPoints()
    {
        var pnts = SplitChord(points, StartOfset, EndOfset);
        return pnts;
    }
    internal double GetLength()
    {
        double a = Arc.GetLength();
        return a;
    }
    /// <summary>
    /// Points already holds the inserted offset points, so moving an end by its offset towards its
    /// neighbour lands on one of them. In the example above, the start gives (2,0,0) and the end
    /// (7,0,0).
    /// </summary>
    internal Vector3d GetEndPoint(bool isStart)
    {
        if (isStart)
        {
            var ofset = this.StartOfset;

            var point = Points[0];
            if (ofset != 0 && Points.Length > 1)
            {
                var pointafter = Points[1];
                point += (pointafter - point).GetUnitVector() * ofset;
            }
            return point;
        }
        else
        {
            var ofset = this.EndOfset;

            var index = Points.Length - 1;
            var point = Points[index];
            if (ofset != 0 && Points.Length > 1)
            {
                var pointbefore = Points[index - 1];
                point += (pointbefore - point).GetUnitVector() * ofset;
            }
            return point;
        }
    }
    /// <summary>
    /// Moves location by StartOfset towards Points[1]; point has just been set to location, so the
    /// comparison picks Points[1]. With a single point, location is returned unchanged.
    /// </summary>
    internal Vector3d OffsetStartPoint(Vector3d location)
    {
        double ofset = this.StartOfset;
        int ıas = 0,
        n = Points.Length;
        Vector3d point,
        pointafter;
        ıas += n - 1;
        if (ıas == 0)
            return location;
        point = location;
        if (ofset != 0 && n > 1)
        {
            pointafter = location == point ? Points[1] : Points[ıas - 1];
            point += (pointafter - point).GetUnitVector() * ofset;
        }
        return point;
    }
    public static Chord CreateDuzChord(Vector3d start, Vector3d end)
    {
        Chord chr1 = new(start, end);
        return chr1;
    }
    /// <summary>
    /// The apex is the midpoint moved by hdir times h: start (0,0,0), end (10,0,0), h 2 and hdir
    /// (0,0,1) give (5,0,2).
    /// </summary>
    public static Chord CreateTriangleChord(Vector3d start, Vector3d end, double h, Vector3d hdir)
    {
        List<Vector3d> NodesChord1 = [];
        var c = Vector3d.Mid(start, end);
        c = c + hdir * h;
        NodesChord1 =
        [
        start,
        c,
            end
            ];
        Chord chr1 = new([.. NodesChord1]);
        return chr1;
    }
    /// <summary>
    /// n is made odd locally (N 4 becomes 5), and the first (n + 1) / 2 ratios are summed into
    /// running totals. The loop then reads n + 1 entries of the list after ReverseAdd. The result
    /// is start, the n + 1 raised points, then end.
    /// </summary>
    public static Chord CreateEgriselChord(Vector3d start, Vector3d end, float h, SplitInfo info, Vector3d Up)
    {
        List<Vector3d> NodesChord1 = [];
        var n = info.N;
        if (n % 2 == 0) n += 1;
        NodesChord1.Add(start);
        var distancearr = info.DistanceRatio;
        int g = (n + 1) / 2;
        var dsmlendlst = new List<float>();
        float currentmax = 0,
        totalsum;
        for (int i = 0; i < g; i++)
        {
            currentmax += distancearr[i];
            dsmlendlst.Add(currentmax);
        }
        totalsum = currentmax * 2;
        dsmlendlst.ReverseAdd(totalsum);
        var dsmlend = dsmlendlst.ToArray();

        // With h 2 and a last entry of 4, an entry of 2 gives height 2, and an entry of 0 gives 2
        // - 2 * 2 / 4 = 1.
        for (int i = 0; i <= n; i++)
        {
            // Height peaks at h and falls linearly with |midspan distance - distance|, scaled by
            // the last summed distance.
            var val =
            (h - (Abs(dsmlend[^1] / 2 - dsmlend[i]) * h / dsmlend[^1]));
            NodesChord1.Add(Vector3d.LineLock(start, end, dsmlend[i]) + Up * val);
        }

        NodesChord1.Add(end);
        Chord chr1 = new([.. NodesChord1]);
        return chr1;
    }
    /// <summary>
    /// Like CreateEgriselChord, but with N + 2 made odd (N 4 becomes 7, summing four ratios) and no
    /// end point appended.
    /// </summary>
    public static Chord CreateEgriselYarımChord(Vector3d Node1, Vector3d Node2, float h, SplitInfo info, Vector3d Up)
    {
        List<Vector3d> NodesChord1 = [];
        var n = info.N + 2;
        if (n % 2 == 0) n += 1;
        NodesChord1.Add(Node1);
        var distancearr = info.DistanceRatio;
        int g = (n + 1) / 2;
        var dsmlendlst = new List<float>();
        float currentmax = 0,
        totalsum;
        for (int i = 0; i < g; i++)
        {
            currentmax += distancearr[i];
            dsmlendlst.Add(currentmax);
        }
        totalsum = currentmax * 2;
        dsmlendlst.ReverseAdd(totalsum);
        var dsmlend = dsmlendlst.ToArray();

        for (int i = 0; i <= n; i++)
        {
            var val =
            (h - (Abs(dsmlend[^1] / 2 - dsmlend[i]) * h / dsmlend[^1]));
            NodesChord1.Add(Vector3d.LineLock(Node1, Node2, dsmlend[i]) + Up * val);
        }

        Chord chr1 = new([.. NodesChord1]);
        return chr1;
    }
}
