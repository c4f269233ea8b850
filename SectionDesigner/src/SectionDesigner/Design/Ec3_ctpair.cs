/*
 * Holds one c/t pair: an element's outstand c, its thickness t and the type of pair, all set
 * together by the constructor.
 */
namespace SectionDesigner.Design
{
    public struct Ec3_ctpair
    {
        public double Outstand;
        public double Thickness;
        public Ec3pairthicknesstype PairType;
        public Ec3_ctpair(double c, double t, Ec3pairthicknesstype tip)
        {
            this.Outstand = c;
            this.Thickness = t;
            this.PairType = tip;
        }
    }
}
