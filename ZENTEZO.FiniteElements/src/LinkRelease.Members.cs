namespace ZENTEZO.FiniteElements
{
    public partial class LinkRelease
    {
        /// <summary>
        /// A new release with every degree of freedom free.
        /// </summary>
        public static LinkRelease Unconstrained => new LinkRelease(true, true, true, true, true, true);

        LinkRelease(bool d1, bool d2, bool d3, bool r1, bool r2, bool r3)
        {
            D1 = d1;
            D2 = d2;
            D3 = d3;
            R1 = r1;
            R2 = r2;
            R3 = r3;
        }

        /// <summary>
        /// Release of one force component, as the link's stiffness routine reads it: StartF holds the
        /// spring stiffness of a released component as text and is null when it is not released.
        /// </summary>
        public class ReleaseValue
        {
            public string StartF { get; }

            internal ReleaseValue(bool released, float? stiffness)
            {
                StartF = released ? (stiffness ?? 0f).ToString() : null;
            }
        }

        /// <summary>
        /// Axial force (D1) at the I and J ends.
        /// </summary>
        public ReleaseValue PI => new ReleaseValue(D1, D1Stiff);
        public ReleaseValue PJ => new ReleaseValue(D1, D1Stiff);

        /// <summary>
        /// Shear along local axis 2 (D2) at the I and J ends.
        /// </summary>
        public ReleaseValue VI => new ReleaseValue(D2, D2Stiff);
        public ReleaseValue VJ => new ReleaseValue(D2, D2Stiff);

        /// <summary>
        /// Shear along local axis 3 (D3) at the I and J ends.
        /// </summary>
        public ReleaseValue LI => new ReleaseValue(D3, D3Stiff);
        public ReleaseValue LJ => new ReleaseValue(D3, D3Stiff);

        /// <summary>
        /// Torsion (R1) at the I and J ends.
        /// </summary>
        public ReleaseValue MI => new ReleaseValue(R1, R1Stiff);
        public ReleaseValue MJ => new ReleaseValue(R1, R1Stiff);

        /// <summary>
        /// Bending about local axis 3 (R3), with the shear along axis 2.
        /// </summary>
        public ReleaseValue VR => new ReleaseValue(R3, R3Stiff);

        /// <summary>
        /// Bending about local axis 2 (R2), with the shear along axis 3.
        /// </summary>
        public ReleaseValue LR => new ReleaseValue(R2, R2Stiff);

        /// <summary>
        /// Gives every released direction its stiffness, zero where none was set.
        /// </summary>
        public void Set()
        {
            SetValues(toflootarray());
        }
    }
}
