/*
 * Keeps the frame cut elements and the main cut elements of a multi-frame cut in two arrays, and
 * builds its cut entities through the base Cut. The public constructor stores both arrays, builds
 * the entities and links the cut to its connected elements. Creating and updating add nothing of
 * their own. A copy clones both arrays and gives each cloned element its own planes, optional
 * correction plane and point references, all bound to the copy.
 */
using CoreApi.AutoSaving;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Numerics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;
using System.Linq;
using FrameSquare = ZENTEZO.Structures.StructureElements.Frames.Frame;
using FrameWeb = ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners.WebPlate;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    public partial class CutMultiFramesSolid : Cut
    {

        #region Constructors
        /// <summary>
        /// Used by CreateCopy only: the arrays are left unset and nothing is built.
        /// </summary>
        private CutMultiFramesSolid()
        {

        }

        /// <summary>
        /// MainFrame needs at least one element, because SortFrame reads its first entry during
        /// Createcut.
        /// </summary>
        public CutMultiFramesSolid(CutElements.CutFrame[] cutsframes, CutElements.CutMain[] mainframe)
        {
            CutFrames        = cutsframes;
            MainFrame        = mainframe;
            Createcut();
        }
        #endregion


        #region Properties
        public CutElements.CutFrame[] CutFrames { get; set; }
        public CutElements.CutMain[] MainFrame { get; set; }

        /// <summary>
        /// Main elements come first, then frames, both read through the CutElement base. A
        /// CuttedElement that is not a ConnectionElement gives a null entry.
        /// </summary>
        internal override ConnectionElement[] GetDependedElements()
        {
            List<ConnectionElement> elementsDepended = new List<ConnectionElement>();

            foreach (CutElement cutMain in MainFrame)
            {
                elementsDepended.Add(cutMain.CuttedElement as ConnectionElement);
            }

            foreach (CutElement cutFrame in CutFrames)
            {
                elementsDepended.Add(cutFrame.CuttedElement as ConnectionElement);
            }

            return elementsDepended.ToArray();
        }

        #endregion

        protected override void CreateInner()
        {

        }
        protected override void UpdateInner()
        {
        }


        #region Methods
        private void Createcut()
        {
            CutElements.CutFrame[] sortedcutframe = SortFrame(MainFrame, CutFrames);

            this.ConnectionCuts = CreateCutEntities();
            AddCutToConnectedElements();
        }


        private void deletlastcuts()
        {
        }

        /// <summary>
        /// The distance is taken from ClosestInitialLineStartOrEnd rather than from the initial
        /// start point. Example: frames with distances 4, 0.5 and 2 come back as the second, third
        /// and first input frames.
        /// </summary>
        private CutElements.CutFrame[] SortFrame(CutElements.CutMain[] mainframes, CutElements.CutFrame[] cutframes)
        {
            CutElements.CutMain mainframe = mainframes[0];
            Vector3d[] frame_poly = new Vector3d[2] { mainframe.LineStart.Point, mainframe.LineEnd.Point };
            Vector3d vec1 = frame_poly[1] - frame_poly[0];

            vec1.Normalize();

            List<global::System.Object> value = new List<Object>();

            foreach (CutElements.CutFrame fram in cutframes)
            {
                double dist1 = fram.ClosestInitialLineStartOrEnd.DistanceTo(frame_poly[0]);
                value.Add(dist1);
            }

            // The boxed distances sort as doubles through the default comparer, and ties keep
            // their input order.
            var sorted_indexes = value.Select((x, i) => new KeyValuePair<object, int>(x, i)).OrderBy(x => x.Key).ToList();

            CutElements.CutFrame[] sortarray = new CutElements.CutFrame[sorted_indexes.Count];
            for (int i = 0; i < sorted_indexes.Count; i++)
            {
                int index = sorted_indexes[i].Value;
                sortarray[i] = cutframes[index];
            }
            return sortarray;
        }
        public void sort_frame_dikten_egiğe(CutElements.CutMain[] main_frame, CutElements.CutFrame[] sub_frames, out double[] angles, out CutElements.CutFrame[] sorted_sub_frames)
        {
            List<CutElements.CutFrame> temp_sorted_frames = new List<CutElements.CutFrame>();
            List<double> temp_angles = new List<double>();

            sorted_sub_frames = temp_sorted_frames.ToArray();
            angles = temp_angles.ToArray();
        }

  
        /// <summary>
        /// Builds a multi-frame solid cut of this frame against the others, each cast to Frame. The
        /// constructor adds the cut as a built-in child of ParentDetail, and the cut is returned,
        /// not stored.
        /// </summary>
        private SolidCutMultiFrames CreateframeCut(CutElements.CutFrame cutframe, CutElements.CutElement[] others)
        {
            SolidCutMultiFrames cutlast = new SolidCutMultiFrames(cutframe.CuttedElement as FrameSquare, others.Select(x => x.CuttedElement as Frame).ToArray(), ParentDetail);
                return cutlast;           
        }

        #endregion

        #region OverrideMethods
        public override ConnectionElement CreateCopy()
        {
            CutMultiFramesSolid copy = new CutMultiFramesSolid();

            // Base values are copied before the arrays are cloned and rebound.
            this.CopyBaseValuesToCopyParts(copy);

            copy.CutFrames = ObjectCloner.CloneManual(this.CutFrames);
            copy.MainFrame = ObjectCloner.CloneManual(this.MainFrame);
            

            for (int i = 0; i < copy.CutFrames.Length; i++)
            {
                CutElements.CutFrame cl = copy.CutFrames[i];
                cl.BelongsToCut = copy;
                // Point references are rebuilt on the clone by property name, so they read the
                // clone's own values.
                cl.InitialLineStart = new DocumentObjects.RelatedPointRef(cl, "InitialLineStart");
                cl.InitialLineEnd = new DocumentObjects.RelatedPointRef(cl, "InitialLineEnd");

                if (cl.EndCut != null)
                {
                    cl.EndCut.SetParentCut(copy);
                }

                cl.InitialPlane.Plane = cl.InitialPlane.Plane.Value.CreateCopy();
                cl.FinalPlane.Plane   = cl.FinalPlane.Plane.Value.CreateCopy();

                // Correction planes and closest-point references are optional, and each one is
                // remade only when the clone has it.
                if(cl.PlaneCorrection != null)
                {
                    cl.PlaneCorrection.Plane = cl.PlaneCorrection.Plane.Value.CreateCopy();
                }
                if(cl.ClosestInitialLineEnd != null)
                {
                    cl.ClosestInitialLineEnd = new DocumentObjects.RelatedPointRef(cl, "ClosestInitialLineEnd");
                }
                if(cl.ClosestInitialLineStart != null)
                {
                    cl.ClosestInitialLineStart = new DocumentObjects.RelatedPointRef(cl, "ClosestInitialLineStart");
                }
            }
            for (int i = 0; i < copy.MainFrame.Length; i++)
            {
                

                // Main elements get new planes and new LineStart and LineEnd references bound to
                // the clone. Their correction plane is optional here too.
                CutElements.CutMain cl      = copy.MainFrame[i];
                cl.BelongsToCut             = copy;
                cl.InitialPlane.Plane       = cl.InitialPlane.Plane.Value.CreateCopy();
                cl.FinalPlane.Plane         = cl.FinalPlane.Plane.Value.CreateCopy();

                cl.LineStart                = new DocumentObjects.RelatedPointRef(cl, "LineStart");
                cl.LineEnd                  = new DocumentObjects.RelatedPointRef(cl, "LineEnd");

                if (cl.PlaneCorrection != null)
                {
                    cl.PlaneCorrection.Plane = cl.PlaneCorrection.Plane.Value.CreateCopy();
                }
            }

            return copy;
        }

        internal override CutElements.CutFrame[] GetCutFrames()
        {
            return CutFrames;
        }

        internal override CutElements.CutMain[] GetCutMains()
        {
            return MainFrame;
        }
        #endregion
    
    }
}
