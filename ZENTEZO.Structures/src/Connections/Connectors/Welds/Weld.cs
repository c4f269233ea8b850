/*
 * Weld joins a main model item to a welded one. Each constructor runs Init first and then assigns
 * both parts. The two-part constructor also picks the weld type automatically and looks up a
 * section info and contact surface. The indexed constructor does the same but takes the section
 * info from the chosen setup entry. Creation, update and Setup all go through Set.
 * CalculateWeldCount counts the non-excluded weldable edges across WeldBound and halves the total.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements;
using System;
using System.Linq;

namespace ZENTEZO.Structures.Connections.Connectors.Welds
{
    public partial class Weld : WeldBase
    {
        private static double pointonplanedgittolerance = 0.0003;

        public override string GetObjectStringInfo(bool issimple)
        {
            return base.GetObjectStringInfo(issimple);
        }

        public IContainModel MainPart { get; set; }
        public IContainModel WeldedPart { get; set; }

        public override bool AvaibleForUserConnection()
        {
            return true;
        }

        public override string MenuGroupString()
        {
            return "Kaynaklar";
        }

        public int CalculateWeldCount()
        {
            int weldcount = 0;
            foreach (var spart in this.WeldBound)
            {
                // Only edges not marked ExcludeWeld are counted.
                int count1 = spart.WeldableEdges.Where(it => it.WeldSectionInfo.WeldInfoType != WeldInfoType.ExcludeWeld).Count();
                if (count1 == 1)
                {
                    // A part with exactly one counted edge gets a second count when that edge also
                    // welds at the second location.
                    if (spart.WeldableEdges.Any(it => it.WeldSectionInfo.WeldInfoType != WeldInfoType.ExcludeWeld && it.WeldSectionInfo.Weld2Location == true))
                    {
                        count1++;
                    }
                }
                    weldcount += count1;
            }
            // Integer halving: a part with one double-located edge (2) plus a part with two edges
            // (2) gives 4, which becomes 2; an odd total of 3 becomes 1.
            return weldcount / 2;
        }

        #region Constructor
        public Weld()
        {
            Init();
        }
        public Weld(IContainModel mainpart, IContainModel weldedpart)
        {
            Init();
            MainPart = mainpart;
            WeldedPart = weldedpart;
            SetAutoWeldType();
            FindSectionInfoAndSurface(out WeldSectionInfo sectioninfo, out WeldConnectionSurface maincotactsurface);
         }

        public Weld(IContainModel mainpart, IContainModel weldedpart, int weldsectioninfoindex)
        {
            Init();
            MainPart = mainpart;
            WeldedPart = weldedpart;
            WeldType1 = WeldType.Single;
            SelectSectionInfoIndex = weldsectioninfoindex;
            SetAutoWeldType();
            // Indices 1 to 3 select WeldPartsForSetup entries 0 to 2; any other index leaves the
            // section info null.
            WeldSectionInfo sectioninfo = weldsectioninfoindex == 1 ? WeldPartsForSetup[0].Data.WeldSectionInfo : weldsectioninfoindex == 2 ? WeldPartsForSetup[1].Data.WeldSectionInfo : weldsectioninfoindex == 3 ? WeldPartsForSetup[2].Data.WeldSectionInfo : null;
            WeldConnectionSurface maincotactsurface;
            var surface = this.MainPart.GetWeldSurfaces(true);
            // Of the connected surfaces found on the main part, only the first is used.
            maincotactsurface = FindConnectedSurface(surface, sectioninfo)[0];
        }

        public override ConnectionElement Clone()
        {
            // The copy is built through the two-part constructor, so its automatic type and
            // surface lookup run again before the copied settings overwrite them.
            Weld newweld = new Weld(MainPart, WeldedPart);
            newweld.WeldType1 = WeldType1;
            newweld.WeldType2 = WeldType2;
            newweld.SelectSectionInfoIndex = this.SelectSectionInfoIndex;
            newweld.IsSetmaxWeld = IsSetmaxWeld;
            newweld.IsFullWeld = IsFullWeld;
            newweld.FullWeldMode = FullWeldMode;
            newweld.PositionType = PositionType;
            // The selector gets its own copy, and a null selector stays null.
            newweld.WeldSectionSelector = WeldSectionSelector?.CreateCopy();
            return newweld;
        }
        #endregion

        #region Properties

        /// <summary>
        /// A member welded (not a part) stands as null.
        /// </summary>
        public override Part[] ConnectedPart => new Part[] { MainPart as Part, WeldedPart as Part };
        /// <summary>
        /// Uses only the first main structure element of each side, and needs both parts to be
        /// non-null.
        /// </summary>
        public override StructureElement[] ConnectedStructureElement => new StructureElement[] { MainPart.GetMainStructureElements()[0], WeldedPart.GetMainStructureElements()[0] };
        #endregion

        #region CreateInner
        protected override void CreateInner()
        {
            Set();
        }
        protected override void UpdateInner()
        {
            Set();
        }

        public int? SelectSectionInfoIndex { get; set; }

        public void Setup()
        {
            // Only WeldedPart is checked before Set runs; MainPart is not.
            if (WeldedPart == null)
                throw new Exception("Not found welded part or Null reference.");
            Set();
            CalculateWeldCount();
        }
        public void Setupinner()
        {
            Set();
        }

        public bool IsSetmaxWeld { get; set; } = true;
       #endregion

        public WeldDirectionFinder WeldSectionSelector { get; set; }

        public WeldType WeldType1 { get; set; }
        public WeldType WeldType2 { get; set; }

        public bool IsFullWeld { get; set; }

        public FullWeldMode FullWeldMode { get; set; }

        public WeldPositionType PositionType { get; set; }
    }
}
