using CoreApi.Design.SectionClass;
using SectionDesigner;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Linq;

namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    // represent a group of sections
    public abstract partial class SteelGroupSection : SectionDesigner.GroupSections.SteelGroupSection
    {









        /// <summary>
        /// Starts at 100, so an empty group, or one whose parts are all thicker than 100, reports
        /// 100.
        /// </summary>
        public override float GetMinThicknes()
        {
            
            var thick = 100f;
            for (int i = 0; i < parts.Count; i++)
            {

                thick = Math.Min(thick, parts[i].GeometricSection.GetMinThicknes());
            }


            return thick;

        }




        /// <summary>
        /// The sections the group is made of (the ones its editor chooses), set by CreateParts.
        /// </summary>
        public GeometricSection[] Sections { get; set; }

        /// <summary>
        /// The gusset plate between the parts (mm).
        /// </summary>
        public float GussetPlateThickness { get; set; }

        /// <summary>
        /// The parts are laid out again from the group's sections and sizes, then the group's
        /// outline and values are worked out from them.
        /// </summary>
        public override void UpdateSection()
        {
            CreateParts();
            base.UpdateSection();
        }

        public override SectionDesigner.AnalysisSection CreateCopy()
        {
            return base.CreateCopy();
        }


        /// <summary>
        /// The base line is created here, before derived constructors set their fields and call
        /// CreateParts.
        /// </summary>
        protected SteelGroupSection():base()
        {
            // creat baseline always
            CreateBaseLine();
        }
    }





}
