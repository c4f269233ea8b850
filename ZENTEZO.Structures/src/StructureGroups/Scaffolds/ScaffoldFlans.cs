/*
 * Scaffold group whose edge constructor passes the given edges and the iskeletipi.Flanşlı kind to
 * ScaffoldBase's constructor, while the parameterless constructor passes neither.
 */
using ZENTEZO.Structures.Shapes;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Sheetings;
using SharpGLTF.Schema2;

namespace ZENTEZO.Structures.StructureGroups.Scaffolds
{
    public class ScaffoldFlans : ScaffoldBase
    {
        #region Constructors
        /// <summary>
        /// INTENDED TO BE USED BY SYSTEM !!!
        /// </summary>
        public ScaffoldFlans(EdgeBase[] edges) : base(edges, iskeletipi.Flanşlı)
        {

        }

        /// <summary>
        /// Sets no edges and no kind here, so the new scaffold has only what ScaffoldBase's
        /// parameterless constructor gives it.
        /// </summary>
        public ScaffoldFlans()
        {

        }

        #endregion
        #region Methodssi

        internal override void CreateSampleElement()
        {

        }
        #endregion
    }
}
