/*
 * ZColdForm exposes B, C, H and R of a Z-shaped cold-formed section. Getters return the fields and
 * setters call matching Set methods.
 */
using SectionDesigner;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.FrameSections.ColdForm
{
    public partial class ZColdForm : ColdFormSection
    {
        public ZColdForm()
        {
        }

        public float B
        {
            get
            {
                return b;
            }
            set
            {
                SetB(value);
            }
        }

        public float C
        {
            get
            {
                return c;
            }
            set
            {
                SetC(value);
            }
        }

        public float H
        {
            get
            {
                return h;
            }
            set
            {
                SetH(value);
            }
        }

        public float R
        {
            get
            {
                return r;
            }
            set
            {
                SetR(value);
            }
        }

        /// <summary>
        /// Overridden with an empty body, so calling UpdateSection has no effect.
        /// </summary>
        public override void UpdateSection()
		{
		}

        /// <summary>
        /// Always returns null and discards any value assigned, so the name cannot be stored
        /// through this property.
        /// </summary>
        public override string SectionName
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
    }
}
