using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;

namespace ZENTEZO.Structures.Connections.BeamColumnMids
{
    /// <summary>
    /// Column stiffener of an end plate connection, at the beam's top or bottom flange, left or
    /// right of the column web.
    /// </summary>
    public class StiffenerAlin1 : PartStiffener
    {
        public bool IsbeamTop { get; set; }

        public bool IsLeft { get; set; }

        /// <summary>
        /// Laid at its flange of its connection's beam, on its side of the column's web.
        /// </summary>
        protected override void CreateInner()
        {
            if (ParentConnection is ConnectionBeamToColumnMidBase joint && joint.FlangeColumnRight != null && joint.FlangeBeam != null)
                AtBeamFlange(joint.FlangeColumnRight, joint.FlangeBeam, IsbeamTop, IsLeft);
            base.CreateInner();
        }
    }
}
