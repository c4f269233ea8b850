/*
 * Defines the rebar layouts for beams, columns, piles and tie beams, each a set of bar and stirrup
 * fields that callers fill in. Only the beam's Update turns its data into rebars, laying its
 * stirrup along the frame's length into the inherited rebar list. The column, pile and tie beam
 * Updates leave that list untouched.
 */
using ZENTEZO.Structures.ConcreteRebar.RebarInfos;

namespace ZENTEZO.Structures.ConcreteRebar.ConcreteInfos
{
    public partial class BeamConcreteInfo : FrameConcreteInfo
    {
        /// <summary>
        /// These bar fields are not read by Update, which builds rebars from etriye alone.
        /// </summary>
        public BeamRebarEk SolÜstDonatı;
        public BeamRebarEk SolAltDonatı;
        public BeamRebarEk SağÜstDonatı;
        public BeamRebarEk SağAltDonatı;
        public BeamRebarPilye Pilye1;
        public BeamRebarPilye Pilye2;
        public FrameReBarRectangle MontajDonatısı;
        public FrameReBarRectangle DüzDonatı;
        public FrameReBarRectangle GövdeDonatı;
        public StirrupBase etriye;

        public BeamConcreteInfo(IRebarParent parent) : base(parent)
        {
        }

        public override RebarLocationInfoInfo[] GetSectionLongituanlRebarInfo(ZENTEZO.Graphics.Vector3d pos, ZENTEZO.Graphics.Vector3d v1, ZENTEZO.Graphics.Vector3d v2, ZENTEZO.Graphics.Vector3d normal)
        {
            return null;
        }

        /// <summary>
        /// The stirrups: etriye laid along the beam at its spacing.
        /// </summary>
        public override void Update()
        {
            // Parent must be a Frame, or the cast throws. With no etriye the existing rebar list
            // is kept; when etriye is set, the list is replaced rather than appended to.
            if (etriye != null)
                rebarslist = new System.Collections.Generic.List<RebarBase>(etriye.LayAlong(((StructureElements.Frames.Frame)Parent).Length));
        }
    }



    public partial class ColumnConcreteInfo : FrameConcreteInfo
    {
        public FrameBarBase BaşlıkDonatısı;
        public FrameBarBase GövdeDonatısı;
        public StirrupBase etriye;

        public ColumnConcreteInfo(IRebarParent parent) : base(parent)
        {
        }

        /// <summary>
        /// Leaves rebarslist as it is, so Rebars shows only bars assigned elsewhere.
        /// </summary>
        public override void Update()
        {
        }

        protected void AssingAutoFlatBar()
        {

        }

    }

    public partial class PileConcreteInfo : FrameConcreteInfo
    {
        public FrameBarBase BaşlıkDonatısı;
        public FrameBarBase GövdeDonatısı;
        public StirrupBase etriye;

        public PileConcreteInfo(IRebarParent parent) : base(parent)
        {
        }

        public override void Update()
        {

        }
        protected void AssingAutoFlatBar()
        {

        }
    }

    public partial class TieBeamConcreteInfo : FrameConcreteInfo
    {
        public FrameReBarRectangle MontajDonatısı;
        public FrameReBarRectangle DüzDonatı;
        public FrameReBarRectangle GövdeDonatı;
        public StirrupBase etriye;

        public TieBeamConcreteInfo(IRebarParent parent) : base(parent)
        {
        }

        /// <summary>
        /// As for columns and piles, nothing is rebuilt here, so the bar and stirrup fields above
        /// do not reach Rebars through Update.
        /// </summary>
        public override void Update()
        {

        }
    }
}
