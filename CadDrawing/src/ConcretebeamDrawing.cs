/*
 * Draws a group of parts as a concrete-member detail, with the views oriented by the first part.
 * The constructor wraps that part in a DrawingAssembly, makes sure its UCS exists, and picks the
 * view directions. The fixed views take UCS axes. CalculateViewDirections supplies the reference
 * point, and for a single foundation it uses a plan view centred on the top face. Detail holds the
 * parts that hidden-line removal and part dimensioning use, and ShortenAndClip can replace them
 * with shortened, plane-clipped parts.
 */
using CadDrawing.EdgeResults;
using CadDrawing.HiddenLines;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Namings;
using System.Linq;

namespace CadDrawing
{
    public class ConcretebeamDrawing : DrawingBase
    {

        /// <summary>
        /// assembly must hold at least one part, because its first element supplies the structure
        /// and the orientation.
        /// </summary>
        public ConcretebeamDrawing(IDrawingPart[] assembly, DrawViewType viewtype) : base(assembly[0].Structure, assembly)
        {
            this.Detail = assembly;
            this.AssemblyViewType = viewtype;
            MainAssembly = new DrawingAssembly(new[] { assembly[0] });
            if(MainAssembly.UcsCoordinateSystem == null)
            {
                MainAssembly.UpdateUcsFunction();
            }
            // Back looks along UCS axis 2 with up opposite axis 1. Side looks along axis 0 with
            // right along axis 2. Top looks along axis 1 with up along axis 2. Axon keeps the
            // directions computed below.
            switch (viewtype)
            {
                case DrawViewType.Back:
                    CalculateViewDirections(out PlaneReferencePoint, out FrontDirection, out UpDirection, out RightDirection);
                    FrontDirection = MainAssembly.GetUcsAxis(2);
                    UpDirection = MainAssembly.GetUcsAxis(1).Mul(-1);
                    RightDirection = MainAssembly.GetUcsAxis(0);
                    break;
                case DrawViewType.Side:
                    CalculateViewDirections(out PlaneReferencePoint, out FrontDirection, out UpDirection, out RightDirection);
                    FrontDirection = MainAssembly.GetUcsAxis(0);
                    UpDirection = MainAssembly.GetUcsAxis(1).Mul(-1);
                    RightDirection = MainAssembly.GetUcsAxis(2);
                    break;
                case DrawViewType.Top:
                    CalculateViewDirections(out PlaneReferencePoint, out FrontDirection, out UpDirection, out RightDirection);
                    FrontDirection = MainAssembly.GetUcsAxis(1);
                    UpDirection = MainAssembly.GetUcsAxis(2);
                    RightDirection = MainAssembly.GetUcsAxis(0);
                    break;
                case DrawViewType.Axon:
                    CalculateViewDirections(out PlaneReferencePoint, out FrontDirection, out UpDirection, out RightDirection);
                    break;
                default:
                    break;
            }
        }


        private void ShortenAndClip()
        {
            var strs = Detail;
            var cutinfo = GetCutInfo();
            // Shortening runs before the plane clip, so the clip works on the shortened ends.
            if (shorten_object)
            {
                strs = ClipHelper.ShortenDrawingpart(strs, shorten_dir, shorten_offset);
            }

            strs = ClipHelper.ClipDrawingParts(strs, PlaneInfo, cutinfo);
            Detail = strs;
            isrecalculate = true;

        }

        public IDrawingPart[] Detail { get => ax; set => ax = value; }

        /// <summary>
        /// The first part as an assembly, whose coordinate system gives the views' axes.
        /// </summary>
        DrawingAssembly MainAssembly;

        /// <summary>
        /// The points of the part's highest level face (the upper plane of a foundation); null when
        /// the part has no level face.
        /// </summary>
        static Vector3d[] UpPlanePoints(IDrawingPart part)
        {
            // A face counts as level when it has at least three points and its z values span less
            // than 1e-6. Missing solids or missing faces count as empty.
            var faces = (part.GetTechDrawingSolid(DrawingSolidOption.TechDrawing) ?? new Solid[0]).SelectMany(s => s.Faces ?? new SolidFace[0])
                .Select(f => f.Bound.Points).Where(p => p.Length > 2 && p.Max(v => v.z) - p.Min(v => v.z) < 1e-6).ToArray();
            // Faces are ranked by the z of their first point, which is the whole face's z to
            // within the tolerance. An empty list gives null.
            return faces.OrderByDescending(p => p[0].z).FirstOrDefault();
        }

        private IDrawingPart[] ax;
        private DrawViewType ay;

        public DrawViewType AssemblyViewType { get => ay; set => ay = value; }

        public override IDrawingPart[] GetDrawingPart()
        {
            return Detail;
        }
        public void CalculateViewDirections(out Vector3d planereferencepoint, out Vector3d front, out Vector3d up, out Vector3d right)
        {
            // Only a single foundation with a level face gets the plan view. Anything else falls
            // through to the general calculation over all of the structure's drawing parts.
            if (Detail.Length == 1)
            {
                IDrawingPart ds3 = Detail[0];
                if (ds3 is ZENTEZO.Structures.StructureElements.Foundation.IFoundation && UpPlanePoints(ds3) is Vector3d[] get3)
                {
                    double left = get3.Min(p => p.x);
                    double bottom = get3.Min(p => p.y);
                    double top = get3.Max(p => p.y);
                    double right2 = get3.Max(p => p.x);
                    double front2 = get3.Min(p => p.z);
                    // The point is the centre of the face's x and y extents, at the face's lowest
                    // z. For example, a face spanning (0,0,2) to (4,6,2) gives (2,3,2).
                    planereferencepoint = new Vector3d((left + right2) / 2, (top + bottom) / 2, front2);
                    // The view looks along -z with y up and x right, the same axes as the fallback
                    // view info.
                    front = new Vector3d(0, 0, -1);
                    up = new Vector3d(0, 1, 0);
                    right = new Vector3d(1, 0, 0);
                    return;

                }
            }
            {
                // The overload's out parameters come in the order front, right, up, so right and
                // up are bound in that order here.
                CalculateViewDirections(new DrawingPartGroup(Structure.Elements.OfType<IDrawingPart>().ToArray()), new Vector3d(0.9468959645987897, 0.12666365028053004, -0.2968408443999524), out planereferencepoint, out front, out right, out up);
                return;
            }
        }
        private void ClearDirections(object e,out Vector3d g,out Vector3d o,out Vector3d t,out Vector3d x)
        {
            
            g = new Vector3d();
            o = new Vector3d();
            t = new Vector3d();
            x = new Vector3d();
        }

        private void ClearSideDirections(object e, out Vector3d g, out Vector3d o, out Vector3d t, out Vector3d x)
        {

            g = new Vector3d();
            o = new Vector3d();
            t = new Vector3d();
            x = new Vector3d();
        }

        internal override void CalculateHiddenLineinner(bool iscalculatemultithread)
        {
            CalculateHiddenLine(Detail, iscalculatemultithread, out parteresult);
        }

        internal override void CreateAutoDimensionsInner()
        {
            InsertPartDimensions();
        }
        HiddenLines.ViewInfo GetDefaultViewInfo(Vector3d e, Vector3d g, Vector3d o, Vector3d t)
        {

            ViewInfo result;
            if (DefaultObjects.Get("viewInfo", out result))
            {
                return result;
            }
            else
            {
                return new ViewInfo { Front = new Vector3d(0, 0, -1), Up = new Vector3d(0, 1, 0), Right = new Vector3d(1, 0, 0), Referencepoint = new Vector3d() };
            }
        }


    }
}
