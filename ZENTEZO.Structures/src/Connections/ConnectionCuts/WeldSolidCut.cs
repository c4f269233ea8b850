/*
 * Cuts a weld model using two points, two directions and the two floats a1 and a2, all taken at
 * construction, within a parent detail. When unloaded, it relinks the cut model and rebuilds its
 * cut entities. Its solid builds the graphics bodies of its entities and subtracts every tool in
 * the option from each body whose area is a number. The remaining surfaces are collected into one
 * solid, expressed in the coordinates of option.InitialCuttedElement. As a cut shape, it adds the
 * polygon surfaces of its cut entities to a difference-type shape.
 */
using CoreApi.AutoSaving;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Numerics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    public partial class WeldSolidCut : CutSolid
    {

        #region Constructors
        /// <summary>
        /// ParentDetail is set first. The model stored as CuttedElement is what
        /// AddCutToConnectedElements links.
        /// </summary>
        public WeldSolidCut(IContainModel model, DetailBase parentconnection, Vector3d p1, Vector3d p2, Vector3d dir1, Vector3d dir2, float dir1a, float dir2a)
        {
            ParentDetail    = parentconnection;
            this.P1         = p1;
            this.P2         = p2;
            Dir1            = dir1;
            Dir2            = dir2;
            a1              = dir1a;
            a2              = dir2a;
            CuttedElement   = model;
        }

        #endregion


        #region OverrideMethods
        internal override void AddCutToConnectedElements()
        {
            // The Contains check keeps the element from being added twice when this method runs
            // again.
            if(ConnectedElements.Contains(CuttedElement) == false)
            {
                ConnectedElements.Add(CuttedElement);
            }
        }


        /// <summary>
        /// The model link is restored before the entities are rebuilt.
        /// </summary>
        protected override void UnLoadInner()
        {
            AddCutToConnectedElements();
            ConnectionCuts = CreateCutEntities();
        }
        public override bool IsEnableForFrameGraphicPoints(Frame frame)
        {
            return true;
        }
        #endregion


        #region Properties

        public Vector3d P1 { get; set; }
        public Vector3d P2 { get; set; }
        public Vector3d Dir1 { get; set; }
        public Vector3d Dir2 { get; set; }
        public float a1 { get; set; }
        public float a2 { get; set; }

        public override Solid[] GetCutSolid(ModelSolidOption option)
        {

            // A mirrored or rotated option gives no solid at all.
            if (option.Mirrored == true || option.Rotated == true)
            {
                return new Solid[0];
              
            }
            else
            {

                // With a changed IFC placement, the solid sits on world coordinates, moved by the
                // option's translation and given its X, Y and Z axes. Otherwise it takes the
                // position of the initial cut element.
                if (option.ChangeRelativeIfcPlacement == true)
                {



                    Solid s = new Solid(new SolidPosition(SolidPosition.PositionOption.OnWorld));

                    s.WorldCoordinates.Translate(option.TransAppliedAndDirectionOption.trans.Vector);

                    s.WorldCoordinates.SetStandartWorldVectors(
                            option.TransAppliedAndDirectionOption.dirX.Vector,
                            option.TransAppliedAndDirectionOption.dirY.Vector,
                            option.TransAppliedAndDirectionOption.dirZ.Vector);

                    GltfTree temptree = new GltfTree(CreateEntities());

                    for (int i = 0; i < temptree.Entities.Count; i++)
                    {
                        Entity ent = temptree.Entities[i];

                        if (ent is IGraphicsBody solideleman)
                        {
                            // Bodies whose area is NaN are skipped, so they never enter the
                            // subtraction.
                            if (double.IsNaN(solideleman.SolidPolySurface.Area()) == false)
                            {
                                // In this branch, every tool is used through the B-rep of the
                                // first solid it returns.
                                foreach (SolidBrep body in solideleman.SolidBrep.CutFromThis(option.Tools.Select(x => x.GetSolid(option)[0].SolidBrep).ToList()))
                                {
                                    s.SolidSurface.AddPolygonSurface(body.SolidSurface.ChangeSolidCoordinateSystem(option.InitialCuttedElement.WorldCoordinates));
                                }
                            }
                        }
                    }

                    return new Solid[] { s };
                }
                else
                {



                    Solid s = new Solid(option.InitialCuttedElement.SolidPosition);

                    GltfTree temptree = new GltfTree(CreateEntities());
                    for (int i = 0; i < temptree.Entities.Count; i++)
                    {
                        Entity ent = temptree.Entities[i];

                        if (ent is IGraphicsBody solideleman)
                        {
                            if (double.IsNaN(solideleman.SolidPolySurface.Area()) == false)
                            {
                                // A tool whose solid creator is a model uses its first solid's
                                // B-rep. Any other tool is taken as a SolidCutShape and supplies
                                // the solids from CreateIFCSolidByIntersectedConsider.
                                foreach (SolidBrep body in solideleman.SolidBrep.CutFromThis(option.Tools.SelectMany(x => x.GetSolidCreator() is IContainModel ? new List<SolidBrep> { x.GetSolid(option)[0].SolidBrep } : (x as SolidCutShape).CreateIFCSolidByIntersectedConsider().ToList()).ToList()))
                                {
                                    s.SolidSurface.AddPolygonSurface(body.SolidSurface.ChangeSolidCoordinateSystem(option.InitialCuttedElement.WorldCoordinates));
                                }
                            }
                        }
                    }

                    return new Solid[] { s };


                }
            }
        }
        public override SolidCutShape GetSolidCutShape()
        {

            Entity[] plane1 = CreateCutEntities();

            // Entities that are not graphics bodies add nothing to the shape.
            SolidCutShape shape = new SolidCutShape(SolidL.CutType.DifferenceConsider);
            foreach (Entity item1 in plane1)
            {
                if (item1 is IGraphicsBody body)
                {
                    shape.AddPolygonSurface(body.SolidPolySurface);
                }

            }

            return shape;
        }

        #endregion
    }
}
