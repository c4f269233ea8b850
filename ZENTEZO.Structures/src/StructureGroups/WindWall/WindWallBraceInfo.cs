/*
 * Holds the brace settings for a wind wall: an enable flag, a brace shape type defaulting to HSS,
 * and a base brace group. That base group is built at construction from three rectangular-section
 * beams.
 */
using CoreApi.AutoSaving;
using ZENTEZO.Structures.StructureGroups.BraceGroups;
using ZENTEZO.Structures.Document;
using System.Runtime.CompilerServices;
using SDrawing = ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureGroups.WindWall
{
    public class WindWallBraceInfo : AutoSavable
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WindWallBraceInfo()
        {
            CreateBraceBase();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateBraceBase()
        {
            // The constructor sets a BraceGroupX, and all three of its beams are added under the
            // PartElementKeys key.
            BraceBase = new BraceGroupX();


            // Every beam takes the first entry of DefaultRectangularShapes, so that list needs at
            // least one shape before this constructor runs, or the indexing throws.
            BraceBase.ElementList.AddElements(new[] { new ZENTEZO.Structures.StructureElements.RStructureSectionBeam(new ZENTEZO.Structures.StructureElements.RStructureSectionBeam.ConstructData(new SDrawing.Vector3d(1.0E-05, 1.0E-05, 2700) , new SDrawing.Vector3d(0, 0, -2700),ProjectBase.Instance.DesignManager.ProjectSettings.DefaultRectangularShapes[0], RBeamGeometricsExtensions .GetGeometry(),null)) }, ZENTEZO.Structures.StructureGroups.StructureGroup.PartElementKeys);
            // This beam and the next differ only in x, 600 and -600, so their first points mirror
            // each other about x = 0 with the same z of -450.
            BraceBase.ElementList.AddElements(new[] { new ZENTEZO.Structures.StructureElements.RStructureSectionBeam(new ZENTEZO.Structures.StructureElements.RStructureSectionBeam.ConstructData(new SDrawing.Vector3d(600, 0, -450)  , new SDrawing.Vector3d( 0, 0,1800),ProjectBase.Instance.DesignManager.ProjectSettings.DefaultRectangularShapes[0], RBeamGeometricsExtensions .GetGeometry(),null)) }, ZENTEZO.Structures.StructureGroups.StructureGroup.PartElementKeys);
            BraceBase.ElementList.AddElements(new[] { new ZENTEZO.Structures.StructureElements.RStructureSectionBeam(new ZENTEZO.Structures.StructureElements.RStructureSectionBeam.ConstructData(new SDrawing.Vector3d(-600, 0, -450) , new SDrawing.Vector3d( 0, 0,1800),ProjectBase.Instance.DesignManager.ProjectSettings.DefaultRectangularShapes[0], RBeamGeometricsExtensions .GetGeometry(),null)) }, ZENTEZO.Structures.StructureGroups.StructureGroup.PartElementKeys);
        }




        /// <summary>
        /// Defaults to false, like any plain bool property.
        /// </summary>
        public bool IsEnable { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public BraceShapeType BraceType { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; } = BraceShapeType.HSS;
        public BraceGroup BraceBase { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }





    }
}
