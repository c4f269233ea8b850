using ZENTEZO.FiniteElements.Springs;
using ZENTEZO.Graphics;

namespace ZENTEZO.FiniteElements
{
    public partial class FrameFE
    {
        /// <summary>
        /// A frame whose local axes are not set yet (FrameAxis.NotDefined).
        /// </summary>
        public FrameFE(IPhysicalElement fiizkseleleman, NodeFE node1, NodeFE node2, FrameSectionFE sec, MaterialFE malzeme)
            : this(fiizkseleleman, node1, node2, sec, malzeme, FrameAxis.NotDefined)
        {
        }

        /// <summary>
        /// Text the frame is marked with (for example "Edge" for frames a shell mesh adds along its
        /// edges).
        /// </summary>
        public string TagText { get; set; }

        /// <summary>
        /// Rotation spring of the frame about the spring axis of its modifiers (none when the
        /// modifiers ask for no spring).
        /// </summary>
        public Spring GetLocalModifierSpring()
        {
            var spring = new FrameSpring { springframe = this };
            if (Modifiers != null && Modifiers.LocalSpring)
            {
                var axis = Modifiers.SpringAxis.Normalize();
                spring.Direction.Rx = System.Math.Abs(axis.x);
                spring.Direction.Ry = System.Math.Abs(axis.y);
                spring.Direction.Rz = System.Math.Abs(axis.z);
            }
            return spring;
        }
    }

    public partial class MemberEndModifiers
    {
        /// <summary>
        /// Modifiers with the two buckling releases and, when localspring is set, a rotation
        /// spring about springaxis.
        /// </summary>
        public MemberEndModifiers(bool releasesbucklingy, bool releasesbucklingz, bool localspring, Vector3d springaxis)
        {
            ReleasesBucklingY = releasesbucklingy;
            ReleasesBucklingZ = releasesbucklingz;
            LocalSpring = localspring;
            SpringAxis = springaxis;
        }

        /// <summary>
        /// True when the frame carries a rotation spring about SpringAxis.
        /// </summary>
        public bool LocalSpring { get; set; }

        public Vector3d SpringAxis { get; set; }
    }
}
