/*
 * Draws a connection detail together with the members it joins. The constructor orients the view
 * by the detail's UCS axes. CalculateHiddenLineinner first runs hidden-line removal on the
 * connection part and its members, then PrepareCut trims the result to the joint's region. That
 * region is the detail's bounding box merged with its parents' boxes, projected into the view and
 * widened by ExtendLength. Members are clipped to the region, and another connection's bolts are
 * removed when none of their positions lie in the widened box.
 */
using CadDrawing.EdgeResults;
using CadDrawing.HiddenLines;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Namings;
using System.Collections.Generic;
using System.Linq;

namespace CadDrawing
{
    public class ConnectionDrawing : DrawingBase
    {
        private DetailBase az;
        private DrawViewType ba;

        public ConnectionDrawing(DetailBase assembly, DrawViewType viewtype) : base(assembly.Structure, assembly)
        {
            this.Detail = assembly;
            this.AssemblyViewType = viewtype;
           

            // Back looks along UCS axis 2 with up opposite axis 1. Side looks along axis 0 with
            // right along axis 2. Top looks along axis 1 with up along axis 2. Axon keeps the
            // computed directions.
            switch (viewtype)
            {
                case DrawViewType.Back:
                    CalculateViewDirections(out PlaneReferencePoint, out FrontDirection, out UpDirection, out RightDirection);
                    FrontDirection = Detail.GetUcsAxis(2);
                    UpDirection = Detail.GetUcsAxis(1).Mul(-1);
                    RightDirection = Detail.GetUcsAxis(0);
                    break;
                case DrawViewType.Side:
                    CalculateViewDirections(out PlaneReferencePoint, out FrontDirection, out UpDirection, out RightDirection);
                    FrontDirection = Detail.GetUcsAxis(0);
                    UpDirection = Detail.GetUcsAxis(1).Mul(-1);
                    RightDirection = Detail.GetUcsAxis(2);
                    break;
                case DrawViewType.Top:
                    CalculateViewDirections(out PlaneReferencePoint, out FrontDirection, out UpDirection, out RightDirection);
                    FrontDirection = Detail.GetUcsAxis(1);
                    UpDirection = Detail.GetUcsAxis(2);
                    RightDirection = Detail.GetUcsAxis(0);
                    break;
                case DrawViewType.Axon:
                    CalculateViewDirections(out PlaneReferencePoint, out FrontDirection, out UpDirection, out RightDirection);
                    break;
                default:
                    break;
            }
        }


        private void PrepareCut()
        {
            var parts = new IDrawingPart[] { Detail.DrawingPart };

            var strs = parts;
            var cutinfo = GetCutInfo();
            // The joint's members drawn only across its box (with its parents'), ExtendLength past it.
            var box = GetCombinedBoundingBox(Detail).Value;
            // Projecting all eight corners of the model box covers its outline in any view
            // direction. Bit 0 of i chooses min or max x, bit 1 chooses y, and bit 2 chooses z.
            var bound = DrawingBound.CreateFromPoints(Enumerable.Range(0, 8).Select(i => ViewInfo.ProjectNew(new Vector3d((i & 1) == 0 ? box.Min.x : box.Max.x, (i & 2) == 0 ? box.Min.y : box.Max.y, (i & 4) == 0 ? box.Min.z : box.Max.z))));
            (cutinfo.Left, cutinfo.Right, cutinfo.Bottom, cutinfo.Top) = (bound.Left - ExtendLength, bound.Right + ExtendLength, bound.Bottom - ExtendLength, bound.Top + ExtendLength);
            // Only parts whose parent object is one of the connection's members are clipped.
            // ToArray copies the selection first, so parts can be removed from drawingparts inside
            // the loop.
            foreach (var part in drawingparts.Where(p => Detail.ConnectionStructureElements?.Contains(p.ParentObject) == true).ToArray())
            {
                // A null clip means the member has nothing inside the region, so the part is
                // dropped. Otherwise the part is rebuilt from the trimmed result.
                part.HiddenSurfResult = part.HiddenSurfResult.Clip(cutinfo);
                if (part.HiddenSurfResult == null)
                    drawingparts.Remove(part);
                else
                    part.Create();
            }
            // The other joints' bolts through the members, none of them within that, are not drawn.
            bool Near(Vector3d p) => p.x >= box.Min.x - ExtendLength && p.x <= box.Max.x + ExtendLength && p.y >= box.Min.y - ExtendLength && p.y <= box.Max.y + ExtendLength && p.z >= box.Min.z - ExtendLength && p.z <= box.Max.z + ExtendLength;
            // A bolt stays when it belongs to this connection, or when at least one of its
            // positions lies in the box grown by ExtendLength on every side.
            drawingparts.RemoveAll(p => p.ParentObject is ZENTEZO.Structures.Connections.Connectors.BoltAnchorBase bolt && bolt.ParentConnection != Detail && !bolt.Calculate3dBoltPositions().Any(Near));
            _ = Detail;
        }

        /// <summary>
        /// The length (model units) of the members drawn past the joint's box, as the connection detail's.
        /// </summary>
        public double ExtendLength = 50;

        public DetailBase Detail { get => az; set => az = value; }
        public DrawViewType AssemblyViewType { get => ba; set => ba = value; }

        public override IDrawingPart[] GetDrawingPart()
        {
            // The members follow the connection part, and a null member list adds nothing.
            return new IDrawingPart[] { Detail.DrawingPart }.Concat(Detail.ConnectionStructureElements ?? new ZENTEZO.Structures.StructureElements.StructureElement[0]).ToArray();
        }

        internal override void CalculateHiddenLineinner(bool iscalculatemultithread)
        {
          
            // PrepareCut reads drawingparts and their hidden-line results, so it must run after
            // the hidden-line pass.
            CalculateHiddenLine(GetDrawingPart(), iscalculatemultithread,out parteresult);
            PrepareCut();
        }

        internal override void CreateAutoDimensionsInner()
        {
            InsertPartDimensions();
        }
        HiddenLines.ViewInfo GetDefaultViewInfo(Vector3d e,Vector3d g,Vector3d o,Vector3d t)
        {
            HiddenLines.ViewInfo result;
            if (DefaultObjects.Get("viewInfo", out result))
            {
                return result;
            }
            else
            {
                return new ViewInfo { Front = new Vector3d(0, 0, -1), Up = new Vector3d(0, 1, 0), Right = new Vector3d(1, 0, 0), Referencepoint = new Vector3d() };
            }
        }
        BoundingBox? GetCombinedBoundingBox(DetailBase e)
        {
            List<BoundingBox> lst=new List<BoundingBox>();
            // The method recurses through the parents, so the box covers the whole parent chain.
            // The list always holds at least the detail's own box, so this path never returns
            // null.
            lst.Add(e.BoundingBox);
            if (e.Parents!=null&&e.Parents.Length>0)
            {
                foreach (var v in e.Parents)
                {
                    var g = GetCombinedBoundingBox(v);
                    if (g!=null)
                    {
                        lst.Add(g.Value);
                    }
                   
                }
            }
            if (lst.Count>0)
            {
                return MergeBoundingBoxes(lst.ToArray());
            }
            return null;
        }
        BoundingBox MergeBoundingBoxes(BoundingBox[] e)
        {
            return BoundingBox.FromBoundingBoxes(e);
        }
    }
}
