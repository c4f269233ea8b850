/*
 * Produces the endpoint pairs for frames spanning two chords, with the option of hiding the first
 * and last frame. Both chords are split with the shared start and end offsets. For each of the N
 * positions, the first-chord point is followed by the second-chord point, so each visible frame
 * takes two consecutive entries.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Curves;
using ZENTEZO.Structures.FeStructures;
using ZENTEZO.Structures.StructureElements.Frames;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

using static System.Math;

namespace ZENTEZO.Structures.FrameArray;

public class ArrayX(Chord firschord, Chord seconschord, SplitInfo splitInfo) : ArrayFrame(firschord, seconschord, splitInfo)
{
    bool zentezoVisibleFirst = true;
    public bool VisibleFirst { get => zentezoVisibleFirst; set => zentezoVisibleFirst = value; }
    bool zentezoVisibleLast = true;
    public bool VisibleLast { get => zentezoVisibleLast; set => zentezoVisibleLast = value; }

    protected override Vector3d[] GetSegmentPointsInner()
    {
        //visible olan ilk ve sonuncuyu ayarlıyorum. 

        List<Vector3d> points = [];
        Vector3d[] locationChord1, LocationsChord2;
        SplitChords(StartOfsetAll, EndOfsetAll, out locationChord1, out LocationsChord2);
        List<int> notvisibleelementindex = [];
        for (int i = 0; i < N; i++)
        {
            // Hidden frames add no points, so later pairs shift down; for example, N = 4 with
            // VisibleFirst false yields 6 points for positions 1 to 3.
            if (!VisibleFirst && i == 0)
            {
                notvisibleelementindex.Add(i);
                continue;
            }
            else if (!VisibleLast && i == N - 1)
            {
                notvisibleelementindex.Add(i);
                continue;
            }
            points.Add(locationChord1[i]);
            points.Add(LocationsChord2[i]);
        }
        this.notvisibleelementindex = notvisibleelementindex.ToArray();

        return [.. points];
    }
}
