/*
 * Two concrete rail kinds for crane groups. GeneralRails overrides the five section values
 * CraneRails requires: Area, Ix, IY, Wx and TensileStress. RectangleRails overrides the same five
 * and adds B and H properties. Both also override the read-only Section property, and both can be
 * built with no arguments.
 */
using SectionDesigner;

namespace ZENTEZO.Structures.StructureGroups.Cranes
{
    /// <summary>
    /// Rail kind that adds no dimensions of its own, only the overridden section values.
    /// </summary>
    public class GeneralRails : CraneRails
    {
        float area;
        float ix;
        float iy;
        float wx;
        float tensilestress;
        public override float Area
        {
            get
            {
                return default(float);
            }
            set
            {
            }
        }

        public override float Ix
        {
            get
            {
                return default(float);
            }
            set
            {
            }
        }

        public override float IY
        {
            get
            {
                return default(float);
            }
            set
            {
            }
        }

        public override float Wx
        {
            get
            {
                return default(float);
            }
            set
            {
            }
        }

        public override float TensileStress
        {
            get
            {
                return default(float);
            }
            set
            {
            }
        }

        /// <summary>
        /// Only a getter is overridden, so Section cannot be assigned through this type.
        /// </summary>
        public override GeometricSection Section
        {
            get
            {
                return null;
            }
        }

        public GeneralRails()
        {
        }
    }
    /// <summary>
    /// Rail kind with width B and height H on top of the section values every CraneRails carries.
    /// </summary>
    public class RectangleRails : CraneRails
    {
        float b;
        float h;
        float area;
        float ix;
        float iy;
        float wx;
        float tensilestress;

        public float B
        {
            get
            {
                return default(float);
            }
            set
            {
            }
        }

        public float H
        {
            get
            {
                return default(float);
            }
            set
            {
            }
        }
        public override float Area
        {
            get
            {
                return default(float);
            }
            set
            {
            }
        }

        public override float Ix
        {
            get
            {
                return default(float);
            }
            set
            {
            }
        }

        public override float IY
        {
            get
            {
                return default(float);
            }
            set
            {
            }
        }

        public override float Wx
        {
            get
            {
                return default(float);
            }
            set
            {

            }
        }

        public override float TensileStress
        {
            get
            {
                return default(float);
            }
            set
            {
            }
        }
        /// <summary>
        /// Read-only like the GeneralRails override; callers get the section through the getter
        /// alone.
        /// </summary>
        public override GeometricSection Section
        {
            get
            {
                return null;
            }
        }

        public RectangleRails()
        {
        }
    }
}
