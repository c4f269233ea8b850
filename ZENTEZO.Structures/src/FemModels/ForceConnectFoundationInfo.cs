/*
 * Describes a column joined to the object it is anchored on. The constructor stores the column and
 * that object. Release, set afterwards, decides which releases GetEndReleaseInfos produces at the
 * column's lower end. Connected and ReplaceEndRelease return true, and CreateLinkers returns one
 * NodeLinker made with its default constructor.
 */
#region

using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.ElementConnectors;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.FiniteElements;

#endregion

namespace ZENTEZO.Structures.FemModels
{
    public class ForceConnectFoundationInfo : ForceConnectElementInfoBase
    {
        #region data
        private IAncharableObject otherElement;
        private LinkRelease release;
        #endregion

        #region  ctors

        public ForceConnectFoundationInfo(DetailBase maindetail, Frame main, IAncharableObject others,
            PartPlate feplate)
        {
            MainElement = main;
            OtherElement = others;
        }

        #endregion

        #region

        public Frame MainElement { get; set; }
        public IAncharableObject OtherElement { get => otherElement; set => otherElement = value; }
        public LinkRelease Release { get => release; set => release = value; }

        /// <summary>
        /// The releases of the column's foot (its lower end) for what Release frees, in the
        /// column's axes (1 along it, 2 its depth, 3 its width): a pinned base frees the bending
        /// there, while the foot's support or footing stays as it is.
        /// </summary>
        public RelaseInfo[] GetEndReleaseInfos()
        {
            // With no column or no release nothing is freed, and the result is an empty array.
            if (MainElement == null || Release == null)
                return new RelaseInfo[0];
            var freed = new[] { Release.D1, Release.D2, Release.D3, Release.R1, Release.R2, Release.R3 };
            // Index k of freed maps to axes[k % 3]: 0 and 3 to DirectionX, 1 and 4 to DirectionZ,
            // 2 and 5 to DirectionY. For example, setting only R2 and R3 gives k = 4 and 5, which
            // are rotations about DirectionZ and DirectionY.
            var axes = new[] { MainElement.DirectionX, MainElement.DirectionZ, MainElement.DirectionY };
            // end picks the lower end: it is 0 when Start.Z <= End.Z and 1 otherwise, so a column
            // with Start.Z 3 and End.Z 0 gets end 1.
            return Enumerable.Range(0, 6).Where(k => freed[k]).Select(k => new RelaseInfo
            {
                Frame = MainElement,
                end = MainElement.Start.Z <= MainElement.End.Z ? 0 : 1,
                releasetype = k < 3 ? ReleaseType.Translation : ReleaseType.Rotation,
                Releasex = axes[k % 3],
                up = MainElement.DirectionZ,
            }).ToArray();
        }

        public override bool Connected()
        {
            return true;
        }

        public override bool ReplaceEndRelease(Frame frame, RelaseInfo[] infos)
        {
            return true;
        }


        public override StructureElement[] GetConstraintsElements()
        {
            var elements = new List<StructureElement>();
            elements.Add(MainElement);
            // OtherElement must be set, because its StructureElement is read without a null check.
            elements.Add(OtherElement.StructureElement);
            return elements.ToArray();
        }

        public override NodeLinker[] CreateLinkers(double SameNodeTolerance)
        {


            return new[] { new NodeLinker() };
        }

        #endregion
    }
}
