using ZENTEZO.Structures.ConcreteRebar.RebarInfos;

// Members of the frame concrete infos that nothing calls, written against an API no part holds:
// left out of the build (ZENTEZO.Structures.csproj); moved here unchanged from FrameConcreteInfo.cs.
namespace ZENTEZO.Structures.ConcreteRebar.ConcreteInfos
{
    public partial class BeamConcreteInfo
    {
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
    }

    public partial class ColumnConcreteInfo
    {
        public FrameBarBase BaşlıkDonatısı;
        public FrameBarBase GövdeDonatısı;
        public StirrupBase etriye;
    }

    public partial class PileConcreteInfo
    {
        public FrameBarBase BaşlıkDonatısı;
        public FrameBarBase GövdeDonatısı;
        public StirrupBase etriye;
    }

    public partial class TieBeamConcreteInfo
    {
        public FrameReBarRectangle MontajDonatısı;
        public FrameReBarRectangle DüzDonatı;
        public FrameReBarRectangle GövdeDonatı;
        public StirrupBase etriye;
    }

}
