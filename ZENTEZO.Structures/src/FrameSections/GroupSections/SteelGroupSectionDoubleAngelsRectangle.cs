using ZENTEZO.FiniteElements;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Details;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;
using System.Numerics;
using SectionDesigner.GroupSections;
using ME = SectionDesigner.StandartSections.Manuel.MekanikEleman;

namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    /// <summary>
    /// Five parts in order: main angle, rectangle, right angle, left angle, bottom angle.
    /// CreateDetails indexes frames 0 to 4 in that order. The rectangular tube stands on the
    /// origin and an angle wraps each of its corners from outside, its legs along the tube's faces,
    /// OfsetX clear of its sides and OfsetY of its top and bottom: the main angle at the bottom left
    /// corner, the right one (mirrored across) at the bottom right, the left one (mirrored
    /// upwards) at the top left and the bottom one (turned a half turn) at the top right.
    /// </summary>
    public partial class SteelGroupSectionDoubleAngelsRectangle : SteelGroupSection
    {
        public SteelGroupSectionDoubleAngelsRectangle()
        {
            Name = $"DKSEC{1}-{2}";
            var Angel = new AnglesSection();
            this.Angel = Angel;
            Name = $"DKSEC{Angel.SectionName}";
            // name live process
            UpdateName();
            OfsetX = 0;
            OfsetY = 0;
            var rectangle = new RectanglePipeSection();
            Rectangle = rectangle;
            CreateParts();
        }

        public SteelGroupSectionDoubleAngelsRectangle(RectanglePipeSection rectangle,AnglesSection angel,float aramesafex,float aramesafey)
        {
            
            this.Angel = angel;
            OfsetX = aramesafex;
            OfsetY = aramesafey;
            Rectangle = rectangle;
            UpdateSection();
            // Angles is set only in this constructor, after the parts exist.
            Angles = true;
        }



        protected override void UpdateName()
        {
            base.UpdateName();
        }


        public override int[] GetDominantSectionIndex()
        {
            // Only index 0 is reported, although GetDominantSection also answers index 1.
            return new int[1] { 0};
        }


        public override SectionDesigner.GeometricSection GetDominantSection(int index)
        {
            switch (index)
            {
                case 0:

                    return Angel;

                case 1:
                    return Rectangle.GeometricSection;
                default:
                    return new AnglesSection();
            }

        }

        public override void SetDominantSection(SectionDesigner.GeometricSection section,int index)
        {
            switch (index)
            {
                case (int)DoubleAngelRectangle.Angle:
                    Angel = (AnglesSection)section;
                    break;
                case (int)DoubleAngelRectangle.Rectangle:
                    Rectangle = (RectanglePipeSection)section;
                    break;
            }
            UpdateSection();
        }


        protected override void CreateParts()
        {
            // the heels of the angles, the angle's thickness outside the tube and the gaps
            var x = Rectangle.B / 2 + OfsetX + Angel.t;
            var y = Rectangle.H / 2 + OfsetY + Angel.t;
            parts = new List<GroupSectionPart>(new ME[5]);
            parts[0] = new ME(Angel, new Vector3(-x, -y, 0));
            parts[1] = new ME(Rectangle, Vector3.Zero);
            parts[2] = new ME(Angel, new Vector3(x, -y, 0), new Vector3(0, (float)Math.PI, 0));
            parts[3] = new ME(Angel, new Vector3(-x, y, 0), new Vector3((float)Math.PI, 0, 0));
            parts[4] = new ME(Angel, new Vector3(x, y, 0), new Vector3((float)Math.PI, (float)Math.PI, 0));
            UpdateName();
        }





        public AnglesSection Angel { get; set; } = default;

        public RectanglePipeSection Rectangle { get; set; } = default;


        public float OfsetX { get; set; } = 0;

        public float OfsetY { get; set; } = 0;

        /// <summary>
        /// The angles' gaps to the tube's sides and to its top and bottom, as the compound editor
        /// sets them: the parts are laid out again.
        /// </summary>
        public float SpaceX { get => OfsetX; set { OfsetX = value; UpdateSection(); } }

        public float SpaceY { get => OfsetY; set { OfsetY = value; UpdateSection(); } }

        public override DetailBase[] CreateDetails(Frame mainframe, Frame[] frames)
        {
            // Needs at least five frames. Frame 1's P2 anchors the stiffener detail with frames 3
            // and 4.
            var detail = new DetailBuildUp(mainframe, frames[0], BuildUp.BuildupType.FlangeCover);
            var detail2 = new DetailBuildUp(frames[1], frames[2], BuildUp.BuildupType.IPlate);
            var detail3 = new DetailBuildUp(frames[1].P2, frames[3], BuildUp.BuildupType.IStiff, frames[4]);

            return new DetailBase[3] { detail, detail2, detail3 };
        }
    }
}
