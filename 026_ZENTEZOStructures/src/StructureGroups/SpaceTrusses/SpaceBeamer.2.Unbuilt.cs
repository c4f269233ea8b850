using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Shapes;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Sheetings;
using SectionDesigner;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime;

// Members nothing calls, written against an API no part holds: left out of the build
// (ZENTEZO.Structures.csproj); moved here unchanged from SpaceBeamer.2.cs.
namespace ZENTEZO.Structures.StructureGroups.SpaceTrusses
{
    partial class SpaceBeamer
    {
        internal override void CreateSampleElement()
        {
            this.CreateTruss(new Vector3d(), new Vector3d(0, 3000, 0), new Vector3d(3000, 0, 0), new Vector3d(3000, 3000, 0)); 
        }

        public void CreateTruss(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4)
        {
            CNC.Lofts.Surface4PointLoft loft = new CNC.Lofts.Surface4PointLoft(p1, p2, p3, p4, null);

            CreateTruss(loft);
        }

        public void CreateTruss(params Surface4Edge[] regions)
        {
            Regions = regions;
            this.Update();
        }

    }
}
