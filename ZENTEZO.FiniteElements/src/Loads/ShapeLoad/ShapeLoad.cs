using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.Graphics;

namespace ZENTEZO.FiniteElements.Loads.ShapeLoad
{
    /// <summary>
    /// Base for loads laid along a shape; it has no internal parameterless constructor, so a load
    /// case is always passed.
    /// </summary>
    public abstract class ShapeLoad : LoadTek
    {
        

        public ShapeLoad(LoadCaseStatic pattern, LoadAddType addtype)
            : base(pattern, addtype)
        {

        }
    }
    ///
    ///  Shape load class definitions
    ///             
    ///             
    public class YayılıGroupLoad : ShapeLoad
    {
        /// <summary>
        /// Points and Loads are left null until they are set after construction.
        /// </summary>
        public YayılıGroupLoad(LoadCaseStatic pattern, LoadAddType addtype)
            : base(pattern, addtype)
        {

        }

        /// <summary>
        /// Positions along the shape; each is expected to pair with the entry at the same index in
        /// Loads.
        /// </summary>
        public Vector3d[] Points { get; set; }

        /// <summary>
        /// Load values as float, one per point; the two arrays are not checked against each other
        /// here.
        /// </summary>
        public float[] Loads { get; set; }


        public YayılıLoadDirection Direction { get; set; }

        /// <summary>
        /// Factor the load values are multiplied by (a surface sets its thickness here).
        /// </summary>
        public double Multiplier { get; set; } = 1;

        /// <summary>
        /// Value of the load along a line (same at both ends).
        /// </summary>
        public float Load { get; set; }

        /// <summary>
        /// The object (frame group, frame) the load was given on.
        /// </summary>
        public object ParentObject { get; set; }

        /// <summary>
        /// True when the load is a self weight.
        /// </summary>
        public bool SelfWeight { get; set; }

        /// <summary>
        /// When true, a later load equal to this one replaces it instead of adding to it.
        /// </summary>
        public bool DeleteNextLoadsIfLoadsAreSame { get; set; }

        /// <summary>
        /// Offset of the load line from the member axis.
        /// </summary>
        public double LoadAlignment { get; set; }

        /// <summary>
        /// When true, only nodes connected to frames take the load.
        /// </summary>
        public bool OnlyFrameConnectetNode { get; set; }
    }
}
