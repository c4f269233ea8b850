/*
 * Describes a row of members spanned between two chords. It holds the chords, the SplitInfo that
 * divides them and a set of start, end and split offsets, and hands all of them to
 * SplitInfo.SplitTwoChord to get matching point arrays along each chord. Subclasses supply segment
 * points through GetSegmentPointsInner, which GetSegmentPoints exposes. The primary-constructor
 * arguments only seed fields, so later changes go through the properties.
 */
using CoreApi.AutoSaving;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Curves;
using ZENTEZO.Structures.FeStructures;
using ZENTEZO.Structures.StructureElements.Frames;

using System;
using System.Collections.Concurrent;

using static System.Math;

namespace ZENTEZO.Structures.FrameArray;

public abstract partial class ArrayFrame(Chord firschord, Chord seconschord, SplitInfo SplitInfo) : AutoSavable, IFrameSpline
{
    public string GroupKey;
    public bool isvisible = true;
    /// <summary>
    /// Starts as the constructor's SplitInfo. The SplitInfo property reads and replaces this field,
    /// and N and SplitChords read it at call time.
    /// </summary>
    SplitInfo sInfo = SplitInfo;
    public SplitInfo SplitInfo { get => sInfo; set => sInfo = value; }
    /// <summary>
    /// Every offset starts at zero until it is assigned.
    /// </summary>
    float zentezoStartOfsetAll = 0f;
    public float StartOfsetAll { get => zentezoStartOfsetAll; set => zentezoStartOfsetAll = value; }
    float zentezoEndOfsetAll = 0f;
    public float EndOfsetAll { get => zentezoEndOfsetAll; set => zentezoEndOfsetAll = value; }
    float zentezoStartOfset_ForChord1 = 0f;
    public float StartOfset_ForChord1 { get => zentezoStartOfset_ForChord1; set => zentezoStartOfset_ForChord1 = value; }
    float zentezoEndOfset_ForChord1 = 0f;
    public float EndOfset_ForChord1 { get => zentezoEndOfset_ForChord1; set => zentezoEndOfset_ForChord1 = value; }
    float zentezoStartOfset_ForChord2 = 0f;
    public float StartOfset_ForChord2 { get => zentezoStartOfset_ForChord2; set => zentezoStartOfset_ForChord2 = value; }
    float zentezoEndOfset_ForChord2 = 0f;
    public float EndOfset_ForChord2 { get => zentezoEndOfset_ForChord2; set => zentezoEndOfset_ForChord2 = value; }
    float splitpointofset;
    public float SplitPointOfset { get => splitpointofset; set => splitpointofset = value; }
    bool issplitofsetenable;
    public bool IsSplitOfset { get => issplitofsetenable; set => issplitofsetenable = value; }
    bool issplitofsetsideenable;
    public bool IsSplitOfsetSide { get => issplitofsetsideenable; set => issplitofsetsideenable = value; }
    public Chord Chord1 = firschord;
    public Chord Chord2 = seconschord;
    public int[] notvisibleelementindex;
    //Bu result çizim ve analizden sonra isvisible true false yapıldığında analize girmemek için yapılır.
    /// <summary>
    /// The count of members: one more than the number of divisions (SplitInfo.N = 3 gives 4).
    /// </summary>
    public int N => sInfo.N + 1;
    public Vector3d[] GetSegmentPoints()
    {
        return GetSegmentPointsInner();
    }
    ArrayFrameMeshDirectionOption aristDirectionOption = ArrayFrameMeshDirectionOption.none;
    public ArrayFrameMeshDirectionOption DirectionOption { get => aristDirectionOption; set => aristDirectionOption = value; }
    /// <summary>
    /// Reads the per-chord offsets, the split-offset settings and the mesh direction start and end
    /// from current state, so set those before calling. The same startofset and endofset are passed
    /// for both chords, after the per-chord offsets in the order start1, start2, end1, end2.
    /// </summary>
    public void SplitChords(double startofset, double endofset, out Vector3d[] locationChord1, out Vector3d[] LocationsChord2)
    {
        sInfo.SplitTwoChord(Chord1.Points, Chord2.Points, Chord1.Arc, Chord2.Arc,
            StartOfset_ForChord1, StartOfset_ForChord2, EndOfset_ForChord1, EndOfset_ForChord2, startofset, endofset, startofset, endofset,
            out locationChord1, out LocationsChord2, IsSplitOfset, SplitPointOfset, IsSplitOfsetSide, sInfo.MeshDirection.Start, sInfo.MeshDirection.End);
    }

    internal void BezierSplit(out Vector3d[] locationChord1, out Vector3d[] LocationsChord2,
        Curve chordcurv1, Curve chordcurv2,
        double chord1startset, double chord2startset, double chord1endset, double chord2endset,
        bool issplitofseon = false, Vector3d? firstchordmeshdir = null, Vector3d? lstchordmeshdir = null)
    {
        locationChord1 = [];
        LocationsChord2 = [];
    }

    protected abstract Vector3d[] GetSegmentPointsInner();
}
