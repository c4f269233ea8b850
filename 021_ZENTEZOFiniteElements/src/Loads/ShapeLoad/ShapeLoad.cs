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
    }
}
