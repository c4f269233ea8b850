using ZENTEZO.FiniteElements;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    /// <summary>
    /// Five parts in order: main angle, rectangle, right angle, left angle, bottom angle.
    /// CreateDetails indexes frames 0 to 4 in that order.
    /// </summary>
    public partial class SteelGroupSectionDoubleAngelsRectangle : SteelGroupSection
    {
        public SteelGroupSectionDoubleAngelsRectangle()
        {
            Name = $"DKSEC{1}-{2}";
            var Angel = new AnglesSection();
            this.Angel = Angel;
            Name = $"DKSEC{Angel.Name}";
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
            CreateParts();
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

                    return Angel.GeometricSection;

                case 1:
                    return Rectangle.GeometricSection;
                default:
                    return new AnglesSection().GeometricSection;
            }

        }

        public override void SetDominantSection(SectionDesigner.GeometricSection section,int index)
        {
            switch (index)
            {
                case (int)DoubleAngelRectangle.Angle:
                    parts[(int)DoubleAngelRectangle.Angle].GeometricSection = section;
                    // An angle edit updates parts 0 and 2. The left and bottom angles keep their
                    // previous geometry.
                    parts[2].GeometricSection = section;
                    Angel.GeometricSection = section;
                    break;
                case (int)DoubleAngelRectangle.Rectangle:
                    MannualPart.GeometricSection = section;
                    Rectangle.GeometricSection = section;
                    break;
            }
            UpdateName();
        }


        protected override void CreateParts()
        {
            var partname = Global.GetProperty("MainAnglePartName");
            var part = CreatePart(partname, Angel, 4);
            part.SetBaseLine(new LineGeometry(OfsetX, OfsetY, 0));
            parts.Add(part);

            partname = Global.GetProperty("MainPartName");
            // create main part
            MannualPart = CreatePart(partname, Rectangle, 4);
            parts.Add(MannualPart);

            partname = $"Right_{Global.GetProperty("MainAnglePartName")}";
            part = CreatePart(partname, Angel, 4);
            part.Angle = -90;
            // For example, offsets 0, rectangle height 200 and width 100 put the right angle at
            // (200, 100).
            part.SetBaseLine(new LineGeometry(OfsetX + Rectangle.Height, (2 * OfsetY) + (MannualPart.BaseSection.Width), 0));
            parts.Add(part);

            partname = $"Left_{Global.GetProperty("MainAnglePartName")}";
            part = CreatePart(partname, Angel, 4);
            // The left angle mirrors the offsets to negative values and is also turned -90
            // degrees.
            part.SetBaseLine(new LineGeometry(-OfsetX, -OfsetY, 0));
            part.Angle = -90;
            parts.Add(part);

            partname = $"Bottom_{Global.GetProperty("MainAnglePartName")}";
            part = CreatePart(partname, Angel, 4);
            // Same base line as the right angle but with no rotation.
            part.SetBaseLine(new LineGeometry(OfsetX + Rectangle.Height, (2 * OfsetY) + (MannualPart.BaseSection.Width), 0));
            parts.Add(part);
        }





        public AnglesSection Angel { get; set; } = default;

        public RectanglePipeSection Rectangle { get; set; } = default;


        public float OfsetX { get; set; } = 0;

        public float OfsetY { get; set; } = 0;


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
