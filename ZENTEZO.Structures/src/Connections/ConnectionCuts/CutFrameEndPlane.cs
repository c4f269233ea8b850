/*
 * Holds an optional end plane for a frame cut, together with the cut that owns it, and reads the
 * detail through that cut. The constructor sets the owner and the plane before it calls Modify.
 * IsEqualEndCut compares two end planes by value. GetEndCuttedFrames collects one record for each
 * member the detail reports as connected at its start, then one for each member connected at its
 * end.
 */
using CoreApi.AutoSaving;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using System.ComponentModel;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.Connections.ConnectionCuts;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    /// <summary>
    /// Frame kesme işlemleri olduğu zaman kesilen kesitin uç kısmı boru tipinde kesildiği zaman
    /// özel bir kesme işlemi yapabilmek için kullanıyoruz.
    /// </summary>
    public partial class CutFrameEndPlane : AutoSavable
    {
        #region Constructors
        public CutFrameEndPlane(PlaneD? Plane, Cut parentcut)
        {

            ParentCut       = parentcut;
           
            this.Plane      = Plane;

            Modify();

        }

        #endregion

        #region Properties
        public Cut ParentCut { get; set; }
        /// <summary>
        /// Not stored: it is read through ParentCut on every access, so it throws while ParentCut
        /// is null.
        /// </summary>
        public DetailBase ParentDetail
        {
            get => ParentCut.ParentDetail;
        }


        public PlaneD? Plane { get; set; }



        #endregion

        #region Methods

        /// <summary>
        /// Aynı endcut mı ona bakıyor.
        /// </summary>
        public bool IsEqualEndCut(CutFrameEndPlane other)
        {
            // Two missing planes count as the same end cut. One missing plane against one present
            // plane does not.
            if (this.Plane == null && other.Plane == null)
            {
                return true;
            }
            if (this.Plane == null || other.Plane == null)
            {
                return false;
            }

            // When both planes are present, PlaneD's own Equals decides.
            return this.Plane.Value.Equals(other.Plane.Value);
        }

     
        #endregion

       public static EndCutFindInfo[] GetEndCuttedFrames(DetailBase detail)
        {
            // Start-side members come first in the result and end-side members after them. The int
            // passed with each record tells which side the record came from.
            List<FrameCheckInfo> membersendplanes = detail.GetConnectedMembersStart();

            List<EndCutFindInfo> framesfindinof = new List<EndCutFindInfo>();

            foreach (FrameCheckInfo fri in membersendplanes)
            {
                StructureElements.StructureElement structureinstance = fri.mainstart;

                if (structureinstance == null)
                    continue;

                // The same element is passed as the frame, the main element and the instance. The
                // frame argument is null when the element is not a Frame.
                Frame frame = structureinstance as Frame;

                EndCutFindInfo endcut = new EndCutFindInfo(frame, fri.mainstart, structureinstance, (int)FrameCheckOption.StartNodeCheck);

                framesfindinof.Add(endcut);


            }

            List<FrameCheckInfo> membersendplanesend = detail.GetConnectedMembersEnd();
            foreach (FrameCheckInfo fri in membersendplanesend)
            {
                StructureElements.StructureElement structureinstance = fri.mainstart;

                if (structureinstance == null)
                    continue;

                Frame frame = structureinstance as Frame;

                EndCutFindInfo endcut = new EndCutFindInfo(frame, fri.mainstart, structureinstance, (int)FrameCheckOption.EndNodeCheck);

                framesfindinof.Add(endcut);



            }

            return framesfindinof.ToArray();
        }
    }
}
