using System.Linq;
using SectionDesigner;
using ZENTEZO.FiniteElements;
using Drawing.Entities;
using ZENTEZO.Structures.FrameSections.SingleSections;

namespace ZENTEZO.Structures.StructureElements.Foundation
{
    // What TieBeam.cs (the fuller copy of TieBeam) calls.
    public partial class TieBeam
    {
        /// <summary>
        /// The copier's copy: a tie beam of this one's sizes between its moved ends.
        /// </summary>
        public override StructureElement NewDublicate(ZENTEZO.Graphics.MatrixDG transformation)
        {
            var copy = (TieBeam)base.NewDublicate(transformation);
            (copy.B, copy.H) = (B, H);
            return copy;
        }

        /// <summary>
        /// The beam's design kind (a tie beam's rules).
        /// </summary>
        protected ConcreteBeamDesignType designtype;

        public ConcreteBeamDesignType DesignType => designtype;

        /// <summary>
        /// The beam's nodes as its frames are meshed for buckling (its ends and quarter points);
        /// the end nodes' constraints are the beam's end restraints, the quarter points are free.
        /// </summary>
        internal FrameMeshNode[] nodes => new[] { new FrameMeshNode(this, true), new FrameMeshNode(), new FrameMeshNode(), new FrameMeshNode(), new FrameMeshNode(this, false) };

        /// <summary>
        /// The frames the beam is meshed into carry torsion: no end of it is released in torsion
        /// (about its own axis).
        /// </summary>
        void CreateFramesWithTorsion()
        {
            if (Start_Release != null)
                Start_Release.R1 = null;
            if (End_Release != null)
                End_Release.R1 = null;
        }

        /// <summary>
        /// The beam's rebar info is the beam's and is worked out again for it.
        /// </summary>
        void UpdateConcreteRebar()
        {
            if (beamconcreteinfo == null)
                return;
            beamconcreteinfo.Parent = this;
            beamconcreteinfo.Update();
        }

        /// <summary>
        /// The beam's local axes follow its ends (they are read from them), so its drawing is made
        /// again along them.
        /// </summary>
        void UpdateLocalAxises()
        {
            CreateEntity();
        }

        /// <summary>
        /// The beam's body (its section along it, as a member is drawn) is gathered into the line
        /// entity, which the beam is drawn as.
        /// </summary>
        void AddEntity(MetaZentezoLineSectionCompositeEntity line)
        {
            base.CreateEntity();
            line.Clear();
            line.AddRange(DrawingEntity.Entities);
        }
    }

    /// <summary>
    /// A line member drawn as its section swept along it: the entities of its body.
    /// </summary>
    public class MetaZentezoLineSectionCompositeEntity : EntityGroup
    {
    }

    public enum ConcreteBeamDesignType
    {
        None,
        Tiebeam,
    }

    /// <summary>
    /// A member's node on its mesh and its constraints (translations X, Y, Z, then rotations X,
    /// Y, Z): at an end of the member they are that end's restraint.
    /// </summary>
    public class FrameMeshNode
    {
        readonly Frames.Frame frame;
        readonly bool isstart;
        readonly bool[] free = new bool[6];

        public FrameMeshNode()
        {
        }

        public FrameMeshNode(Frames.Frame frame, bool isstart)
        {
            this.frame = frame;
            this.isstart = isstart;
        }

        public FrameMeshNode Constraints => this;

        public bool this[int i]
        {
            get => frame == null ? free[i] : Restraint.ToBoolArray()[i];
            set
            {
                if (frame == null)
                {
                    free[i] = value;
                    return;
                }
                var flags = Restraint.ToBoolArray();
                flags[i] = value;
                if (isstart)
                    frame.Start_Restrain = new NodeRestraint(flags);
                else
                    frame.End_Restrain = new NodeRestraint(flags);
            }
        }

        NodeRestraint Restraint => (isstart ? frame.Start_Restrain : frame.End_Restrain) ?? new NodeRestraint(false, false, false, false, false, false);
    }

    /// <summary>
    /// A solid rectangular section b wide and h deep (tensional: whether it is taken to carry
    /// tension only); made as the rectangle section of those sizes.
    /// </summary>
    public class RectangularSolidSection
    {
        public float b;
        public float h;
        public bool tensional;

        public GeometricSection CreateSection(MaterialSolid material)
        {
            return new RectangleSection(b, h);
        }
    }

    /// <summary>
    /// The solid (concrete) material a section is made of: its finite-element material.
    /// </summary>
    public class MaterialSolid
    {
        public MaterialFE Material { get; set; }

        public static explicit operator MaterialSolid(MaterialFE material) => new MaterialSolid { Material = material };
    }
}
