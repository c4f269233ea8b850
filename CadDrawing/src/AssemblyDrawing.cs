/*
 * Draws one assembly in a standard view. The constructor takes the DrawingAssembly back from the
 * base's naming item, makes sure its UCS exists, and derives the view directions from the UCS
 * axes. Hidden-line removal and part dimensioning then use only the assembly's single DrawingPart.
 */
using CadDrawing.EdgeResults;
using CadDrawing.HiddenLines;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Namings;

namespace CadDrawing
{
    public class AssemblyDrawing : DrawingBase
    {

        public AssemblyDrawing(DrawingAssembly assembly, DrawViewType viewtype) : base(assembly.Structure, assembly)
        {
            Assembly = this.Namingitem as DrawingAssembly;
            // GetUcsAxis reads the UCS, so the UCS is built first when it is missing.
            if (Assembly.UcsCoordinateSystem == null)
            {
                Assembly.UpdateUcsFunction();
            }

            this.AssemblyViewType = viewtype;
            // Each fixed view first runs CalculateViewDirections to get the reference point, then
            // overwrites the three directions with UCS axes. Back looks along axis 2 with up
            // opposite axis 1. Side looks along axis 0 with right along axis 2. Top looks along
            // axis 1 with up along axis 2. Axon keeps the computed directions, and any other value
            // sets none of the four here.
            switch (viewtype)
            {
                case DrawViewType.Back:
                    CalculateViewDirections(out PlaneReferencePoint, out FrontDirection, out UpDirection, out RightDirection);
                    FrontDirection = Assembly.GetUcsAxis(2);
                    UpDirection = Assembly.GetUcsAxis(1).Mul(-1);
                    RightDirection = Assembly.GetUcsAxis(0);
                    break;
                case DrawViewType.Side:
                    CalculateViewDirections(out PlaneReferencePoint, out FrontDirection, out UpDirection, out RightDirection);
                    FrontDirection = Assembly.GetUcsAxis(0);
                    UpDirection = Assembly.GetUcsAxis(1).Mul(-1);
                    RightDirection = Assembly.GetUcsAxis(2);
                    break;
                case DrawViewType.Top:
                    CalculateViewDirections(out PlaneReferencePoint, out FrontDirection, out UpDirection, out RightDirection);
                    FrontDirection = Assembly.GetUcsAxis(1);
                    UpDirection = Assembly.GetUcsAxis(2);
                    RightDirection = Assembly.GetUcsAxis(0);
                    break;
                case DrawViewType.Axon:
                    CalculateViewDirections(out PlaneReferencePoint, out FrontDirection, out UpDirection, out RightDirection);
                    break;
                default:
                    break;
            }
        }

        private DrawViewType av;

        public DrawingAssembly Assembly { get; set; }
        public DrawViewType AssemblyViewType { get => av; set => av = value; }
        

        public override IDrawingPart[] GetDrawingPart()
        {
            return new IDrawingPart[] { Assembly.DrawingPart };
        }

        internal override void CalculateHiddenLineinner(bool ismultithread)
        {
            CalculateHiddenLine(new IDrawingPart[] { Assembly.DrawingPart }, ismultithread,out parteresult);
        }
        /// <summary>
        /// Returns the stored "viewInfo" default when one exists. Otherwise it returns a view
        /// looking along -z, with y up, x right and the reference point at the origin.
        /// </summary>
        HiddenLines.ViewInfo GetDefaultViewInfo(Vector3d e,Vector3d g,Vector3d o,Vector3d t)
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

        internal override void CreateAutoDimensionsInner()
        {
            InsertPartDimensions();
        }
    }
}
