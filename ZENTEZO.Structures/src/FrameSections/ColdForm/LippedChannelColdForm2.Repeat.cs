/*
 * LippedChannelColdForm2 exposes B, C, Cin, H and R for a lipped channel variant as float
 * properties. Getters return the fields and setters go through Set methods.
 */
using ZENTEZO.Structures.FrameSections;
using SectionDesigner;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Graphics;
using SectionDesigner.SectionRegions;

namespace ZENTEZO.Structures.FrameSections.ColdForm
{
    public partial class LippedChannelColdForm2 : ColdFormSection
    {
        public LippedChannelColdForm2()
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

        public float Cin
		{
            get
            {
                return cin;
            }
            set
            {
                // Cin is this variant's extra dimension; like the others, it is stored through its
                // Set method.
                SetCin(value);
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
        /// Empty override, so UpdateSection does nothing. SectionName is not overridden in this
        /// class.
        /// </summary>
        public override void UpdateSection()
		{
		}
    }
}
