/*
 * Builds the frames of a CaprazBeam part, one for each pair of start and end points at the same
 * index. Each frame is linked to the structure grid, tagged, flagged for truss model types, and
 * added to floor surfaces whose owner's grid lines it crosses. Building is skipped when Healthy or
 * BeamSkip is true, and the method stops early if the structure has no grid. Finished frames are
 * stored into BeamUnits by index before the base CreateBeams runs.
 */
#define SURFACE
#define Dikme
#define nasca
#define SURFACE

using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.Grids.GridElements;
using ZENTEZO.Structures.Grids.GridSystems;
using ZENTEZO.FiniteElements.Section;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Abstracts;
using ZENTEZO.Structures.StructureElements.Points;
using ZENTEZO.Graphics;
using ZENTEZO.Geometry.Model.ModelItem;
using ZENTEZO.Geometry;
using System.Runtime.CompilerServices;
using SaplamaCore;
using SaplamaCore.Geometry;

namespace ZENTEZO.Structures.StructureGroups.ColumnGroup.ColumnGroupPart
{
    /// <summary>
    /// Çapraz kirişlerin modellenmesi için kullanılır.
    /// </summary>
    public class CaprazBeam : PartBeam
    {
        #region Methods

        #region Oluştur

        /// <summary>
        /// Bu sınıf için çapraz kirişler oluşturur.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Frame[] CreateBeams()
        {
            // When Healthy is true the existing frames come back, or an empty array if there are
            // none; BeamSkip returns BeamUnits as is, which can be null.
            if (Healthy == true) return BeamUnits ?? new Frame[0];
            if (BeamSkip == true) return BeamUnits;

            // The two arrays are paired by index, so endpoints must be at least as long as
            // startpoints.
            Point[] startpoints = GetStartPoints();
            Point[] endpoints = GetEndPoints();
            FrameSection section = GetBeamSection();

            Structure linearstructure = ColumnPart.Structure;
            List<GridLine> list = new List<GridLine>();
            for (int i = 0; i < startpoints.Length; i++)
            {
                Frame createdFrame;
                createdFrame = linearstructure.FrameCreator().CreateFrameLocalIsoValue(
                    startpoints[i],
                    endpoints[i],
                    section,
                    null,
                    null,
                    null,
                    isawire: false
                );
                // The check runs after creation, so with no grid the first frame is made but never
                // stored, and the base call is skipped.
                if (linearstructure.Grid == null) return BeamUnits;
                GridLine gridline = new(createdFrame);
                list.Add(gridline);
                // This fills IntersectedGridLines, which the floor matching below reads.
                createdFrame.CalculateGridLineIntersect(linearstructure.Grid);
                createdFrame.Index = i;
                // SetTagPart runs while Tag still holds this part; Tag is later replaced by the
                // parent column group.
                createdFrame.Tag = this;
                createdFrame.SetTagPart();

                // Only the Truss and TrussColumn model types set IsTrussCore; other types leave it
                // as it was.
                switch (GroupModelType)
                {
                    case GroupModelType.Truss:
                    case GroupModelType.TrussColumn:
                        createdFrame.IsTrussCore = true; break;
                }
                StructureSurface[] fls = ParentColumnGroup.GetFloors();
                foreach (StructureSurface fl in fls)
                {
                    var intersectedgridlines = createdFrame.IntersectedGridLines;
                    if (intersectedgridlines != null)
                    {
                        foreach (GridLine gridli2 in intersectedgridlines)
                        {
                            // A GridSurface owner is matched against GridLines and a GridFrame
                            // owner against GridPrimeLines; any other owner adds nothing.
                            if (fl.Owner is GridSurface gridsurface)
                            {
                                if (gridsurface.GridLines.Contains(gridli2))
                                {
                                    // Add is called once for each matching grid line, so a frame
                                    // crossing two of one surface's lines is passed twice.
                                    fl.GridSurfacesAffectingParant.Add(createdFrame);
                                }
                            }
                            else if (fl.Owner is GridFrame gfm)
                            {
                                if (gfm.GridPrimeLines.Contains(gridli2))
                                {
                                    fl.GridSurfacesAffectingParant.Add(createdFrame);
                                }
                            }
                        }
                    }
                }

                // BeamUnits must already hold at least as many slots as there are start points; it
                // is not resized here.
                BeamUnits[i] = createdFrame;
                createdFrame.Tag = ParentColumnGroup;
                createdFrame.SectionByModelType = SectionInputType.CaprazMetal;
            }

            base.CreateBeams();
            return BeamUnits;
        }

        #endregion

        #endregion
    }
}
