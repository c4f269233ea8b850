/*
 * Groups of rods laid across a set of main frames. RodBase holds the shared settings: rod
 * distance, extension, material, section selector and normal flag. It also works out the geometry
 * from the first and last main frames. CreateRod stores the frames and calls
 * UpdateStructureGroups, whose inner step runs the subclass's create_gergiler to lay the rods as
 * drawing elements. RodGroup (two or more frames, optional top rods) and RodGroupSimple (exactly
 * two frames) implement that step. CreateCopy rebuilds a group on the copied main frames.
 * CreateCopyProperties instead creates an empty instance of the same type and clones the settings
 * into it.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections;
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

namespace ZENTEZO.Structures.StructureGroups.Rods;
[Serializable]
public abstract partial class RodBase : StructureGroup
{
    /// <summary>
    /// Combined with rodextend in calculatepointsandnormalfromtwoframe to place the rod ends along
    /// the line between the frame midpoints.
    /// </summary>
    protected float roddistance;
    /// <summary>
    /// The LineType tag that RodGroupSimple stamps on every rod frame it creates.
    /// </summary>
    protected static string RodBeamsKey = "RodFrames";
    protected RodSpanType rodspantype;
    protected FrameSteelMaterial material = DefaultMaterials.defaultsteelmaterial;
    /// <summary>
    /// The frames the rods span, in order across the bay; the first and last give the rod
    /// direction.
    /// </summary>
    protected Frame[] mainframes;
    protected float rodextend;
    // A new rod group's rods are 16 mm round bars.
    protected SectionSelector sectionselector = new SectionSelector(new FrameSections.SingleSections.CircleSection(8));
    /// <summary>
    /// Copied by both copy methods; RodGroup.create_gergiler resets it to false on every rebuild.
    /// </summary>
    internal bool ischengenormal = false;
    public override string MenuGroupType => null;


    public RodBase()
    {

    }

    public RodBase(Frame[] frames)
       : base()
    {

        this.mainframes = frames;
        // Groups created from frames start as one-span; the parameterless constructor sets no span
        // type.
        this.rodspantype = RodSpanType.OneSpan;
    }

    internal override void CreateSampleElement()
    {
        CreateRod(RodBase.CreateSampleElements());
    }

    /// <summary>
    /// Two 6000 long IPE 160 purlins 1500 apart, 3000 above the ground: the frames a sample rod
    /// group spans.
    /// </summary>
    static Frame[] CreateSampleElements()
    {
        return new Frame[]
        {
            new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), SectionSelector.IPE_160.Section, null),
            new SteelBeam(new Vector3d(0, 1500, 3000), new Vector3d(6000, 1500, 3000), SectionSelector.IPE_160.Section, null),
        };
    }

    /// <summary>
    /// Lays the group's rods between the two frames.
    /// </summary>
    public void CreateRod(Frame[] frames)
    {
        this.mainframes = frames;
        UpdateStructureGroups();
    }

    public Vector3d CalculateDir()
    {
        this.GetDirections(out Vector3d dir1, out Vector3d dir2);
        return dir1;
    }

    /// <summary>
    /// The direction from the first main frame to the second (across which the rods run) and
    /// the direction of the main frames.
    /// </summary>
    internal void GetDirections(out Vector3d dir1, out Vector3d dir2)
    {
        var fr1 = this.mainframes[0];
        var fr2 = this.mainframes[this.mainframes.Length - 1];
        // The rod direction, from the midpoint of the first frame to the midpoint of the last.
        // With the sample beams the midpoints are (3000,0,3000) and (3000,1500,3000), which gives
        // (0,1,0).
        dir1 = ((fr2.StartPoint + fr2.EndPoint) / 2 - (fr1.StartPoint + fr1.EndPoint) / 2).Normalize();
        dir2 = fr1.Direction;
    }

    /// <summary>
    /// The copy is built only when every main frame has a copy in this pass; if any is
    /// missing, nothing is registered and null is returned. rodspantype is not carried over, so
    /// it takes the OneSpan default from the constructor.
    /// </summary>
    protected StructureGroup CreateCopy(CopyData data, Func<Frame[], RodBase> create)
    {
        StructureElement[] newframes = this.mainframes.Select(x => x.CopiedElement).ToArray();
        // Proceeds only if no main frame is left without a copy.
        if (newframes.Count(x => x == null) == 0)
        {
            RodBase newgroup = create(newframes.Cast<Frame>().ToArray());
            // material and sectionselector are shared by reference with the original here, not
            // cloned.
            newgroup.roddistance = roddistance; newgroup.material = material; newgroup.rodextend = rodextend; newgroup.sectionselector = sectionselector; newgroup.ischengenormal = ischengenormal;

            data.SetNewGroup(newgroup);
            return newgroup;
        }
        return null;
    }

    /// <summary>
    /// Unlike CreateCopy, this copies material, mainframes and sectionselector rather than
    /// sharing references.
    /// </summary>
    public override StructureGroup CreateCopyProperties()
    {
        // The concrete type needs a parameterless constructor, which both subclasses here provide.
        RodBase newconcretegroup = (RodBase)Activator.CreateInstance(GetType());
        newconcretegroup.roddistance = this.roddistance;
        newconcretegroup.material = (FrameSteelMaterial)this.material?.Clone();
        // Array.Clone is shallow: the new array holds the same Frame objects as the original.
        newconcretegroup.mainframes = (Frame[])this.mainframes?.Clone();
        newconcretegroup.rodextend = this.rodextend;
        newconcretegroup.sectionselector = (SectionSelector)this.sectionselector?.Clone();
        newconcretegroup.ischengenormal = this.ischengenormal;

        return newconcretegroup;
    }

    /// <summary>
    /// The move tool of the group moves the frames the rods span.
    /// </summary>
    public override MoveInfo MoveInfo => new MoveInfo(this, this.mainframes);


    protected override void UpdateStructureGroupsInner()
    {
        this.create_gergiler();

    }


    protected internal override void SetDependedElements()
    {
        // Only the first drawing element recognised as a sign scaffold becomes the dependency;
        // with none, DependedElements stays null.
        var signscaffold = this.DrawingElements.Where(a => ZENTEZOStructureObjectFinder.IsSignScaffold(a)).FirstOrDefault();
        this.DependedElements = null;
        if (signscaffold != null)
        {
            this.DependedElements = new StructureElement[] { signscaffold };
        }
    }
    /// <summary>
    /// Uses each frame's EndPoint and OtherPoint. mid1 lies between the two EndPoints, mid2 between
    /// the two OtherPoints, and rotatevec points from mid1 to mid2. Both directions point from the
    /// second frame toward the first. For example, roddistance 100, rodextend 20 and a profile
    /// height of 160 give a = 120 and b = 80. The start point is then mid1 − 280·rotatevec and the
    /// end point is mid1 + 80·rotatevec.
    /// </summary>
    protected void calculatepointsandnormalfromtwoframe(Frame fr1, Frame fr2, out Vector3d p1start, out Vector3d p2start, out Vector3d p1end, out Vector3d p2end, out Vector3d bottomdir, out Vector3d topdir)
    {
       
        var p11 = fr1.EndPoint;
        var p12 = fr1.OtherPoint;
        var p21 = fr2.EndPoint;
        var p22 = fr2.OtherPoint;
        var mid1 = (p11 + p21) / 2;
        var mid2 = (p12 + p22) / 2;
        topdir = (p12 - p22).Normalize();
        bottomdir = (p11 - p21).Normalize();

        var rotatevec = (mid2 - mid1).Normalize();

        if (_Debug.IsDebug)
        {
            _Debug.Line(mid1, mid2, "rodsides");
            _Debug.Line(p12, p22, "rodtopdirection");
            _Debug.Line(p11, p21, "rodbottomdirection");
        }

        var a = this.roddistance + this.rodextend;
        var b = this.roddistance - this.rodextend;
        // Starts are pulled back by a plus the frame's profile height; ends are pushed forward
        // only by b.
        p1start = mid1 - (rotatevec * (a + fr1.Profile.Height));
        p2start = mid2 - (rotatevec * (a + fr2.Profile.Height));
        p1end = mid1 + (rotatevec * b);
        p2end = mid2 + (rotatevec * b);

    }


    public float RodDistance
    {
        get => roddistance;
        set => roddistance = value;
    }

    public RodSpanType RodSpanType
    {
        get => rodspantype;
        set => rodspantype = value;
    }

    public FrameSteelMaterial Material
    {
        get => material;
        set => material = value;
    }

    public Frame[] MainFrames
    {
        get => mainframes;
        set => mainframes = value;
    }

    public float RodExtend
    {
        get => rodextend;
        set => rodextend = value;
    }

    public SectionSelector SectionSelector
    {
        get => sectionselector;
        set => sectionselector = value;
    }
    public bool IsChangeNormal
    {
        get => ischengenormal;
        set => ischengenormal = value;
    }
    protected abstract void create_gergiler();



}
[Serializable]
public partial class RodGroup : RodBase
{
    /// <summary>
    /// Settings for the optional top rods; the code shown only reads and writes them through the
    /// properties below.
    /// </summary>
    float topedgeofset;
    float toprodextend;
    float toprodradius;
    /// <summary>
    /// Defaults to true, but create_gergiler turns it off for a horizontal top direction and
    /// nothing shown turns it back on.
    /// </summary>
    internal bool iscreatetoprod = true;

    public RodGroup()
    {

    }

    public RodGroup(Frame[] frames)
       : base(frames)
    {
    }

    public override StructureGroup CreateCopy(CopyData data) => CreateCopy(data, frames => new RodGroup(frames));

    public Frame[] RodFrames => this.GetRodFrames();

    /// <summary>
    /// For TwoSpan groups, the rods are left to the other group where a joint of this group
    /// holds exactly two rod groups whose first directions point the same way (positive dot
    /// product).
    /// </summary>
    Frame[] GetRodFrames()
    {
        var list = this.DrawingElements.OfType<Frame>().ToList();

        if (this.rodspantype == RodSpanType.TwoSpan)
        {
            foreach (DetailBase joint in this.GetConnections())
            {
                // The distinct RodGroup parents of the elements meeting at this joint.
                RodGroup[] array = joint.ConnectionStructureElements.Select(x => x.ParentGroup).OfType<RodGroup>().Distinct().ToArray();
                if(array.Length==2 && array[0] is RodGroup r1 && array[1] is RodGroup r2)
                {
                    // The result is the cosine-like product of the two groups' rod directions; a
                    // positive value means they run the same way.
                    r1.CalculateDir().Dot(r2.CalculateDir(),out double result);
                    if(result>0 && this == r2)
                    {
                        // Only the second group of such a pair gives up its rods, so each shared
                        // rod is kept once.
                        list.Clear();
                    }
                }
               
            }
        }


        return list.ToArray();
    }

    Frame[] GetMainFrames()
    {
        // In TwoSpan mode, main frames that pass IsFirstFrameVertical are appended again, so they
        // appear twice in the result.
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


    public float TopEdgeOfset
    {
        get => topedgeofset;
        set => topedgeofset = value;
    }

    public float TopRodExtend
    {
        get => toprodextend;
        set => toprodextend = value;
    }
    public float ToprodRadius
    {
        get => this.toprodradius;
        set => this.toprodradius = value;
    }



    public bool IscreateTopRod
    {
        get => iscreatetoprod;
        set => iscreatetoprod = value;
    }


    Frame[] CreateTopRods(Frame fr1, Frame fr2, Vector3d start, Vector3d end, Vector3d startofset, Vector3d endofset)
    {
        // The frame and point arguments are not used; the top rods are built over all the main
        // frames.
        return CreateTopRodsOver(this.mainframes);
    }

    /// <summary>
    /// Lays the rods across its frames (two or more, in order across the bay); fewer leave the
    /// drawing elements unchanged. The frames are reversed in place when the second has the lower
    /// EndPoint Y, which fixes the rod direction between runs.
    /// </summary>
    protected override void create_gergiler()
    {
        this.ischengenormal = false;

        if (this.mainframes != null && this.mainframes.Length >= 2)
        {
            // Makes the first frame the one with the lower EndPoint Y.
            if(this.mainframes[0].EndPoint.Y > mainframes[1].EndPoint.Y)
            {
                Array.Reverse(mainframes);
            }

            var fr1 = this.mainframes[0];
            var fr2 = this.mainframes[1];
            // Only topdir is used afterwards; the points and bottom direction are passed on to
            // CreateTopRods, which ignores them.
            this.calculatepointsandnormalfromtwoframe(fr1, fr2, out Vector3d p1start, out Vector3d p2start, out Vector3d p1end, out Vector3d p2end, out Vector3d bottomdir, out Vector3d topdir);
            var frbeams = CreateRodsBetween(this.mainframes);
            // A cosine near 0 with the Z axis means topdir is horizontal; for example, topdir
            // (0,1,0) gives cos 0, so top rods are switched off.
            if(topdir.Dot(new Vector3d(0, 0, 1), out double cos))
            {
                if(Math.Abs(cos)<0.00001)
                {
                    this.iscreatetoprod = false;
                }
            }
            if (this.iscreatetoprod)
            {
                var frtop = CreateTopRods(fr1, fr2, p1end, p2end, topdir, bottomdir);
                // Top rods come first in the drawing element list, followed by the rods between
                // frames.
                this.SetDrawingElements(frtop.Concat(frbeams));
            }
            else
            {
                this.SetDrawingElements(frbeams);
            }
        }
    }
}
[Serializable]
public partial class RodGroupSimple : RodBase
{


    public RodGroupSimple()
    {

    }

    public RodGroupSimple(Frame[] frames)
        : base(frames)
    {
    }

    public Frame[] RodFrames => this.GetRodFrames();

    Frame[] GetRodFrames()
    {


        // Every drawing element is later cast to Frame, so a non-frame element would make the cast
        // throw.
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

    public override StructureGroup CreateCopy(CopyData data) => CreateCopy(data, frames => new RodGroupSimple(frames));





    protected override void create_gergiler()
    {
        // Requires exactly two frames; any other count leaves the current drawing elements in
        // place.
        if (this.mainframes != null && this.mainframes.Length == 2)
        {
            if (this.mainframes[0].EndPoint.Y > mainframes[1].EndPoint.Y)
            {
                Array.Reverse(mainframes);
            }
            
            var fr1 = this.mainframes[0];
            var fr2 = this.mainframes[1];

            // Rods are laid between the two EndPoints and the two OtherPoints, with the index
            // argument 1.
            StructureElement[] frs = this.createrodsinner(fr1.EndPoint, fr2.EndPoint, 1, fr1.OtherPoint, fr2.OtherPoint);
            // If any rod fails to be created, nothing is replaced.
            if (frs.Count(x=>x== null)==0)
            {
                if (this.rodspantype == RodSpanType.TwoSpan)
                {
                    var l = frs.Where(x => ZENTEZOStructureObjectFinder.IsFirstFrameVertical((Frame)x)).ToList();
                    // Steps by two, so only the 1st, 3rd, 5th and so on of the vertical-first rods
                    // are checked. Of those, a rod whose StartPoint Y is below its EndPoint Y has
                    // its normal flipped and the change saved.
                    for (int i = 0; i < l.Count; i += 2)
                    {
                        var fr = (Frame)l[i];
                        if (fr.StartPoint.Y < fr.EndPoint.Y)
                        {
                            fr.ChangeNormal();
                            fr.SaveBaseElementsProperties();
                        }
                    }
                }
                this.SetDrawingElements(frs);

            }
        }
    }

}
