/*
 * Ribbed floor section that lays out rib beams over a floor's plan. GetBeamPoints gets a local
 * origin and axes from the base class and uses the floor frame's section outline as the boundary.
 * Supporting perpendicular frames become holes cropped to that boundary. Lines one rib pitch apart
 * cut the boundary into rib starts and ends. Each rib becomes a BeamData at the negative total
 * height, with the cropped holes attached to its first point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Graphics;
using SectionDesigner.SectionRegions;
using System.Xml.Serialization;
using CoreApi.AutoSaving;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.StructureElements.Floors
{
    public class FloorSectionDişli : FloorSection
    {

        /// <summary>
        /// Rib width; together with the gap below it forms the rib pitch, and that sum must be
        /// positive for any rib to be laid out.
        /// </summary>
        public System.Single DişGenişliği { get; set; }
        public System.Single DişLerArasıMesafe { get; set; }

        /// <summary>
        /// Total height; each rib point takes its negative as PointData's second argument.
        /// </summary>
        public System.Single ToplamYukseklik {
            get;
            set;
        
        }

        public override float GetFullFloorHeight()
        {
            return base.GetFullFloorHeight();
        }



        /// <summary>
        /// Frames is passed as null, so holes come only from floor.SupportingDikFrames. If the base
        /// setup fails, bound stays null, creategedata returns nulls and the result is an empty
        /// array.
        /// </summary>
        public BeamData[] GetBeamPoints(Floor floor, Vector3d direction)
        {



            Vector3d origin;
            Vector3d v1;
            Vector3d v2;
            Vector3d normal;
            Vector2d[] bound;
            Vector2d[][] holes;



            Frame[] Frames = null;
            Frame[] dikconnectedframes = null;
            createclippedarea(floor, Frames, dikconnectedframes, direction, out origin, out v1, out v2, out normal, out bound, out holes);
            BeamData[] result = GetBeamPointsinner(bound, holes, bound, holes, direction, origin, v1, v2, normal);


            return result.Select(beamData=>
            {
                // Every rib gets the same holes array, not a copy of its own.
                beamData.P1.ClosedLoopHoles = holes;
                return beamData;
            }).ToArray();
        }

        /// <summary>
        /// Returns false with null bound and holes when the base cannot set up the origin and axes.
        /// Otherwise holes from the perpendicular frames come first, then those from the given
        /// frames, and each is cropped to the bound.
        /// </summary>
        private bool createclippedarea(Floor floor,Frame[] frames, Frame[] dikconnectedframes, Vector3d direction,out Vector3d origin, out Vector3d v1, out Vector3d v2, out Vector3d normal, out Vector2d[] bound, out Vector2d[][] holes)
        {

            bool result = base.CreateCommonAreaProps(floor, frames, direction, out origin, out v1, out v2, out normal);
            if (!result)
            {
                bound = null;
                holes = null;
                return false;

            }


            Vector2d[] boundPoints =getframeareapoints(floor.Frame,origin,v1,v2);
            List<Vector2d[]> holesList = new List<Vector2d[]>();

            foreach (var item in floor.SupportingDikFrames)
            {
                var dikpoints = getdikframearea(floor,item,origin,v1,v2,normal);
                holesList.Add(dikpoints);
            }

            // A null frames array is treated as empty.
            foreach (var item in frames ?? new Frame[0])
            {
                var framepoints = getframeareapoints(item, origin, v1, v2);
                holesList.Add(framepoints);
            }

            List<Vector2d[]> cleanedHoles=new List<Vector2d[]>();
            foreach (var hole in holesList)
            {
                Vector2d[] na;
                var result1 = hole.Crop(boundPoints, out na);
                if (result1 is  Vector2d[] vv)
                {
                    cleanedHoles.Add(vv);
                }
                else
                {
                    //hatalı hole
                    //şimdilik oluşan hatalı hole
                    //atılıyor

                }

            }

            bound = boundPoints;
            holes = cleanedHoles.ToArray();

            return true;
        
        
        
        }

        /// <summary>
        /// The origin is subtracted after the basis change, so it is taken in the rotated
        /// coordinates.
        /// </summary>
        private Vector2d[] getframeareapoints(Frame frame,Vector3d origin,Vector3d v1,Vector3d v2)
        {
            //clip işlemi için frame alanındaki noktalar alınıyor
            Matrix4d mat=Matrix4d.BasisChange(v1, v2);
            Vector2d[] result= frame.Calculation.Section.Region.XYBoundPointsArray.Select(x => (((Vector3d)x).Rotate(mat) - origin).ToXY).ToArray();
            return result;
        }


        private Vector2d[] getdikframearea(Floor floor, Frame Frame, Vector3d origin, Vector3d v1, Vector3d v2, Vector3d normal)
        {
            // Half the floor frame's smaller dimension is the least distance kept from the start
            // and end; half its larger dimension is the depth on each side of the normal.
            float floordikframewidth = Math.Min(floor.Frame.GetWidth(), floor.Frame.GetHeight()) * 0.5f;

            Vector3d[] points;
            // A frame starting at the floor's start coordinate uses its left perpendicular points,
            // and any other frame uses its right ones.
            if (Frame.StartNode.Coordinate == floor.StartCoordinate)
                points = Frame.GetLeftPerpendicularPoints();
            else
                points = Frame.GetRightPerpendicularPoints();

            var depth = Math.Max(floor.Frame.GetWidth(), floor.Frame.GetHeight() ) * 0.5f;
            // Each point is copied at +depth and at -depth along the normal, +depth copies first,
            // so n points give 2n.
            points = points.Select(x => x.Translate(normal * (depth))).Concat(points.Select(x => x.Translate(normal * (-depth)))).ToArray();
            Matrix4d mat = Matrix4d.BasisChange(v1, v2);
            Vector2d start = (((Vector3d)points[0]).Rotate(mat) - origin).ToXY;
            Vector2d end = (((Vector3d)points[3]).Rotate(mat) - origin).ToXY;

            // Start and end come from points[0] and points[3] in the rotated basis, so at least
            // two perpendicular points are needed.
            Vector2d dir = ((Vector3d)(end - start)).Normalized.ToXY;
            var points2d = points.Select(x => x.ToXY);



            points2d=points2d.Select(x =>
            {
                Vector2d pp = x;

                // The test reads start and end, not pp, so every point gets the same shift. For
                // example, width 0.15 and |start·dir| 0.05 move all points 0.1 along dir, and 0.15
                // or more moves nothing.
                float val = (float)Math.Abs(Vector2d.Dot(start, dir));


                if (val < floordikframewidth)
                    pp = pp + dir * (floordikframewidth - val);
                val = (float)Math.Abs(Vector2d.Dot(end, dir));
                if (val < floordikframewidth)
                    pp = pp - dir * (floordikframewidth - val);


                return pp;
            });

            return points2d.ToArray();
            
        
        }


        /// <summary>
        /// Each adjacent pair of edge start points adds the first point, their midpoint and the
        /// second point. Edges starting at A, B, C give A, AB, B, B, BC, C, C. A single edge gives
        /// only its start, and an empty array throws in Last().
        /// </summary>
        public Vector2d[] splitedges(RegionEdgeBase[] edges)
        {
            List<Vector2d> result = new List<Vector2d>();
            for (int i = 0; i < edges.Length - 1; i++)
            {
                Vector3d curr = edges[i].GetPoint(0);
                Vector3d next = edges[i + 1].GetPoint(0);

                Vector3d divNext = curr.Lerp(next, 0.5f);

                result.Add(curr.ToXY);
                result.Add(divNext.ToXY);
                result.Add(next.ToXY);
            }

            result.Add(edges.Last().GetPoint(0).ToXY);
            return result.ToArray();
        }


        /// <summary>
        /// The start and end points of the ribs over the plane, between its holes.
        /// </summary>
        private void creategedata(Vector2d[] planepoints, Vector2d[][] holes ,out Vector2d[] edgebaş , out Vector2d[] edgeson)
        {
            edgebaş = null;
            edgeson = null;
            // The ribs run along the local x axis, one in the middle of each rib pitch (rib width
            // plus the gap between ribs) across the plane; each rib goes between the crossings of
            // its line with the outline and the holes, taken in pairs.
            double pitch = DişGenişliği + DişLerArasıMesafe;
            // A zero or negative pitch would never move y forward, so the method returns the null
            // outputs instead.
            if (planepoints == null || pitch <= 0)
                return;
            var loops = new[] { planepoints }.Concat(holes ?? new Vector2d[0][]).ToArray();
            var starts = new List<Vector2d>();
            var ends = new List<Vector2d>();
            // Lines start half a pitch above the lowest outline point: y from 0 to 1 with width
            // 0.2 and gap 0.3 gives lines at 0.25 and 0.75.
            for (double y = planepoints.Min(p => p.y) + pitch / 2; y < planepoints.Max(p => p.y); y += pitch)
            {
                // The half-open test counts a vertex on the line once and skips horizontal edges,
                // so the denominator is never zero. A 0-to-2 square with a 0.5-to-1.5 hole gives x
                // 0, 0.5, 1.5, 2, so the ribs run 0 to 0.5 and 1.5 to 2; with an odd count, the
                // last x is left unpaired.
                var xs = loops.SelectMany(loop => loop.Select((p, i) => (p, q: loop[(i + 1) % loop.Length])))
                    .Where(e => (e.p.y <= y) != (e.q.y <= y))
                    .Select(e => e.p.x + (y - e.p.y) * (e.q.x - e.p.x) / (e.q.y - e.p.y)).OrderBy(x => x).ToArray();
                for (int i = 0; i + 1 < xs.Length; i += 2)
                {
                    starts.Add(new Vector2d(xs[i], y));
                    ends.Add(new Vector2d(xs[i + 1], y));
                }
            }
            edgebaş = starts.ToArray();
            edgeson = ends.ToArray();

        }


        private BeamData[] GetBeamPointsinner(Vector2d[] planepoints, Vector2d[][] holes, Vector2d[] planepoints_beamisidekontrol, Vector2d[][] holes_beamisidekontrol,
            Vector3d direction, Vector3d origin, Vector3d v1, Vector3d v2, Vector3d normal)
        {
            Vector2d[] a1baş=null;
            Vector2d[] a1son = null;

            Vector2d[] a2baş = null;
            Vector2d[] a2son = null;




            creategedata(planepoints, holes, out a1baş, out a1son);


            creategedata(planepoints_beamisidekontrol, holes_beamisidekontrol, out a2baş, out a2son);


            List<BeamData> beamData = new List<BeamData>();

            if (a1baş == null || a1son == null)
                return beamData.ToArray();

            float h = ToplamYukseklik;
            // One Boundry beam per rib; starts and ends are filled together, so they share
            // indices.
            for (int i = 0; i < a1baş.Length; i++)
            {
                BeamData beamdata0 = new BeamData();
                beamdata0.Type = BeamDataType.Boundry;

                beamdata0.P1 = new PointData((Vector3d)a1baş[i], -h, new Vector3d());
                beamdata0.P2 = new PointData((Vector3d)a1son[i], -h, new Vector3d());

                // The floor normal becomes the beam's local y, and the requested direction becomes
                // its local z.
                beamdata0.SetLocalY(normal);
                beamdata0.SetLocalZ(direction);
                beamData.Add(beamdata0);
            }

            return beamData.ToArray();



        }


        private float getdolrdurmaalzememetrekare(LoadInfos loadinfo)
        {
            return 60600;
        }
        public override double GetUnitAreaWeight(LoadInfos loadinfo, FrameConcreteMaterial malzeme)
        {
            return base.GetUnitAreaWeight(loadinfo, malzeme);
        }
    }
}
