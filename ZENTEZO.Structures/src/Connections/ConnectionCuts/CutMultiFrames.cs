/*
 * Cuts a set of frames against one another where they meet a main member, and keeps the frame cut
 * elements and the main cut elements in two arrays. The public constructor orders the frames by
 * the distance from each frame's initial start point to the first main member's start point. It
 * then gives every element that is not a web plate a SolidCutMultiFrames built against all the
 * others, builds the cut entities and links the cut to its elements. An update copies ExtendOfset
 * and BelongsToTecket down to the elements before it rebuilds the entities.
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
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using FrameSquare = ZENTEZO.Structures.StructureElements.Frames.Frame;
using FrameWeb = ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners.WebPlate;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    public class CutMultiFrames : Cut
    {

        #region Constructors
        /// <summary>
        /// Used by CreateCopy: no elements are set and no cut is built, and CreateCopy fills the
        /// arrays afterwards.
        /// </summary>
        internal CutMultiFrames()
        {
            ExtendOfset    = CUT_DEFAULTS.EXTEND;          
        }

        /// <summary>
        /// The arrays and ExtendOfset are set before Createcut, because Createcut reads both arrays
        /// to sort and pair the frames.
        /// </summary>
        public CutMultiFrames(CutElements.CutFrame[] cutsframes, CutElements.CutMain[] mainframe)
        {
            CutFrames        = cutsframes;
            MainFrame        = mainframe;
            ExtendOfset     = CUT_DEFAULTS.EXTEND;
            Createcut();
        }
        #endregion

        #region Properties
        public CutElements.CutFrame[] CutFrames { get; set; }
        public CutElements.CutMain[] MainFrame { get; set; }
        public float ExtendOfset { get; set; }

        /// <summary>
        /// Main elements come first, then frames. An element whose CuttedElement is not a
        /// ConnectionElement adds a null entry.
        /// </summary>
        internal override ConnectionElement[] GetDependedElements()
        {
            List<ConnectionElement> elementsDepended = new List<ConnectionElement>();

            foreach (CutElements.CutMain cutMain in MainFrame)
            {
                elementsDepended.Add(cutMain.CuttedElement as ConnectionElement);
            }

            foreach (CutElements.CutFrame cutFrame in CutFrames)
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
            // ExtendOfset follows the first frame's end cut, so CutFrames needs at least one
            // element and that element needs an EndCut.
            ExtendOfset                         = CutFrames[0].EndCut.Extend;

            // Every frame and main element takes this cut's BelongsToTecket before the entities
            // are rebuilt below.
            for (int i = 0; i < CutFrames.Count(); i++)
            {
                CutElements.CutFrame cutframePart2  = CutFrames[i];
                cutframePart2.BelongsToTecket       = BelongsToTecket;
            }
            for (int i = 0; i < MainFrame.Count(); i++)
            {
                CutElements.CutMain cutframePart2   = MainFrame[i];
                cutframePart2.BelongsToTecket       = BelongsToTecket;              
            }

            // CreateCutEntities returns null when the base build throws, so the update call is
            // null-conditional.
            ConnectionCuts    = CreateCutEntities();
            ConnectionCuts?.forEach((m) => m.Update());
       
        }
        #region Methods
        private void Createcut()
        {
    
            // Example: frames that start 3, 1 and 2 units from the main member's start come out in
            // the order 1, 2, 3. Each frame is then paired with the other two.
            CutElements.CutFrame[] sortedcutframe   = SortFrame(MainFrame, CutFrames);
            foreach (CutElements.CutFrame fr in sortedcutframe)
            {
                CreateframeCut(fr, sortedcutframe.Where(x => x != fr).ToArray());
            }

            ConnectionCuts                  = CreateCutEntities();
            AddCutToConnectedElements();
        }


        /// <summary>
        /// Only mainframes[0] is read. The distances are boxed, and the default comparer orders the
        /// boxed doubles numerically. OrderBy is stable, so equal distances keep their input order.
        /// </summary>
        private CutElements.CutFrame[] SortFrame(CutElements.CutMain[] mainframes, CutElements.CutFrame[] cutframes)
        {
            CutElements.CutMain mainframe = mainframes[0];
            Vector3d[] frame_poly           = new Vector3d[2] { mainframe.LineStart.Point, mainframe.LineEnd.Point };
            Vector3d vec1                   = frame_poly[1] - frame_poly[0];

            vec1.Normalize();

            List<Object> value = new List<Object>();

            foreach (CutElements.CutFrame fram in cutframes)
            {
                double dist1    = fram.InitialLineStart.Point.DistanceTo(frame_poly[0]);
                value.Add(dist1);
            }

            // Each distance is paired with its original index so the sorted keys can be mapped
            // back to frames.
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

            sorted_sub_frames   = temp_sorted_frames.ToArray();
            angles              = temp_angles.ToArray();
        }


        /// <summary>
        /// Elements that are web plates get no multi-frame cut. Any other element gets one, in
        /// which every other element's CuttedElement is cast to Frame, giving null where the cast
        /// fails. The SolidCutMultiFrames constructor registers that cut as a built-in child of
        /// ParentDetail.
        /// </summary>
        private void CreateframeCut(CutElements.CutFrame cutframe, CutElements.CutElement[] others)
        {


            //Eğer gövdeyle kesimi ise bir şey yapmayacağız
            
            if ((cutframe.CuttedElement is FrameWeb) == false)
            {
                SolidCutMultiFrames frameweb    = new SolidCutMultiFrames(cutframe.CuttedElement as FrameSquare, others.Select(x => x.CuttedElement as Frame).ToArray(), ParentDetail);
                cutframe.FrameWeb               = frameweb;             
            }
        }

        #endregion

        #region OverrideMethods
        /// <summary>
        /// Base values are copied first. The cloned elements are then pointed at the copy, their
        /// end cuts are reparented, their planes are copied and their point references are rebuilt
        /// on the clone.
        /// </summary>
        public override ConnectionElement CreateCopy()
        {
            CutMultiFrames copy = new CutMultiFrames();

            this.CopyBaseValuesToCopyParts(copy);

            copy.CutFrames  = ObjectCloner.CloneManual(this.CutFrames);
            copy.MainFrame  = ObjectCloner.CloneManual(this.MainFrame);

            for (int i = 0; i < copy.CutFrames.Length; i++)
            {
                CutElements.CutFrame cl     = copy.CutFrames[i];
                cl.BelongsToCut             = copy;
                cl.InitialLineStart         = new DocumentObjects.RelatedPointRef(cl, "InitialLineStart");
                cl.InitialLineEnd           = new DocumentObjects.RelatedPointRef(cl, "InitialLineEnd");

                if (cl.EndCut != null)
                {
                    cl.EndCut.SetParentCut(copy);
                }

                // Value requires both the initial plane and the final plane to be set.
                cl.InitialPlane.Plane       = cl.InitialPlane.Plane.Value.CreateCopy();
                cl.FinalPlane.Plane         = cl.FinalPlane.Plane.Value.CreateCopy();
            }
            for (int i = 0; i < copy.MainFrame.Length; i++)
            {
                CutElements.CutMain cl      = copy.MainFrame[i];
                cl.BelongsToCut             = copy;
                cl.InitialPlane.Plane       = cl.InitialPlane.Plane.Value.CreateCopy();
                cl.FinalPlane.Plane         = cl.FinalPlane.Plane.Value.CreateCopy();


                cl.LineStart                = new DocumentObjects.RelatedPointRef(cl, "LineStart");
                cl.LineEnd                  = new DocumentObjects.RelatedPointRef(cl, "LineEnd");
            }

            return copy;
        }

        /// <summary>
        /// Any exception from the base build gives null instead of entities, so callers of this
        /// method must accept null.
        /// </summary>
        public override Entity[] CreateCutEntities()
        {
            try
            {
                return base.CreateCutEntities();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Exposes the two arrays to the base Cut under its general names.
        /// </summary>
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
