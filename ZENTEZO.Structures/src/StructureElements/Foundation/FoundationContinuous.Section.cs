/*
 * Part of a continuous footing strip that is a concrete beam, a foundation, an anchorable object
 * and a rebar parent. It holds the footing's section sizes, its footing shape and the beam and
 * slab finite elements last made for it. It builds the geometric section used in analysis by first
 * creating the outline and then updating it.
 */
using System;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Windows.Media.Media3D;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements;
using SectionDesigner;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.ConcreteRebar;
using ZENTEZO.Structures.ConcreteRebar.ConcreteInfos;

namespace ZENTEZO.Structures.StructureElements.Foundation
{
    /// <summary>
    /// عنصر تیروار فونداسیون
    /// </summary>
    public partial class FoundationContinuous : ConcreteBeamBase, IFoundation, IAncharableObject, IRebarParent
    {
        /// <summary>
        /// Concrete data for this footing; internal, so other code in the assembly can reach it.
        /// </summary>
        internal ConFoundConcreteInfo beamconcreteinfo;

        private float b;
        private float b0;
        private float d1;
        private float d2;
        private float d3;
        protected FoundationSingleShape p_footingtype;

        /// <summary>
        /// Beam and slab finite elements last made for this footing; internal, so other code in the
        /// assembly can read or replace them.
        /// </summary>
        internal ConcreteBeam lastbeamfe;
        internal MatSlab[] lastslpafe;

        private MatSlab[] abn;

        /// <summary>
        /// مشخصات میلگرد
        /// </summary>
        [NonSerialized]
        private object foundabarinfo;

        #region ctor
        #endregion
        #region Properties
        #endregion
        #region functions

        /// <summary>
        /// Reports the section as not valid and gives zero for all three values, whatever the
        /// footing's fields hold.
        /// </summary>
        private void ComputeSectionParameters(out bool isValid, out float first, out float second, out float third)
        {
            isValid = false;
            first = 0;
            second = 0;
            third = 0;
        }

        private void CreateFiniteElementInner()
        {

           
        }

        private ZENTEZO.FiniteElements.Groups.MultiElementGroup CreateElementGroup(bool option)
        {
            return null;
        }

        private void UpdateGeometry(Vector3d startPoint, Vector3d endPoint)
        {
        }

        /// <summary>
        /// The footing's section for its analysis: its outline (base and web), its values worked
        /// out from it.
        /// </summary>
        internal SectionDesigner.GeometricSection CreateGeometricSection()
        {
            var section = createsection();
            // UpdateSection runs before the section is returned, so the caller never gets an
            // outline whose worked-out values are still missing.
            section.UpdateSection();
            return section;
        }

        #endregion
        #region interface implementations

        protected override FiniteElements.SectionCuts.SectionCutGroups[] GetSectionCutsGroups_inner()
        {
            return null;
        }

        #endregion
    }
}
