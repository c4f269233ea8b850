namespace SectionDesigner
{
    public abstract partial class GeometricSection
    {
        /// <summary>
        /// The section's values under the names the single sections write them.
        /// </summary>
        public SectionPropertisValues SectionPropertis => new SectionPropertisValues(this);
    }

    /// <summary>
    /// The values of a section (its Y-named ones about its major axis), written into it.
    /// </summary>
    public class SectionPropertisValues
    {
        private readonly GeometricSection section;

        public SectionPropertisValues(GeometricSection section) => this.section = section;

        public float Area { get => section.Area; set => section.Area = value; }

        public float ShearY { get => section.ShearAreaY; set => section.ShearAreaY = value; }

        public float ShearZ { get => section.ShearAreaZ; set => section.ShearAreaZ = value; }

        public float IYY { get => section.MomentOfInertiaY; set => section.MomentOfInertiaY = value; }

        public float IZZ { get => section.MomentOfInertiaZ; set => section.MomentOfInertiaZ = value; }

        public float IXX { get => section.TorsionConstant; set => section.TorsionConstant = value; }

        /// <summary>
        /// The depth (along y) and the width (along z).
        /// </summary>
        public float Dy { get => (float)section.Height; set => section.Height = value; }

        public float Dz { get => (float)section.Width; set => section.Width = value; }

        public float PlasticModulusY { get => section.PlasticModulusY; set => section.PlasticModulusY = value; }

        public float PlasticModulusZ { get => section.PlasticModulusZ; set => section.PlasticModulusZ = value; }

        public float ElasticModulusY { get => section.ElasticModulusY; set => section.ElasticModulusY = value; }

        public float ElasticModulusZ { get => section.ElasticModulusZ; set => section.ElasticModulusZ = value; }
    }
}
