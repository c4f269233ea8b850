using Microsoft.Win32;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Sheetings;
using System;
using System.Collections.Generic;
using System.Linq;
using SectionDesigner;
using ZENTEZO.SolidL;

// The first-commit copies of the stair, clashing with the built ones: left out of the build
// (ZENTEZO.Structures.csproj); moved here unchanged from Stair.2.cs.
namespace ZENTEZO.Structures.StructureGroups.Stairs
{
    partial class Stair
    {
        /// <summary>
        /// Deep-copies every frame, optionally transforms it, and then rebuilds the rigid links so
        /// they point at the cloned frames rather than the originals.
        /// </summary>
        public override StructureGroup CreateCopy(CopyData data)
        {
            Stair clone = new Stair();


            try
            {
                for (int i = 0; i < Beams.Count; i++)
                {
                    var Beam = ObjectCopier.Copy<SteelBeam>(Beams[i]);

                    if (data.TranformationMatrix != null)
                    {

                        // The work plane and the transform are rebuilt for every frame. If the
                        // plane yields no coordinate system, the frame is copied untransformed.
                        CoordinateSystem2d worldcoordinatesystem = data.Work.WorkplainGeometricPlane.ToCoordinateSystem2d();

                        ZENTEZO.Structures.Structure3DTransform copyOperationMatrix = new ZENTEZO.Structures.Structure3DTransform(data.TranformationMatrix);

                        if (worldcoordinatesystem != null)
                        {
                            var point3d = Beam.Start.Copy3DModelToGlobalSpace(copyOperationMatrix, worldcoordinatesystem);

                            Beam.Start = Beam.CreateGlobalPointInside(point3d);

                            point3d = Beam.End.Copy3DModelToGlobalSpace(copyOperationMatrix, worldcoordinatesystem);

                            Beam.End = Beam.CreateGlobalPointInside(point3d);
                        }
                    }

                    clone.Beams.Add(Beam);

                    // Each copied frame is chained to the one before it in the same list. A
                    // failure to link is ignored and the copy carries on.
                    if (i - 1 >= 0)
                    {


                            try
                            {
                                Beam.AddPredecessor(clone.Beams[i - 1]);
                            }
                            catch (Exception e)
                            {

                            }
                    }
                }


                for (int i = 0; i < Sahanlık2.Count; i++)
                {
                    var Beam = ObjectCopier.Copy<SteelBeam>(Sahanlık2[i]);

                    if (data.TranformationMatrix != null)
                    {

                        CoordinateSystem2d worldcoordinatesystem = data.Work.WorkplainGeometricPlane.ToCoordinateSystem2d();

                        ZENTEZO.Structures.Structure3DTransform copyOperationMatrix = new ZENTEZO.Structures.Structure3DTransform(data.TranformationMatrix);

                        if (worldcoordinatesystem != null)
                        {
                            var point3d = Beam.Start.Copy3DModelToGlobalSpace(copyOperationMatrix, worldcoordinatesystem);

                            Beam.Start = Beam.CreateGlobalPointInside(point3d);

                            point3d = Beam.End.Copy3DModelToGlobalSpace(copyOperationMatrix, worldcoordinatesystem);

                            Beam.End = Beam.CreateGlobalPointInside(point3d);
                        }
                    }

                    clone.Sahanlık2.Add(Beam);

                    if (i - 1 >= 0)
                    {

                            try
                            {
                                Beam.AddPredecessor(clone.Sahanlık2[i - 1]);



                            }
                            catch (Exception e)
                            {

                            }
                        

                    }
                }


                for (int i = 0; i < Sahanlık1.Count; i++)
                {
                    var Beam = ObjectCopier.Copy<SteelBeam>(Sahanlık1[i]);

                    if (data.TranformationMatrix != null)
                    {

                        CoordinateSystem2d worldcoordinatesystem = data.Work.WorkplainGeometricPlane.ToCoordinateSystem2d();

                        ZENTEZO.Structures.Structure3DTransform copyOperationMatrix = new ZENTEZO.Structures.Structure3DTransform(data.TranformationMatrix);

                        if (worldcoordinatesystem != null)
                        {
                            var point3d = Beam.Start.Copy3DModelToGlobalSpace(copyOperationMatrix, worldcoordinatesystem);

                            Beam.Start = Beam.CreateGlobalPointInside(point3d);

                            point3d = Beam.End.Copy3DModelToGlobalSpace(copyOperationMatrix, worldcoordinatesystem);

                            Beam.End = Beam.CreateGlobalPointInside(point3d);
                        }
                    }

                    clone.Sahanlık1.Add(Beam);

                    if (i - 1 >= 0)
                    {
                            try
                            {
                                Beam.AddPredecessor(clone.Sahanlık1[i - 1]);


                            }
                            catch (Exception e)
                            {

                            }

                    }
                }

            }
            catch (Exception ee)
            {

            }

            // Rigid links are remapped by index. Each end is found in the original list and the
            // frame at the same position in the clone is used. If a reference is in none of the
            // three lists, that end stays null. An exception earlier in the try block leaves the
            // clone lists short, and the index lookup then throws.
            foreach (var rigidlink in FinElements.Rigids)
            {
                var a = ((ZENTEZO.Structures.StructureElements.Frames.Frame)rigidlink.StartReference);
                var b = ((ZENTEZO.Structures.StructureElements.Frames.Frame)rigidlink.EndReference);

                ZENTEZO.Structures.StructureElements.Frames.Frame st = null;
                ZENTEZO.Structures.StructureElements.Frames.Frame en = null;

                if (Beams.Contains(a))
                {
                    st = clone.Beams[Beams.IndexOf(a)];
                }
                else if (Sahanlık1.Contains(a))
                {
                    st = clone.Sahanlık1[Sahanlık1.IndexOf(a)];
                }
                else if (Sahanlık2.Contains(a))
                {
                    st = clone.Sahanlık2[Sahanlık2.IndexOf(a)];
                }


                if (Beams.Contains(b))
                {
                    en = clone.Beams[Beams.IndexOf(b)];
                }
                else if (Sahanlık1.Contains(b))
                {
                    en = clone.Sahanlık1[Sahanlık1.IndexOf(b)];
                }
                else if (Sahanlık2.Contains(b))
                {
                    en = clone.Sahanlık2[Sahanlık2.IndexOf(b)];
                }


                clone.FinElements.Rigids.Add(new ZENTEZO.FiniteElements.RigidLink(st, en, false));
            }



            // The loads are a shallow list copy, so the clone shares the same LinearLoad objects
            // with the source.
            clone.FinElements.Loads = FinElements.Loads.ToList();
            // This rebuild clears and reassigns the clone's element data, including the rigid
            // links added just above.
            clone.CreateFiniteElement();

            return clone;
        }

        public override StructureGroup CreateCopyProperties()
        {
           // After the object copy, the scalar settings are assigned again explicitly. The section
           // selectors are copied separately, so the clone does not share them with the source.
           Stair clone= ObjectCopier.Copy<Stair>(this);

            clone.DeadLoad = deadload;
            clone.LiveLoad = liveload;
            clone.H = h;

            clone.L1Visible = l1visible;
            clone.L1 = l1;

            clone.L2Visible = l2visible;
            clone.L2 = l2;
            clone.Witdh = witdh;

            clone.StepHeight = stepheight;
            clone.FirstStepOfset = firststepofset;
            clone.LastStepOfset = laststepofset;

            clone.BasamakSectionSelector = ObjectCopier.Copy(basamaksectionselector);
            clone.SectionSelector = ObjectCopier.Copy(sectionselector);





            return clone;
        }

    }
}
