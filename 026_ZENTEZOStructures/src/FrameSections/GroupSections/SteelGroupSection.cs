using CoreApi.Design.SectionClass;
using SectionDesigner;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Details;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Linq;
using System.Collections.Generic;
using SectionDesigner.GroupSections;
using SectionDesigner.ModelingInfo;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    // represent a group of sections
    public abstract partial class SteelGroupSection : SectionDesigner.GroupSections.SteelGroupSection
    {









        /// <summary>
        /// Starts at 100, so an empty group, or one whose parts are all thicker than 100, reports
        /// 100.
        /// </summary>
        public override float GetMinThicknes()
        {
            
            var thick = 100f;
            for (int i = 0; i < parts.Count; i++)
            {

                thick = Math.Min(thick, parts[i].GeometricSection.GetMinThicknes());
            }


            return thick;

        }




        /// <summary>
        /// The sections the group is made of (the ones its editor chooses), set by CreateParts.
        /// </summary>
        public GeometricSection[] Sections { get; set; }

        /// <summary>
        /// The gusset plate between the parts (mm).
        /// </summary>
        public float GussetPlateThickness { get; set; }

        /// <summary>
        /// The parts are laid out again from the group's sections and sizes, then the group's
        /// outline and values are worked out from them.
        /// </summary>
        public override void UpdateSection()
        {
            CreateParts();
            LayParts();
            base.UpdateSection();
        }

        /// <summary>
        /// A part made by CreatePart and placed by no base line stands on the part before it,
        /// their middles in line, or hangs under it when its build-up parameter says LeftBottom;
        /// with Non_Translation the parts keep the places AddPart gave them.
        /// </summary>
        private void LayParts()
        {
            if (Attributes == GroupSectionAttributes.Non_Translation) return;
            for (int i = 1; i < parts.Count; i++)
            {
                if (parts[i].Name == null || parts[i].BaseLine != null) continue;
                var b = parts[i - 1].GetSectionGraphicsData(SectionPolygonPointsType.LowQuality).GetBound();
                parts[i].Translate = default;
                var own = parts[i].GetSectionGraphicsData(SectionPolygonPointsType.LowQuality).GetBound();
                var under = parts[i].BuildUpParameter.LeftBottom;
                parts[i].Translate = new Vector2d((b.Xmin + b.Xmax - own.Xmin - own.Xmax) / 2, under ? b.Ymin - own.Ymax : b.Ymax - own.Ymin);
            }
        }

        /// <summary>
        /// A part of the section, named; its thicknesses go to its build-up parameter.
        /// </summary>
        protected GroupSectionPart CreatePart(string name, GeometricSection section)
        {
            var part = new GroupSectionPart(section) { Name = name };
            part.BuildUpParameter.Thickness = section.GetMaxThicknes();
            part.BuildUpParameter.MinThicknes = section.GetMinThicknes();
            return part;
        }

        /// <summary>
        /// The same, for the callers that pass a count beside the section (HaunchSection's 4),
        /// which no part of the layout reads.
        /// </summary>
        protected GroupSectionPart CreatePart(string name, GeometricSection section, int count) => CreatePart(name, section);

        /// <summary>
        /// The group's outline and values follow its parts as they stand now.
        /// </summary>
        protected void ChangeBaseSection()
        {
            LayParts();
            base.UpdateSection();
        }

        protected BuildUpSectionParameter GetBuildUpParameter(GroupSectionPart part) => part.BuildUpParameter;

        /// <summary>
        /// Null: the parts are laid by their build-up parameters (LayParts).
        /// </summary>
        public new GroupSectionAttributes? Attributes { get; set; }

        /// <summary>
        /// AddPart lays the mirror image of each section it adds beside it as well.
        /// </summary>
        public bool bReplication { get; set; }

        private Dictionary<string, GeometricSection> namedsections = new Dictionary<string, GeometricSection>();

        /// <summary>
        /// The section the group holds under the name (null when none).
        /// </summary>
        public GeometricSection GetGroupSectionPart(string name) => namedsections.TryGetValue(name, out var section) ? section : null;

        public void SetGroupSectionPart(GeometricSection section, string name) => namedsections[name] = section;

        /// <summary>
        /// Adds the section as a part at its own place (a channel over the web standing on the
        /// group's line, a normal one hanging under it); with bReplication its mirror image
        /// joins it at its far (right) side, as two channels toe to toe.
        /// </summary>
        protected void AddPart(GeometricSection section)
        {
            var position = (section as ChannelSection)?.ModelingInformation.PositionType;
            var part = new GroupSectionPart(section) { DockY = position == TSectionPositionType.OverWeb ? PartsDockY.Bottom : position == TSectionPositionType.Normal ? PartsDockY.Top : PartsDockY.Center };
            parts.Add(part);
            if (bReplication)
                parts.Add(new GroupSectionPart(section) { FlipY = true, DockX = PartsDockX.Left, DockY = part.DockY, TranslateX = part.GetSectionGraphicsData(SectionPolygonPointsType.LowQuality).GetBound().Xmax });
        }

        /// <summary>
        /// A number the group's name takes when it has no other (GroupSectionDoubleChannelWelded).
        /// </summary>
        protected readonly int randomid = new Random().Next(1000, 10000);

        /// <summary>
        /// A copy holds its named sections apart from the group's.
        /// </summary>
        public override SectionDesigner.AnalysisSection CreateCopy()
        {
            var copy = (SteelGroupSection)base.CreateCopy();
            copy.namedsections = new Dictionary<string, GeometricSection>(namedsections);
            return copy;
        }


        /// <summary>
        /// The base line is created here, before derived constructors set their fields and call
        /// CreateParts.
        /// </summary>
        protected SteelGroupSection():base()
        {
            // creat baseline always
            CreateBaseLine();
        }

        /// <summary>
        /// One frame per part, in Parts order. Each frame runs along the main frame, moved to its
        /// part's place in the group, with the part's section and the main frame's material.
        /// </summary>
        public static Frame[] CreateFramesFromGroupSection(SteelGroupSection groupsection,Frame mainframe)
        {
            
            var frames=new Frame[groupsection.Parts.Length];
            for (int i = 0; i < groupsection.Parts.Length; i++)
            {
                var frame = CreateFrameFromPart(groupsection, groupsection.Parts[i],mainframe);
                frames[i]=frame;
            }
            return frames;
        }

        public static Frame CreateFrameFromPart(SteelGroupSection groupsection,SectionDesigner.GroupSections.GroupSectionPart part,Frame mainframe)
        {
            var sect = part.CreateAnalysisSection("");
            sect.RefY = sect.RefY + part.TranslateX;
            sect.RefZ = sect.RefZ + part.TranslateY;
            var newframe = CreatePartFrame(groupsection, sect, mainframe);
            newframe.AnalysisSection = sect;


            newframe.Material = mainframe.Material;
            newframe.GussetPlate = mainframe.GussetPlate;
            return newframe;

        }

        public static Frame[] CreateFramesFromGroupSection_originalsection(SteelGroupSection groupsection, Frame mainframe)
        {
            var frames = new Frame[groupsection.Parts.Length];
            for (int i = 0; i < groupsection.Parts.Length; i++)
            {
                var frame = CreateFrameFromPart_OriginalSection(groupsection, groupsection.Parts[i], mainframe);
                frames[i] = frame;
            }
            return frames;
        }

        /// <summary>
        /// The analysis section is built with the part angle set to 0, and the angle is restored
        /// afterwards.
        /// </summary>
        public static Frame CreateFrameFromPart_OriginalSection(SteelGroupSection groupsection, SectionDesigner.GroupSections.GroupSectionPart part, Frame mainframe)
        {
            var OriginalAngle = part.Angle;
            part.Angle = 0;
            var sect = part.CreateAnalysisSection("");
            part.Angle = OriginalAngle;
            // The reference point is moved by the base line start. For example, RefY 50 and start
            // X 120 give 170.
            sect.RefY = sect.RefY + part.BaseLine.Start.X;
            sect.RefZ = sect.RefZ+part.BaseLine.Start.Y;
            var newframe = CreatePartFrame(groupsection, sect, mainframe);
            newframe.AnalysisSection = sect;
            newframe.Material = mainframe.Material;
            newframe.GussetPlate = mainframe.GussetPlate;
            return newframe;

        }

        /// <summary>
        /// A frame along the main frame, moved along its local y and z from its axis (the middle
        /// of the group's outline) to the part's middle (the section's RefY, RefZ in the group).
        /// </summary>
        private static Frame CreatePartFrame(SteelGroupSection groupsection, GeneralShapeSection sect, Frame mainframe)
        {
            var b = groupsection.getinnershapedatanotcentered(SectionPolygonPointsType.LowQuality).GetBound();
            var ofset = mainframe.DirectionY * (sect.RefY - (b.Xmin + b.Xmax) / 2) + mainframe.DirectionZ * (sect.RefZ - (b.Ymin + b.Ymax) / 2);
            return new Frame(mainframe.StartPoint + ofset, mainframe.EndPoint + ofset);
        }

        /// <summary>
        /// These settings are passed to DetailBuildUp_v2 in CreateDetails.
        /// </summary>
        public BuildUpSectionParameter DetailSetting { get; set; } = new BuildUpSectionParameter();

        public virtual DetailBase[] CreateDetails(Frame mainframe, Frame[] frames)
        {
            var detail = new DetailBuildUp_v2(mainframe, frames, DetailSetting);
            return new DetailBase[1] { detail };
        }

        /// <summary>
        /// The channel's mirror image about its vertical middle: its toes to the other side.
        /// </summary>
        protected GeometricSection ChannelChangeSide(GeometricSection channel)
        {
            var data = channel.GetSectionShapeData(SectionPolygonPointsType.HighQuality).CreateCopy();
            data.FlipCenterY();
            return GroupSectionTurns.Shaped(data, channel.SectionName);
        }

        /// <summary>
        /// A part of the section laid from the given one, which the group holds under the part's
        /// name.
        /// </summary>
        protected GroupSectionPart CreatePart(string name, GeometricSection section, GeometricSection from)
        {
            SetGroupSectionPart(from, name);
            return CreatePart(name, section);
        }
    }





}
