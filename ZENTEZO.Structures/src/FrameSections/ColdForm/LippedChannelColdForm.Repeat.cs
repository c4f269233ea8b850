/*
 * LippedChannelColdForm exposes the dimensions Büst, Balt, C, H and R of a lipped cold-formed
 * channel as float properties. Getters return the fields, and setters route through Set methods.
 */
using ZENTEZO.Structures.FrameSections;
using SectionDesigner;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Graphics;
using SectionDesigner.SectionRegions;

namespace ZENTEZO.Structures.FrameSections.ColdForm
{
    public partial class LippedChannelColdForm : ColdFormSection
    {
        public LippedChannelColdForm()
        {
		}

        public float Büst
        {
            get
            {
                return büst;
            }
            set
            {
                // Writing Büst goes through SetBüst, so any handling inside it runs on each
                // assignment.
                SetBüst(value);
            }
        }

        public float Balt
		{
            get
			{
                return balt;
            }
            set
            {
                SetBalt(value);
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
        /// Empty override, so UpdateSection has no effect here.
        /// </summary>
        public override void UpdateSection()
        {
		}

        /// <summary>
        /// SectionName always reads as null and ignores assigned values, so a name set on this
        /// class cannot be read back.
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
