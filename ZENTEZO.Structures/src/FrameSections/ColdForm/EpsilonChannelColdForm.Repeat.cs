/*
 * EpsilonChannelColdForm exposes the dimensions B, C, H, R, Dx, DyBoğum and Dy of an
 * epsilon-shaped cold-formed channel as float properties. Each getter returns its field, and each
 * setter goes through a matching Set method instead of writing the field directly.
 */
using SectionDesigner;
using ZENTEZO.Graphics;
using SectionDesigner.SectionRegions;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.FrameSections.ColdForm
{
    public partial class EpsilonChannelColdForm : ColdFormSection
    {
        public EpsilonChannelColdForm()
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
                // Assigning B calls SetB rather than writing b, so any handling inside SetB runs
                // on every assignment; the same holds for the other setters.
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

        public float Dx
		{
            get
            {
                return dx;
            }
            set
            {
                SetDx(value);
            }
        }

        public float DyBoğum
		{
            get
            {
                return dyBoğum;
            }
            set
            {
                SetDyBoğum(value);
            }
        }

		public float Dy
		{
            get
			{
                return dy;
            }
            set
            {
                SetDy(value);
            }
        }

        /// <summary>
        /// Overridden with an empty body, so calling UpdateSection on this class changes nothing.
        /// </summary>
        public override void UpdateSection()
        {
        }

        /// <summary>
        /// The getter returns the sectionName field; the setter goes through SetSectionName.
        /// </summary>
        public override string SectionName
        {
            get
            {
                return sectionName;
            }
            set
            {
                SetSectionName(value);
            }
        }
    }
}
