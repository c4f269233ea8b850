/*
 * Builds the visual solids of a weld between two points P1 and P2, held in the host connection's
 * local coordinates. Each point has a direction and a weight, a1 and a2. Dir1 and Dir2 are stored
 * as offsets from P1 and P2 and read back as points. Changing P1 or P2 updates the parent
 * connection's references. GetCutSolid makes two connection surfaces out of these values and works
 * only for the WeldVisual option, and GetSolidCutShape cuts with one plane at each point.
 */
using System;
using System.Collections.Generic;
using Drawing.Entities;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.Models;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    public class WeldSolidCut:CutSolid
    {
        private IContainModel mainmodel;
        private float dir1angle;
        private float dir2angle;

        public Vector3d P1 { get => p1;set
            {
                if (p1==value)
                {
                    return;
                }
                p1 = value; 
                OnProperyChanged();
                // Beyond the change notice, the parent connection found through GetNotCloneNode is
                // asked to refresh its references and element.
                GetNotCloneNode().GetParentByChild(this).UpdateReferanceAndElement(); } }
        public Vector3d P2 { get => p2; set 
            {
                if (p2 == value)
                {
                    return;
                }
                p2 = value;
                OnProperyChanged();
                GetNotCloneNode().GetParentByChild(this).UpdateReferanceAndElement();
            } }

        /// <summary>
        /// Dir1 is kept relative to P1: the setter stores value minus P1 and the getter adds P1
        /// back. For example, with P1 (1,0,0), setting (1,2,0) stores the offset (0,2,0).
        /// </summary>
        public Vector3d Dir1 { get => p1 + Vector3d.WVal(p1dir + Vector3d.Zero); set
            {
                value-= p1 + Vector3d.Zero; 
                if (p1dir==value)
                {
                    return;
                }
                p1dir = value; OnProperyChanged();
            } }
        public Vector3d Dir2 { get => p2 + Vector3d.WVal(p2dir + Vector3d.Zero); set
            {
                value -= p2 + Vector3d.Zero;
                if (p2dir == value)
                {
                    return;
                }
                p2dir = value; OnProperyChanged();
            } }
        public float a1 { get => dir1angle; set
            {
                if (dir1angle==value)
                {
                    return;
                }
                dir1angle = value; OnProperyChanged();
            } }
        public float a2 { get => dir2angle; set
            {
                if (dir2angle == value)
                {
                    return;
                }
                dir2angle = value; OnProperyChanged();
            } }

        public WeldSolidCut( IContainModel model, DetailBase parentconnection,Vector3d p1,Vector3d p2, Vector3d dir1, Vector3d dir2,float dir1a, float dir2a) :base()
        {


           


            // The points must be set before the directions, because the Dir setters subtract P1
            // and P2. Directions are found from the global points p1 and p2, not the local ones.
            this.P1 = parentconnection.GlobalToLocalCoordinate( p1) ;
            this.P2 = parentconnection.GlobalToLocalCoordinate(p2);
            this.Dir1 = parentconnection.FindDirectionFromGlobalPoint(dir1,p1);
            this.Dir2 = parentconnection.FindDirectionFromGlobalPoint(dir2,p2);


            this.a1 = dir1a;
            this.a2 = dir2a;

            this.mainmodel = model;

            if (model is StructureElement)
            {
                AddConnectedElement((StructureElement)model);
            }
        }



        internal override void AddCutToConnectedElements()
        {
            if (mainmodel is StructureElement)
            {
                AddConnectedElement((StructureElement)mainmodel);
            }
        }
        protected override void UnLoadInner()
        {
            base.UnLoadInner();

            // Rewrites the stored fields from the public getters, so each direction offset is
            // taken again as Dir minus its point.
            p1 = P1;p2 = P2;p1dir = Dir1 - (p1 + Vector3d.Zero);p2dir = Dir2 - (p2 + Vector3d.Zero);
        }

        public override bool IsEnableForFrameGraphicPoints(Frame frame)
        {
            return true;
        }

        public override Solid[] GetCutSolid(ModelSolidOption option)
        {
            if (option != ModelSolidOption.WeldVisual)
            {
                // Any option other than WeldVisual throws.
                throw new Exception();
            }
            else
            {
                List<Solid> solids = new List<Solid>();
                // a1 shares 90 between the two surfaces: the first turns Dir1 by -90*(1-a1) and
                // the second by -90*a1. For example, a1 = 0.25 gives -67.5 and -22.5.
                var l1 = P1+ Vector3d.AngleAt(Dir1,-90 * (1- a1));
                var l2 = P2 + Vector3d.WVal(Dir2 + Vector3d.Zero);

                // Inside this method p1 names the first surface and hides the field, while p2
                // below is still the field.
                var p1= new ConnectionSurface(l1, l2,null, ((IContainModel)mainmodel));
                var v2 = Vector3d.Zero.GetNormaldAtFor3Point(p2, l1, new Vector3d(Dir2.x, Dir2.y, p2.z));
                var v22 = Vector3d.Zero.GetNormaldAtFor3Point(p2, l2, new Vector3d(Dir1.x, Dir1.y, p2.z));

                // l32 is found from two lines out of the origin, along normals of planes through
                // the field p2 and the two end points.
                var l32 = Vector3d.Zero.FindAt3Line(new Line(Vector3d.Zero, v2),new Line(Vector3d.Zero, v22));
                p1.UpdateSurfaceData([l32,P2,P1]);

                var ss = p1.GetSolid(false, ModelSolidOption.WeldVisual);

                var l11 = P1 - Vector3d.AngleAt(Dir1,-90 * a1);
                var l22 = P2 + Vector3d.WVal(Dir2 + Vector3d.Zero);

                var p2bb = new ConnectionSurface(l22, l11, null, (IContainModel)mainmodel);

                var v11 = Vector3d.Zero.GetNormaldAtFor3Point(p2, P1, Dir1);
                // The third point of the second surface lies 0.75 times the normal v11 away from
                // P1.
                var l311 = P1 + v11 * 0.75f;

                p2bb.UpdateSurfaceData([P2,P1, l311]);
                var p22 = p2bb.GetSolid(false, ModelSolidOption.WeldVisual);

                solids.Add(ss);
                solids.Add(p22);

                return solids.ToArray();
            }
        }
        /// <summary>
        /// Each plane is built from its direction point and placed at its weld end point.
        /// </summary>
        public override SolidCutShape GetSolidCutShape()
        {
            return new SolidCutShape(
                new SolidCutPart(P1,new Plane(Dir1))
                , new SolidCutPart(P2, new Plane(Dir2))
                );
        }

       
    }
}
