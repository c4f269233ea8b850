/*
 * Builds a haunch: the given main section with an optional rectangular gusset and an optional
 * rectangular bottom plate below it. The constructor stores the sizes and calls UpdateSection,
 * which runs CreateParts and then LayParts. LayParts hangs each later part marked LeftBottom that
 * has no base line under the part before it, with their middles in line. The base class then works
 * out the group's outline. A gusset height or plate thickness of zero or less leaves that part
 * out, so the all-zero haunch from GetGroupSections holds only the main section.
 */
using SectionDesigner;
using SectionDesigner.GroupSections;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.FrameSections.SingleSections;

namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    public partial class HaunchSection : SteelGroupSection
    {
        /// <summary>
        /// The sizes must be stored before UpdateSection, because CreateParts reads them to decide
        /// which parts exist.
        /// </summary>
        public HaunchSection(SectionDesigner.GeometricSection mainsection,float GussetH, float gussetthickness, float Bottomplatet, float bottomplatewidth)
        {
            BaseSection = mainsection;
            this.GussetH = GussetH;
            this.Bottomplatet = Bottomplatet;
            this.Bottomplatew = bottomplatewidth;
            this.gussetthickness = gussetthickness;
            UpdateSection();
        }

        private float GussetH;
        private float gussetthickness;
        private float Bottomplatet;
        private float Bottomplatew;

        private GroupSectionPart mainpart;
        // special parts for haunch section
        private GroupSectionPart bottompart;
        private GroupSectionPart guusetpart;

        protected override void CreateParts()
        {
            parts.Clear();
            var partname = "Main Section";
            // create main part
            mainpart = CreatePart(partname,BaseSection, 4);
            var buindupsectionparameter = GetBuildUpParameter(mainpart);
            // LayParts starts at index 1 and never moves part 0, so this flag does not shift the
            // main part.
            buindupsectionparameter.LeftBottom = true;

            // add to the list
            parts.Add(mainpart);



            if (GussetH > 0)
            {
                var guusetsection = new RectangleSection(gussetthickness, GussetH);
                // create gusset part
                guusetpart = CreatePart("Gusset part", guusetsection, 4);
                buindupsectionparameter = GetBuildUpParameter(guusetpart);
                // LayParts hangs the gusset under the main part. A gusset 10 wide and 200 high is
                // centred on the main part's middle, with its top on the main part's bottom.
                buindupsectionparameter.LeftBottom = true;
                // add to the list
                parts.Add(guusetpart);
            }

            // The plate hangs under the gusset if there is one, otherwise under the main section,
            // because LayParts places each part against the one just before it. Only the thickness
            // is tested; the width is used as given.
            if (Bottomplatet > 0)
            {
                // create bottom part
                var bottomplate_ = new RectangleSection(Bottomplatew, Bottomplatet);
                bottompart = CreatePart("Bottom part", bottomplate_, 4);
                buindupsectionparameter = GetBuildUpParameter(bottompart);
                buindupsectionparameter.LeftBottom = true;
                buindupsectionparameter.fixInY = true;

                // add to the list
                parts.Add(bottompart);
            }
        }
        /// <summary>
        /// All three dominant-section accessors keep the base class's behaviour.
        /// </summary>
        public override SectionDesigner.GeometricSection GetDominantSection(int index)
        {
            return base.GetDominantSection(index);  
        }

        public override int[] GetDominantSectionIndex()
        {
            
            return base.GetDominantSectionIndex();
        }


        public override void SetDominantSection(SectionDesigner.GeometricSection section,int index)
        {
            base.SetDominantSection(section, index);
        }
    }
}
