using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.Properties;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Sheetings;
using ZENTEZO.Structures.Shapes;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.StructureGroups.SpaceTrusses;
using ZENTEZO.Graphics;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Documents;
using ZENTEZO.Structures;
using System.Windows;
using ZENTEZO.FiniteElements;
using SectionDesigner;
using Frame = ZENTEZO.Structures.StructureElements.Frames.Frame;


namespace ZENTEZO.Structures.StructureGroups.SpaceTrusses
{
    public partial class SpaceTruss : SpaceShapeBase
    {
        SheetingSection qr;
        public Sheeting basesheting;



        /// <summary>
        /// Corner radii, all starting at 0.5.
        /// </summary>
        internal float radius1 = 0.5f;
        internal float radius2 = 0.5f;
        internal float radius3 = 0.5f;
        internal float radius4 = 0.5f;

        protected bool iscreatesheeting = true;
        protected SectionSelector topsection;
        protected SectionSelector bottomsection;
        protected SectionSelector diagonalsection;
        private SpaceTrussDock verticaldock = new SpaceTrussDock();
        /// <summary>
        /// Starts as the first shape (TopBig).
        /// </summary>
        private SpaceTrussShape shape = new SpaceTrussShape()
        ;

        protected static string FrameKey = "Frames";
        protected static string SheetingKey = "Sheetings";
        public SpaceTruss() { }
        public override string MenuGroupType => null;

        public SheetingSection SheetingSection
        {
            get { return qr; }
            set
            {
                qr = value;
            }
        }




        public float Radius1
        {
            get { return radius1; }
            set { radius1 = value; }
        }
        public float Radius2
        {
            get { return radius2; }
            set { radius2 = value; }
        }
        public float Radius3
        {
            get { return radius3; }
            set { radius3 = value; }
        }
        public float Radius4
        {
            get { return radius4; }
            set { radius4 = value; }
        }

        protected override void UpdateStructureGroupsInner()
        {
        }

        public bool IscreateSheeting
        {
            get
            {

                return iscreatesheeting;


            }
            set
            {
                iscreatesheeting = value;

            }
        }

        public SectionSelector TopSection
        {
            get { return topsection; }
            set
            {
                topsection = value;
            }
        }
        public SectionSelector BottomSection
        {
            get { return bottomsection; }
            set
            {
                bottomsection = value;
            }
        }
        public SectionSelector DiagonalSection
        {
            get { return diagonalsection; }
            set
            {
                diagonalsection = value;
            }
        }
        public SpaceTrussDock VerticalDock
        {
            get { return verticaldock; }
            set
            {
                verticaldock = value;
            }
        }

        public SpaceTrussShape Shape
        {
            get { return shape; }
            set
            {
                shape = value;
            }
        }

        public Frame[] Frames
        {
            get { return GetFrames(FrameKey); }
        }
        public Sheeting[] Sheetings
        {
            get { return GetSheetings(SheetingKey); }
        }



        public float H1
        {
            get { return h1; }
            set { h1 = value; }
        }
        public float H2
        {
            get { return h2; }
            set { h2 = value; }
        }
        public float H3
        {
            get { return h3; }
            set { h3 = value; }
        }
        public float H4
        {
            get { return h4; }
            set { h4 = value; }
        }
        /// <summary>
        /// Corner heights, all starting at 5.
        /// </summary>
        internal float h1 = 5;
        internal float h2 = 5;
        internal float h3 = 5;
        internal float h4 = 5;


       
        SteelBeam CreateLine(Vector3d a, Vector3d b, GeometricSection c)
        {
            return null;
        }

        public override void Move(CopyData data)
        {
           
        }

      

        /// <summary>
        /// Returns a new MoveInfo on every read.
        /// </summary>
        public override MoveInfo MoveInfo => new MoveInfo(true, false);

        /// <summary>
        /// Copies the shape, sections, dock, corner radii and heights; the copier fills the copy
        /// with the copies of its members.
        /// </summary>
        public override StructureGroup CreateCopy(CopyData data)
        {
            var g = (SpaceTruss)CreateCopyProperties();
            (g.radius1, g.radius2, g.radius3, g.radius4, g.h1, g.h2, g.h3, g.h4) = (radius1, radius2, radius3, radius4, h1, h2, h3, h4);
            (g.iscreatesheeting, g.qr) = (iscreatesheeting, qr);
            data.SetNewGroup(g);
            return g;
        }

        /// <summary>
        /// Same as CreateCopy but without the radii and heights, so the copy holds the shape,
        /// sections and dock only.
        /// </summary>
        public override StructureGroup CreateCopyProperties()
        {
            SpaceTruss g = new();
            g.shape = this.shape;

            if (this.topsection != null)
            {
                g.topsection = this.topsection.Clone() as SectionSelector;
                g.bottomsection = this.bottomsection.Clone() as SectionSelector;
                g.diagonalsection = this.diagonalsection.Clone() as SectionSelector;
            }
            g.verticaldock = this.verticaldock;
            return g;
        }

       
    }
}
