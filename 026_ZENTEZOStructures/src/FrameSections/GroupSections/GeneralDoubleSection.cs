using ZENTEZO.Structures.FrameSections.SingleSections;
using System;
using System.ComponentModel;
using CoreApi.Design;
using CoreApi;
using SectionDesigner;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    /// <summary>
    /// Aynı olmayan kesiler için
    /// </summary>
    public partial class GeneralDoubleSection : SteelGroupSection
    {
        #region Ctor

        /// <summary>
        /// Serializer
        /// </summary>
        public GeneralDoubleSection()
        {
            // Every constructor gets the same replication and attribute settings, since the
            // two-argument one chains here.
            bReplication = true;
            Attributes = GroupSectionAttributes.Non_Translation;
        }

        public GeneralDoubleSection(ChannelSection angel, float aramesafe) : this()
        {
            BaseSection = angel;
            AraMesafe = aramesafe;
        }

        public override int[] GetDominantSectionIndex() => new[] { 1 };

        public override GeometricSection GetDominantSection(int index)
        {
            switch (index)
            {
                case 1:
                    return BaseSection;

                default:
                    return null;
            }
        }

        public override void SetDominantSection(GeometricSection section, int index)
        {
            switch (index)
            {
                case 1:
                    BaseSection = (ChannelSection)section;
                    break;
            }
        }

        protected override void CreateParts()
        {
            // The stored part must be a ChannelSection or this cast throws. Both parts below are
            // built from it through Clone.
            ChannelSection baseSection = (ChannelSection)GetGroupSectionPart("BaseSection");
            ChannelSection aSection = Clone(baseSection);
            ChannelSection bSection = Clone(baseSection);

            // Parts start InWeb, so SetGussetPlateThickness leaves their names alone until a
            // position is changed to OutWeb.
            aSection.ModelingInformation.PositionType = ChSctionPositionType.InWeb;
            // SetGussetPlateThickness and UpdateName read the parts back by these DisplayName
            // keys, so renaming a key breaks those lookups.
            this.AddPart(aSection, DisplayName: "BaseSection");

            bSection.ModelingInformation.PositionType = ChSctionPositionType.InWeb;
            this.AddPart(bSection, DisplayName: "AntagonistSection");
        }

        public override void SetGussetPlateThickness(float thickness)
        {
            ChannelSection aSection = (ChannelSection)GetGroupSectionPart("BaseSection");
            if (aSection.ModelingInformation.PositionType == ChSctionPositionType.OutWeb)
            {
                // Strip then append keeps a single suffix: "C100_saçaklı" stays "C100_saçaklı"
                // instead of doubling.
                aSection.SectionName = aSection.SectionName.Replace("_saçaklı", "") + "_saçaklı";
            }

            ChannelSection bSection = (ChannelSection)GetGroupSectionPart("AntagonistSection");
            if (bSection.ModelingInformation.PositionType == ChSctionPositionType.OutWeb)
            {
                bSection.SectionName = bSection.SectionName.Replace("_saçaklı", "") + "_saçaklı";
            }

            base.SetGussetPlateThickness(thickness);
        }

        protected override void UpdateName()
        {
            // Base naming runs first and is then overwritten: "C100_saçaklı" becomes "C100 Double
            // Channel".
            base.UpdateName();

            ChannelSection aSection = (ChannelSection)GetGroupSectionPart("BaseSection");
            base.Name = $"{aSection.SectionName.Replace("_saçaklı", "")} Double Channel";
        }

        #endregion

        #region Prop

        /// <summary>
        /// Typed as GeometricSection, but the getter uses as ChannelSection, so any other section
        /// stored here reads back as null.
        /// </summary>
        public GeometricSection BaseSection
        {
            get { return GetGroupSectionPart("BaseSection") as ChannelSection; }
            set { SetGroupSectionPart(value, "BaseSection"); }
        }

        public float AraMesafe { get; set; }

        #endregion

        #region Method

        public override SectionDesigner.AnalysisSection CreateCopy()
        {
            return null;
        }

        #endregion
    }
}
