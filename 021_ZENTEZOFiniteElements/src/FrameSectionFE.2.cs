namespace ZENTEZO.FiniteElements
{
    using CoreApi.AutoSaving;
    using FEMzer;

    /// <summary>
    /// Class shares section properties for both Steel and Timber design
    /// </summary>
    public class FrameSectionFE : AutoSavable
    {
        /// <summary>
        /// A is a public property with its own accessors, so setting it here is separate from
        /// assigning the private area field.
        /// </summary>
        public double A
        {
            get => 0;
            set
            {
            }
        }

        /// <summary>
        /// This is the private area field. The A property is declared separately, so edits to this
        /// field and edits to A must be kept in step by hand.
        /// </summary>
        private double area;

        /// <summary>
        /// Private shear area field paired by name with the public As2 property.
        /// </summary>
        private double shearArea2;

        /// <summary>
        /// Private shear area field paired by name with the public As3 property.
        /// </summary>
        private double shearArea3;

        public double As2
        {
            get => 0;
            set
            {
            }
        }

        public double As3
        {
            get => 0;
            set
            {
            }
        }

        public double I1
        {
            get => 0;
            set
            {
            }
        }

        public double I2
        {
            get => 0;
            set
            {
            }
        }

        /// <summary>
        /// Inertia fields are declared apart from the I1, I2 and I3 properties. Keep each index
        /// matched to its property when editing.
        /// </summary>
        private double inertia1;

        public double I3
        {
            get => 0;
            set
            {
            }
        }

        private double inertia2;

        public float WeightScaler
        {
            get => 0;
            set
            {
            }
        }

        private double inertia3;


        /// <summary>
        /// Name is a public field, not a property, so assigning it runs no setter logic.
        /// </summary>
        public string Name;

        /// <summary>
        /// This is a float, like WeightScaler, while the section properties above are double.
        /// </summary>
        private float weightScaler;

        public float Top
        {
            get => 0;
            set
            {
            }
        }

        public float Bottom
        {
            get => 0;
            set
            {
            }
        }

        public float Left
        {
            get => 0;
            set
            {
            }
        }

        public float Right
        {
            get => 0;
            set
            {
            }
        }

        /// <summary>
        /// Internal flags can be set by any code in this assembly without going through a property.
        /// </summary>
        internal bool IsUsedRigidZone2;

        internal bool IsUsedRigidZone3;

        private float top;

        private float bottom;

        private float left;

        private float right;

        /// <summary>
        /// Returns New Copy of Class
        /// </summary>
        /// <returns></returns>
        public FrameSectionFE CreateCopy() { return null; }
    }
}
