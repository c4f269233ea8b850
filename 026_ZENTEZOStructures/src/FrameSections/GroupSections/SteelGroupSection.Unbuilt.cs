using CoreApi.Design.SectionClass;
using SectionDesigner;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Linq;

// Members of SteelGroupSection that nothing calls, written against an API no part holds:
// left out of the build (ZENTEZO.Structures.csproj); moved here unchanged from SteelGroupSection.cs.
namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    public abstract partial class SteelGroupSection
    {
        /// <summary>
        /// Returns a fresh default instance of each of the six group kinds on every call.
        /// </summary>
        public static SteelGroupSection[] GetGroupSections()
        {
            SteelGroupSection[] groupsections = new SteelGroupSection[6] 
            {  new SteelGroupSectionDoubleAngels(), new SteelGroupSectionDoubleAngelsRectangle(), new SteelGroupSectionDoubleAngelsTwoSide(),
                new SectionDoubleChannelWideFlange(),new SectionChannelWideFlange2(),new HaunchSection(new WideFlangeSection().GeometricSection,0,0,0,0)};
            return groupsections;
        }

        /// <summary>
        /// One frame per part, in Parts order. Each frame copies the main frame's end points,
        /// story, type, material and gusset plate.
        /// </summary>
        public static Frame[] CreateFramesFromGroupSection(SteelGroupSection groupsection,Frame mainframe)
        {
            
            var frames=new Frame[groupsection.Parts.Count];
            for (int i = 0; i < groupsection.Parts.Count; i++)
            {
                var frame = CreateFrameFromPart(groupsection, groupsection.Parts[i],mainframe);
                frames[i]=frame;
            }
            return frames;
        }

        public static Frame CreateFrameFromPart(SteelGroupSection groupsection,SectionDesigner.GroupSections.GroupSectionPart part,Frame mainframe)
        {
            var newframe = new Frame(mainframe.P1Id, mainframe.P2Id, mainframe.Story, mainframe.FrameType);

            var sect = part.CreateAnalysisSection("");
            newframe.AnalysisSection = sect;


            newframe.Material = mainframe.Material;
            newframe.GussetPlate = mainframe.GussetPlate;
            return newframe;

        }

        public static Frame[] CreateFramesFromGroupSection_originalsection(SteelGroupSection groupsection, Frame mainframe)
        {
            var frames = new Frame[groupsection.Parts.Count];
            for (int i = 0; i < groupsection.Parts.Count; i++)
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
            var newframe = new Frame(mainframe.P1Id, mainframe.P2Id, mainframe.Story, mainframe.FrameType);
            var OriginalAngle = part.Angle;
            part.Angle = 0;
            var sect = part.CreateAnalysisSection("");
            part.Angle = OriginalAngle;
            // The reference point is moved by the base line start. For example, RefY 50 and start
            // X 120 give 170.
            sect.RefY = sect.RefY + part.BaseLine.Start.X;
            sect.RefZ = sect.RefZ+part.BaseLine.Start.Y;
            newframe.AnalysisSection = sect;
            newframe.Material = mainframe.Material;
            newframe.GussetPlate = mainframe.GussetPlate;
            return newframe;

        }

    }
}
