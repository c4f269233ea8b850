using ZENTEZO.Graphics;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Tools;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Windows;

// Members nothing calls, written against an API no part holds: left out of the build
// (ZENTEZO.Structures.csproj); moved here unchanged from RodBase.2.cs.
namespace ZENTEZO.Structures.StructureGroups.Rods
{
    partial class RodBase
    {
    public RodBase(Frame[] frames)
       : base(frames)
    {

       
        this.rodspantype = RodSpanType.OneSpan;
    }

    internal override void CreateSampleElement()
    {
        CreateRod(RodBase.CreateSampleElements());
    }

    public void CreateRod(Frame[] frames)
    {
        base.CreateStructureGroup(frames);
    }

    /// <summary>
    /// Only clears the CutElements of every frame in uygulagnıFrames; no points are computed here.
    /// </summary>
    protected void CreatePointsFromFrames()
    {
       
        foreach (Frame fr in this.uygulagnıFrames)
        {
            fr.CutElements.Clear();
        }
    }

    public Vector3d CalculateDir()
    {
        this.GetDirections(out Vector3d dir1, out Vector3d dir2);
        return dir1;
    }

    internal void GetDirections(out Vector3d dir1, out Vector3d dir2)
    {
        ZENTEZOScaffoldOtherBuilder.GetStructureGroupDirections(this, out dir1, out dir2);
    }

    /// <summary>
    /// The copy is built only when every main frame has a mapped copy; if any mapping is null,
    /// nothing is registered and null is returned. The new group is always a RodGroup, and
    /// rodspantype is not carried over, so it takes the OneSpan default from the constructor.
    /// </summary>
    public override StructureGroup CreateCopy(CopyData data)
    {
        StructureElement[] newframes = ZENTEZOStructureObjectCopy.GetStructureElements(data, this.mainframes).ToArray();
        if (newframes.Count(x => x == null) == 0)
        {
            RodGroup newgroup = new RodGroup((Frame[])newframes) { roddistance = roddistance, material = material, mainframes = (Frame[])newframes, rodextend = rodextend, sectionselector = sectionselector, ischengenormal = ischengenormal };

            data.CopiedElements.Add(this, newgroup);
            return newgroup;
        }
        return null;
    }

    public override void Move(CopyData data)
    {
        data.Move(this);
    }

    /// <summary>
    /// Unlike CreateCopy, this copies material, mainframes and sectionselector through
    /// ZENTEZOModelObject copy helpers rather than sharing references. CreateInstance must return a
    /// RodBase subtype, or the cast throws.
    /// </summary>
    public override StructureGroup CreateCopyProperties()
    {
        RodBase newconcretegroup =(RodBase)this.CreateInstance();
        newconcretegroup.roddistance = this.roddistance;
        newconcretegroup.material = ZENTEZOModelObject.CreateCopyWhenNotNull(this.material);
        newconcretegroup.mainframes = ZENTEZOModelObject.CreateCopyArray(this.mainframes);
        newconcretegroup.rodextend = this.rodextend;
        newconcretegroup.sectionselector = ZENTEZOModelObject.CreateCopyWhenNotNull(this.sectionselector);
        newconcretegroup.ischengenormal = this.ischengenormal;
        newconcretegroup.IsSignScaffoldOrRod = this.IsSignScaffoldOrRod;

        return newconcretegroup;
    }

    public override MoveInfo MoveInfo => new RodGroupMoveInfo(this);

    }
    partial class RodGroup
    {
    public RodGroup(Frame[] frames)
       : base(frames)
    {
    }

    public Frame[] RodFrames => this.GetRodFrames();

    /// <summary>
    /// For TwoSpan groups, this group is removed from the result when a GusetablJoint among the
    /// drawing elements holds exactly two RodGroups whose first directions point the same way
    /// (positive dot product).
    /// </summary>
    Frame[] GetRodFrames()
    {
        var list = this.DrawingElements.ToList();

        if (this.rodspantype == RodSpanType.TwoSpan)
        {
            var l = this.DrawingElements.Where(x => x is Joint joint && x.BaseType == typeof(GusetablJoint)).ToList();

            foreach (Joint joint in l)
            {
                StructureElement[] array = joint.DrawingElements.Where(x => x is RodGroup).ToArray();
                if(array.Length==2 && array[0] is RodGroup r1 && array[1] is RodGroup r2)
                {
                    // The dot product's return flag is ignored, so result is read even when the
                    // call reports failure.
                    r1.CalculateDir().Dot(r2.CalculateDir(),out double result);
                    if(result>0)
                    {
                        list.Remove(this);
                    }
                }
               
            }
        }


        return list.Cast<Frame>().ToArray();
    }

    /// <summary>
    /// For TwoSpan, frames judged first-vertical are appended again, so they appear twice in the
    /// returned array.
    /// </summary>
    Frame[] GetMainFrames()
    {
        var beams = this.mainframes.ToList();


        if (this.rodspantype == RodSpanType.TwoSpan)
        {
            var l = beams.Where(x => ZENTEZOStructureObjectFinder.IsFirstFrameVertical(x)).ToList();

            foreach (Frame fr in l)
            {
                beams.Add(fr);
            }

        }

        return beams.ToArray();
    }

    }
    partial class RodGroupSimple
    {
    public RodGroupSimple(Frame[] frames)
        : base(frames)
    {
    }

    public Frame[] RodFrames => this.GetRodFrames();

    Frame[] GetRodFrames()
    {


        var beams = this.DrawingElements.ToList();

        if (this.rodspantype == RodSpanType.TwoSpan)
        {
            var l = beams.Where(x => ZENTEZOStructureObjectFinder.IsFirstFrameVertical((Frame)x)).ToList();

            foreach (Frame fr in l)
            {
                beams.Add(fr);
            }

        }

        return beams.Cast<Frame>().ToArray();
    }

    Frame[] GetMainFrames()
    {
        var beams = this.mainframes.ToList();


        if (this.rodspantype == RodSpanType.TwoSpan)
        {
            var l = beams.Where(x => ZENTEZOStructureObjectFinder.IsFirstFrameVertical(x)).ToList();

            foreach (Frame fr in l)
            {
                beams.Add(fr);
            }

        }

        return beams.ToArray();
    }

    public override StructureGroup CreateCopy(CopyData data)
    {
        StructureElement[] newframes = ZENTEZOStructureObjectCopy.GetStructureElements(data, this.mainframes).ToArray();
        if (newframes.Count(x => x == null) == 0)
        {
            RodGroupSimple newgroup = new RodGroupSimple((Frame[])newframes) { roddistance = roddistance, material = material, mainframes = (Frame[])newframes, rodextend = rodextend, sectionselector = sectionselector, ischengenormal = ischengenormal };

            data.CopiedElements.Add(this, newgroup);
            return newgroup;
        }
        return null;
    }

    public override void Move(CopyData data)
    {
        data.Move(this);
    }

    public override StructureGroup CreateCopyProperties()
    {
        RodGroupSimple newconcretegroup = (RodGroupSimple)base.CreateCopyProperties();

        return newconcretegroup;
    }

    }
}
