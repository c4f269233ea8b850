/*
 * Derives a connection plane, and sometimes a connection surface, from one or more frames for use
 * as a position constraint. GetConstarintsPlane either returns nothing, or uses a plane built from
 * the first frame's axis, or searches frame by frame and falls back to that first-frame plane when
 * the search yields nothing. Both paths share one strategy switch on ForcePlaneDistType.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Models;
using System;
using static ZENTEZO.Structures.StructurePreferences;

namespace ZENTEZO.Structures.Alings.PositionConstarints
{
    public class PlaneConstarintsFromFrames : PlaneConstarints
    {
        public bool ForceFindSurface;
        /// <summary>
        /// Plane gives the plane perpendicular to the axis with no surface; Enuzak asks the
        /// preferences and falls back to the perpendicular plane when the result is zero; any other
        /// value keeps the preferences plane as is and drops the surface.
        /// </summary>
        public PlaneForceDirType ForcePlaneDistType;
        /// <summary>
        /// When true, GetConstarintsPlane skips the per-frame search and uses the first-frame
        /// plane.
        /// </summary>
        public bool UseCenterLinePlane;
        /// <summary>
        /// When true and more than one frame is held, GetConstarintsPlane returns no plane.
        /// </summary>
        public bool OnlyControlPlane = false;


        /// <summary>
        /// Only stores the inputs; UseCenterLinePlane and OnlyControlPlane stay false until set.
        /// </summary>
        public PlaneConstarintsFromFrames(Vector3d planeforcedir,Frame[] frames,bool forcefindsurface = false, PlaneForceDirType forcedirtype = PlaneForceDirType.Enuzak
            ) : base()
        {
            Planeforcedir = planeforcedir;
            Frames = frames;
            ForceFindSurface = forcefindsurface;
            ForcePlaneDistType = forcedirtype;
        }

        /// <summary>
        /// The direction the constraint plane is forced to face.
        /// </summary>
        public Vector3d Planeforcedir { get; set; }


        public override bool IsCurvedFrameSurface()
        {
            return true;
        }

        public Frame[] Frames { get; set; }

        #region MyRegion

        /// <summary>
        /// Needs at least one frame. The first frame's axis is replaced by the cross product of the
        /// perpendicular plane's Vector1 with that axis, a direction at right angles to both,
        /// before the strategy is applied.
        /// </summary>
        PlaneD FindPlaneForce(out ConnectionSurface surf)
        {
            var dir = Frames[0].DirectionZ.Normalized;
            dir = Vector3d.CrossProduct(ModelUtilities.GetConnectionPlanePerpendicularToAxis(dir).Vector1, dir);
            PlaneD plane;
            if (ForcePlaneDistType == PlaneForceDirType.Plane)
            {
                surf = null;
                plane = ModelUtilities.GetConnectionPlanePerpendicularToAxis(dir);
            }
            else if (ForcePlaneDistType == PlaneForceDirType.Enuzak)
            {
                plane = ModelUtilities.GetConnectionPlaneByPreferences(dir, Preferences, out surf);
                if (plane.IsZero)
                {
                    surf = null;
                    plane = ModelUtilities.GetConnectionPlanePerpendicularToAxis(dir);
                }
            }
            else
            {
                surf = null;
                plane = ModelUtilities.GetConnectionPlaneByPreferences(dir, Preferences, out _);
            }
            return plane;
        }
        #endregion
        /// <summary>
        /// With a position and two or more frames, the nearest frame decides. Otherwise, without a
        /// position the first non-null frame's plane is returned; with a position and one frame,
        /// the plane is returned only when the position equals its start or end point, else null so
        /// the caller falls back.
        /// </summary>
        PlaneD? FindResultFull(out ConnectionSurface surf, Vector3d? pos)
        {
            surf = null;
            if (this.Frames != null && Frames.Length > 0)
            {
                double d = double.MaxValue;
                if (pos != null && Frames.Length != 1)
                {
                    var x = findnearestframe(pos.Value);
                    return findplane(x, Planeforcedir,out surf);
                }
                else
                    foreach (var item in Frames)
                    {
                        var plane = findplane(item, Planeforcedir, out surf);
                        if (plane != null)
                        {
                            if (pos != null)
                            {
                                var y = Math.Abs(plane.Value.GetDistance(pos.Value));
                                if (item.StartPoint == pos.Value || item.EndPoint == pos.Value)
                                    return plane;
                                else if (y < d)
                                {
                                    d = y;
                                }
                            }
                            else
                            {
                                return plane;
                            }
                        }
                        else
                        {
                            continue;
                        }
                    }
            }
            return null;
        }
        /// <summary>
        /// Same strategy switch as FindPlaneForce but on the frame's own axis; a null frame yields
        /// no plane and no surface.
        /// </summary>
        PlaneD? findplane(Frame frame, Vector3d planeforcedir, out ConnectionSurface resultsurface)
        {
            if (frame != null)
            {
                PlaneD plane;
                var dir = frame.DirectionZ.Normalized;
                if (ForcePlaneDistType == PlaneForceDirType.Plane)
                {
                    resultsurface = null;
                    plane = ModelUtilities.GetConnectionPlanePerpendicularToAxis(dir);
                }
                else if (ForcePlaneDistType == PlaneForceDirType.Enuzak)
                {
                    plane = ModelUtilities.GetConnectionPlaneByPreferences(dir, Preferences, out resultsurface);
                    if (plane.IsZero)
                    {
                        resultsurface = null;
                        plane = ModelUtilities.GetConnectionPlanePerpendicularToAxis(dir);
                    }
                }
                else
                {
                    resultsurface = null;
                    plane = ModelUtilities.GetConnectionPlaneByPreferences(dir, Preferences, out _);
                }
                return plane;
            }
            resultsurface = null;
            return null;
        }

        /// <summary>
        /// A frame starting or ending exactly at the position is returned at once; otherwise the
        /// frame with the smallest computed distance wins, the earliest on ties.
        /// </summary>
        Frame findnearestframe(Vector3d pos)
        {
            Frame result = null;
            double d = double.MaxValue;

            foreach (var item in Frames)
            {
                if(item.StartPoint == pos || item.EndPoint == pos)
                    return item;

                var axis = item.DirectionZ.Normalized;
                // For unit axis a and offset v, a×(a×v) is minus v's part perpendicular to a, so
                // the distance grows with both sideways and along-axis offset; e.g. axis (0,0,1),
                // start at origin, pos (3,0,5) gives point (-3,0,0) and distance √61.
                var dirpos = Vector3d.CrossProduct(axis, Vector3d.CrossProduct(axis, pos - item.StartPoint));
                var dis = pos.GetDistance(item.StartPoint + dirpos);
                if (dis < d)
                {
                    d = dis;
                    result = item;
                }
            }
            return result;
        }
        public override PlaneD? GetConstarintsPlane(out ConnectionSurface surf, Vector3d? pos = null)
        {
            // Checked before UseCenterLinePlane, so it takes precedence.
            if (OnlyControlPlane && Frames.Length > 1)
            {
                surf = null;
                return null;
            }
            if (UseCenterLinePlane)
            {
                surf = null;
                return FindPlaneForce(out _);
            }
            else
            return FindResultFull(out surf, pos) ?? FindPlaneForce(out surf);
        }
    }
}
