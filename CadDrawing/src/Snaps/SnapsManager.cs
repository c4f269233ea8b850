/*
 * Turns a pick ray into a snap point on the current page and draws its marker. FindSnapsPoint
 * moves the ray into the drawing. It meets the Z plane in free mode, or otherwise the plane item
 * with the largest touch parameter. It then moves to the closest point of the nearest part's
 * bounding box and applies SnapDrawings. DrawSnaps swaps the previous marker shapes on the page's
 * cadgrid for new ones. CurrentPage must be set before either is used.
 */
using CadDrawing.DrawingPages;
using CadDrawing.Snaps;
using ZENTEZO.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using System.Windows.Media;
using System.Windows.Shapes;

using Drawing;

namespace CadDrawing.Snaps
{
    public partial class SnapsManager
    {
        List<UIElement> lastsnapcontrols;
        public DrawingPage CurrentPage;
        public WPFDraw DrawingControl;

        public SnapsManager()
        {
            lastsnapcontrols = new List<UIElement>();
        }

        public SnapsPoint  FindSnapsPoint(RayD ray ,bool isfree)
        {
         

            // The loop runs once, with i = 0, and returns inside, so the condition below reduces
            // to isfree.
            foreach (int i in new int[] {0 })
            {
                var eqwsd = CurrentPage.Drawing.RayChange(ray);
                Vector3d v1 = Vector3d.Zero;
                if (new int[] { 0 }.Contains( i) && isfree)
                {
                    // In free mode the ray meets the Z plane, and a positive touch parameter
                    // places the point along the ray from the ray's start.
                    var rsty = eqwsd.PlaneTouchDirection(Vector3d.Z);
                    // A zero or negative parameter instead shifts the ray's start along X by that
                    // parameter.
                    if (rsty > 0)
                        v1 = eqwsd.start +
                        rsty * eqwsd.direction;
                    else
                        v1 = eqwsd.start + Vector3d.X* rsty;
                }
                else
                {


                    // Plane items are ordered by their touch parameter with the ray. The last,
                    // largest one gives a ray from its point i to its point (i+1) % 3, and that
                    // ray's crossing with the pick ray is the point. An empty item list makes Last
                    // throw.
                    var val = CurrentPage.Drawing.FullPlaneItems(out Vector3d allowbound).OrderBy(k => k.Item3.PlaneTouchDirection(eqwsd));
                    v1 = eqwsd.PlaneTouchPoint(new RayD(val.Last().Item4[i].vector, val.Last().Item4[(i + 1) % 3].vector - val.Last().Item4[i].vector)).Item2;
                }

                // Each part's frame-assembly bounding box offers its closest point; the one
                // nearest v1 is mapped back with RayChangeBack.
                var vff= CurrentPage.Drawing.Parts().ConvertNotNull(k=> k.GetFrameAssemblyFromMdl(0, FrameAssemblyKeyPoints.BoundingBox).ClosestPoint( v1)).ToArray();
                if (vff.Length > 0)
                    v1 = CurrentPage.Drawing.RayChangeBack(vff.OrderBy(k=>v1.Distanse(k)).First());

                
                v1 = SnapDrawings(v1, eqwsd);
                return new SnapsPoint(v1.Clone(),Vector3d.ChangeToCoordinate( v1 ,CurrentPage.Drawing.MultipliedCoordinates()), CurrentPage.Drawing.ChangetoLocalPointWithAngle( v1), CurrentPage.Drawing);
            }

            return null;
        }


        
        void DrawSnaps(SnapsPoint point )
        {


            // Old shapes are removed before the list is replaced, or they would stay on the grid.
            if (lastsnapcontrols != null)
                foreach (UIElement eqw in lastsnapcontrols)
                    CurrentPage.wpfdraw.cadgrid.Children.Remove(eqw);
            lastsnapcontrols = new List<UIElement>();

            foreach (var polygon in DrawPointSnap(point))
            {
                CurrentPage.wpfdraw.cadgrid.Children.Add(polygon);
                lastsnapcontrols.Add(polygon);
            }



        }
        /// <summary>
        /// A 50 × 50 square centred on the view point, orange-red for a free point and alice blue
        /// otherwise.
        /// </summary>
        Shape[] DrawPointSnap(SnapsPoint point)
        {
            Vector3d vv1 = CurrentPage.PointToView(point.Screen);
            Polygon v1 = new Polygon();
            v1.StrokeThickness = 2;
            if (point.IsFreePoint)
                v1.Stroke = System.Windows.Media.Brushes.OrangeRed;
            else
                v1.Stroke = System.Windows.Media.Brushes.AliceBlue;
            v1.Points.Add(new System.Windows.Point(vv1.x + 25, vv1.y + 25));
            v1.Points.Add(new System.Windows.Point(vv1.x + -25, vv1.y + 25));
            v1.Points.Add(new System.Windows.Point(vv1.x + -25, vv1.y + -25));
            v1.Points.Add(new System.Windows.Point(vv1.x + 25, vv1.y + -25));

            return new Shape[] { v1 };
        }

        public void DeletePointSnapDrawing()
        {
            if (lastsnapcontrols != null)
                foreach (UIElement eqw in lastsnapcontrols)
                    CurrentPage.wpfdraw.cadgrid.Children.Remove(eqw);
        }

    }
}
