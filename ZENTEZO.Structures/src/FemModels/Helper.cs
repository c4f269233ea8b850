/*
 * Static helpers for building the finite element model. One wraps a column-to-anchor joint into a
 * ConnectionFemModelInfo, and the selectelemetn overloads pick the slab, shear wall or floor that
 * a frame belongs to. Slabs and walls are matched with PointorSegmentGeometry.Clampdistance
 * against fixed tolerances: 0.01 from the frame's polygon centre for slabs and 0.08 from its start
 * point for walls. Floors are matched by building two points along the frame and passing them to
 * FindCloseToLines.
 */
#region

using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.ElementConnectors;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Floors;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.ShearWalls;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.FiniteElements;
using ZENTEZO.Numerics;
using ZENTEZO.SolidL;


#endregion

namespace ZENTEZO.Structures.FemModels
{
    public static class Helper
    {
        #region connect

        internal static ForceConnectElementInfoBase CreateSteelbeamconretebeamconstaint(DetailBase detail,
            Frame concretebeam, Frame steelbeam, PartPlate BasePlate)
        {
            return null;
        }

        internal static ConnectionFemModelInfo CreateFemModelConnector(DetailBase detail,
            IAncharableObject AnchorConcreteElement, Frame[] Columns, PartPlate BasePlate, LinkRelease release)
        {
            var conectioinfo = new ConnectionFemModelInfo();


            // Only Columns[0] is used, so Columns must hold at least one frame. The anchored
            // object is that column's FEModelInfo.EndSideObject.
            var elementinfo1 =
                new ForceConnectFoundationInfo(detail, Columns[0], Columns[0].FEModelInfo.EndSideObject, BasePlate);
            // The release passed in becomes the release at the column's foot, and
            // GetEndReleaseInfos reads it later.
            elementinfo1.Release = release;
            conectioinfo.AddFemConnectionConstarint(elementinfo1);

            return conectioinfo;
        }

        #endregion


        #region find slap to frame

        public static MatSlab selectelemetn(MatSlab[] matslap, Frame frame)
        {
            // An empty array returns null before the frame's centre is computed.
            if (matslap.Length == 0) return null;
            var center = frame.GraphicsData.GetPolygonCenter();
            // The single-slab branch and the loop give the same answer: the first slab within 0.01
            // of the frame's centre, or null if there is none.
            if (matslap.Length == 1)
            {
                var clampdistance = PointorSegmentGeometry.Clampdistance(center, matslap[0]
                    .GraphicsData);
                if (clampdistance < 0.01)
                {
                    return matslap[0];
                }

                return null;
            }
            else
            {
                foreach (var matslab in matslap)
                {
                    var clampdistance =
                        PointorSegmentGeometry.Clampdistance(center, matslab
                            .GraphicsData);
                    if (clampdistance < 0.01)
                    {
                        return matslab;
                    }

                }
            }

            return null;
        }
        public static ShearWall selectelemetn(ShearWall[] shearwalls
            , bool forcefindshearwall, Frame frame, out SurfaceEdgeConnectivityModel edgemodel)
        {
            // edgemodel is never assigned after this line, so it is null on every return.
            edgemodel = null;
            var startpoint = frame.GraphicsData.StartPoint;
            ShearWall shearwall = null;
            for (var index = 0; index < shearwalls.Length; index++)
            {
                var element = shearwalls[index];
                var result = PointorSegmentGeometry.Clampdistance(startpoint, element.GraphicsData);
                // A wall within 0.08 of the start point is taken at once and ends the loop.
                if (result < 0.08)
                {
                    shearwall = element;
                    break;
                }

                // With forcefindshearwall set, a wall that contains the start point is taken but
                // the loop continues, so a later match replaces it. For example, walls [A contains
                // the point, B at 0.05] give B.
                if (forcefindshearwall)
                {
                    if (element.GraphicsData.IsPointInPolygon(startpoint) == LocationType.INRGN)
                    {
                        shearwall = element;
                    }
                }
            }
            if (shearwall == null) return null;

            return shearwall;
        }

        /// <summary>
        /// Builds two points along the frame and returns the floor closest to that line among those
        /// found near the end point. When a start or end lies in the geometry and floors are found
        /// near that point, the polygon centre is used in place of that point.
        /// </summary>
        public static Floor selectelemetn(Floor[] floors, Frame frame)
        {
            var domainpoints = new List<Vector3d>();
            List<Floor> floors1;
            List<Floor> floors2;
            // When the start lies in the frame's geometry and a floor is within 0.01 of it, the
            // polygon centre stands in for the start point on the line.
            if (frame.PointInGeometryStart)
            {
                floors1 = floors.GetCloseToPoint3D(frame.StartPoint, 0.01);
                if (floors1.Count > 0)
                {
                    domainpoints.Add(frame.GraphicsData.GetPolygonCenter());
                }
                else
                {
                    domainpoints.Add(frame.StartPoint);
                }
            }
            else
            {
                floors1 = floors.GetCloseToPoint3D(frame.StartPoint, 0.01);
                domainpoints.Add(frame.StartPoint);
            }
            if (frame.PointInGeometryEnd)
            {
                floors2 = floors.GetCloseToPoint3D(frame.EndPoint, 0.01);
                // This tests floors2, the set just computed for the end point.
                if (floors2.Count > 0)
                {
                    domainpoints.Add(frame.GraphicsData.GetPolygonCenter());
                }
                else
                {
                    domainpoints.Add(frame.EndPoint);
                }
            }
            else
            {
                // When the end is not in the geometry, the candidate floors are the ones found
                // near the start point.
                floors2 = new List<Floor>();
                floors2.AddRange(floors1);
                domainpoints.Add(frame.EndPoint);
            }
            // Each branch adds one point, so the line runs from the start-side point to the
            // end-side point. No candidate floors gives null; otherwise the result is the first
            // item that FindCloseToLines returns.
            return domainpoints.Count == 1 || floors2.Count == 0 ? null : floors2.FindCloseToLines(domainpoints.ToArray()[0],
                domainpoints.ToArray()[1], out _).Item1;
        }

        #endregion
    }
}
