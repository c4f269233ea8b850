using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements
{
    public partial class LinkFE
    {
        /// <summary>
        /// Rotation of the link's local axes 2 and 3 about axis 1, in radians.
        /// </summary>
        public double Angle { get; set; }

        /// <summary>
        /// Whether the link frees any of its degrees of freedom.
        /// </summary>
        public bool IsLinkRelease
        {
            get { return Release != null && Release.IsContainRelease(); }
        }

        /// <summary>
        /// Stiffness matrix of the link in its local axes.
        /// </summary>
        public Matrix LocalMatrix
        {
            get { return GetStiffnesMatrixLocal(null); }
        }

        /// <summary>
        /// Copies this link's nodes, release and settings onto the given link.
        /// </summary>
        internal void PropertiesCopy(LinkFE target)
        {
            target.Angle = this.Angle;
            target.Node1 = this.Node1;
            target.Node2 = this.Node2;
            target.Release = this.Release;
            target.penaltvalue = this.penaltvalue;
            target.Isused = this.Isused;
            target.LinkFeaNo = this.LinkFeaNo;
        }
    }
}
