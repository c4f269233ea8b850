/*
 * Stores the properties of one frame cross-section: area, As2 and As3, I1 to I3, a float weight
 * multiplier, two rigid-zone flags and four offsets (Top, Bottom, Left, Right). Every setter
 * stores its value as given, with no checks and nothing derived. CreateCopy builds a separate
 * instance from the backing fields.
 */
using CoreApi.AutoSaving;
using ZENTEZO.Geometry;
using ZENTEZO.Math;
using ZENTEZO.UI;
using ZENTEZO.UI.DataUI;
using ZENTEZO.UI.PropertyGrid;

namespace ZENTEZO.Structures.FiniteElements
{
    public class FrameSectionFE : AutoSavable
    {
        /// <summary>
        /// These backing fields start at 0. The setters below store any value unchanged, so zero or
        /// negative inputs are kept as given.
        /// </summary>
        private double area;
        private double as2;
        private double as3;
        private double i1;
        private double i2;
        private double i3;

        public string Name;

        public double A
        {
            get => area;
            set
            {
                area = value;
            }
        }
        public double As2
        {
            get => as2;
            set
            {
                as2 = value;
            }
        }

        public double As3
        {
            get => as3;
            set
            {
                as3 = value;
            }
        }

        public double I1
        {
            get => i1;
            set
            {
                i1 = value;
            }
        }

        public double I2
        {
            get => i2;
            set
            {
                i2 = value;
            }
        }

        public double I3
        {
            get => i3;
            set
            {
                i3 = value;
            }
        }
        /// <summary>
        /// Defaults to 1, so a section that never sets it keeps an unscaled weight. It is stored as
        /// float, while every other numeric value in this class is double.
        /// </summary>
        private float weightScaler = 1;
        [DisplayByThisAttribute("Birim Ağırlığı Çarpanı")]
        [LimiterDouble(0, 10000, LimiterAttribute.LimiterTypes.ExceptMinMax, 2)]
        public float WeightScaler
        {
            get => weightScaler;
            set
            {
                weightScaler = value;
            }
        }

        /// <summary>
        /// Both flags start false. This class only stores them and never reads them.
        /// </summary>
        public bool IsUsedRigidZone2 = false;
        public bool IsUsedRigidZone3 = false;

        /// <summary>
        /// These offsets default to 0 and have plain pass-through properties, like the section
        /// values above.
        /// </summary>
        private double top;
        private double bottom;
        private double left;
        private double right;

        public double Top
        {
            get => top;
            set
            {
                top = value;
            }
        }


        public double Bottom
        {
            get => bottom;
            set
            {
                bottom = value;
            }
        }

        public double Left
        {
            get => left;
            set
            {
                left = value;
            }
        }
        public double Right
        {
            get => right;
            set
            {
                right = value;
            }
        }

        /// <summary>
        /// The object initializer writes the private fields directly instead of going through the
        /// properties. Only the members declared in this class are copied. Sharing the Name
        /// reference is harmless because strings are immutable.
        /// </summary>
        public FrameSectionFE CreateCopy() => new FrameSectionFE
        {
            Name = this.Name,
            area = this.area,
            as2 = this.as2,
            as3 = this.as3,
            i1 = this.i1,
            i2 = this.i2,
            i3 = this.i3,
            weightScaler = this.weightScaler,
            IsUsedRigidZone2 = this.IsUsedRigidZone2,
            IsUsedRigidZone3 = this.IsUsedRigidZone3,
            top = this.top,
            bottom = this.bottom,
            left = this.left,
            right = this.right
        };
    }
}
