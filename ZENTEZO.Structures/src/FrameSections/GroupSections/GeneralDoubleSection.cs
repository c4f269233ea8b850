/*
 * Lays out two copies of one channel back to back. One is shifted half the gap to the right, and
 * the other half to the left and turned half a revolution about z. The gap AraMesafe is set by the
 * constructor, by SetGussetPlateThickness and by Spacing, and the last two call UpdateSection to
 * lay the parts out again. The dominant section, index 1, is BaseSection, and it must be a
 * ChannelSection.
 */
using ZENTEZO.Structures.FrameSections.SingleSections;
using System;
using System.ComponentModel;
using CoreApi.Design;
using CoreApi;
using SectionDesigner;
using ZENTEZO.Structures.Materials;
using System.Collections.Generic;
using System.Numerics;
using SectionDesigner.GroupSections;
using ME = SectionDesigner.StandartSections.Manuel.MekanikEleman;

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
            bReplication = true;
            Attributes = GroupSectionAttributes.Non_Translation;
        }

        public GeneralDoubleSection(ChannelSection angel, float aramesafe) : this()
        {
            BaseSection = angel;
            AraMesafe = aramesafe;
            // Called only after both BaseSection and AraMesafe are set, since CreateParts reads
            // both.
            UpdateSection();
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
            // Throws InvalidCastException if BaseSection holds any other kind of section.
            ChannelSection baseSection = (ChannelSection)BaseSection;
            // Both channels InWeb: back to back, the backs of their webs AraMesafe apart (the
            // gusset plate between them), the second half-turned.
            parts = new List<GroupSectionPart>(new ME[2]);
            // With AraMesafe 10, the channels sit at x = 5 and x = -5; the second is also rotated
            // by π.
            parts[0] = new ME(baseSection, new Vector3(AraMesafe / 2, 0, 0));
            parts[1] = new ME(baseSection, new Vector3(-AraMesafe / 2, 0, 0), new Vector3(0, 0, (float)System.Math.PI));
            // The name is refreshed on each layout, so it follows any change to the base channel.
            UpdateName();
        }
        public override void SetGussetPlateThickness(float thickness)
        {
            // The gusset plate fills the gap, so its thickness becomes the spacing.
            AraMesafe = thickness;
            UpdateSection();
        }
        protected override void UpdateName()
        {
            ChannelSection aSection = (ChannelSection)BaseSection;
            // With a null SectionName the interpolation yields " Double Channel".
            Name = $"{aSection.SectionName?.Replace("_saçaklı", "")} Double Channel";
        }
        #endregion

        #region Prop

        public GeometricSection BaseSection { get; set; }

        public float AraMesafe { get; set; }

        /// <summary>
        /// The gap between the channels' backs, as the compound editor sets it: the parts are laid
        /// out again.
        /// </summary>
        public float Spacing { get => AraMesafe; set { AraMesafe = value; UpdateSection(); } }

        #endregion

    }
}
