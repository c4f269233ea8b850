/*
 * Declares DikmeBeam, a PartBeam whose CreateBeams override creates no frames and returns
 * BeamUnits as it stands.
 */
using ZENTEZO.FiniteElements.Section;
using ZENTEZO.Structures;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.Grids.GridElements;
using ZENTEZO.Structures.Grids.GridSystems;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Abstracts;
using ZENTEZO.Structures.StructureElements.Points;
using ZENTEZO.Graphics;
using ZENTEZO.Geometry.Model.ModelItem;
using ZENTEZO.Geometry;
using ZENTEZO.Structures.StructureGroups.Columns.ColumnMethods;
using System.Runtime.CompilerServices;
using Core.Geometry;
using SaplamaCore;
using SaplamaCore.Geometry;
using CoreApi.AutoSaving;

namespace ZENTEZO.Structures.StructureGroups.ColumnGroup.ColumnGroupPart
{
    /// <summary>
    /// Dikme kirişlerin modellenmesi için kullanılır.
    /// </summary>
    public class DikmeBeam : PartBeam
    {
        #region Methods

        #region Oluştur

        /// <summary>
        /// Bu sınıf için dikme kirişler oluşturur.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Frame[] CreateBeams()
        {
             // There are no Healthy or BeamSkip checks and no base.CreateBeams call here; the
             // current array, possibly null, is handed back unchanged.
             return BeamUnits;
        }

        #endregion

        #endregion
    }
}
