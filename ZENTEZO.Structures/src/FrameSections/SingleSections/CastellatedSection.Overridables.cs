/*
 * Declares the geometry each castellated subclass must supply: the section height H and the web
 * holes' curves, outline points, width, height and step length. Because the class is abstract,
 * every concrete subclass overrides all six.
 */
using ZENTEZO.SolidL.Curves;
using SectionDesigner.Design;
using ZENTEZO.Graphics;
using CoreApi.Design.SectionClass;
using CoreApi.Extensions;
using SectionDesigner;
using SectionDesigner.ModelingInfo;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.FrameSections.SingleSections
{
    // Members the subclasses of CastellatedSection override (their overrides name them), declared here.
    public abstract partial class CastellatedSection
    {
        public abstract Curves3dBase[] GetHoleCurves(Vector3d center, Vector3d v1, Vector3d v2);

        public abstract double GetHoleWidth();

        public abstract double GetStepLength();

        public abstract float GetHoleHeight();

        public abstract float H { get; set; }

        /// <summary>
        /// Callers that omit split get 8. The subclass decides how split shapes the returned
        /// points.
        /// </summary>
        public abstract Vector2d[] GetHolePoints(int split = 8);
    }
}
