using Microsoft.Win32;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Sheetings;
using System;
using System.Collections.Generic;
using System.Linq;
using SectionDesigner;
using ZENTEZO.SolidL;


namespace ZENTEZO.Structures.StructureGroups.Stairs
{
    public partial class Stair : StructureGroup
    {
        internal NodeRestraint bottomrestraint = null;
        internal NodeRestraint toprestraint = null;

        #region Fields

        private float deadload = 0.0f;
        private float liveload = 0;
        private float h = 3.0f;

        private bool l1visible = true;
        private float l1 = 3.0f;

        private bool l2visible = true;
        private float l2 = 4.0f;
        private float witdh = 1.3f;

        private float stepheight = 0.16f;
        private float firststepofset = 0.2f;
        private float laststepofset = 0.2f;

        internal SectionSelector basamaksectionselector;
        internal SectionSelector sectionselector;
        private static string mainkey = "mainprofiles";
        internal static string sahanlıkfirst = "sahanlıkfirst";
        internal static string sahanlıkend = "sahanlıkend";
        private static string basamakkey = "basamaklar";

        private static string steelplatekey = "steelplates";

        internal bool ischangedirout;

        #endregion



        #region Constructors

        public Stair()
        {
        }

        public Stair(Vector3d p1,Vector3d p2,float h)
        {

        }


        internal override void CreateSampleElement()
        {
            CreateStair(new Vector3d(), new Vector3d(4, 3, 0), 3);
            DeadLoad = 4;
        }

        #endregion



        #region Properties


        public override string MenuGroupType
        {
            get
            {
                return TreeElementOrder.Mainprofiles;
            }
        }

        public NodeRestraint BottomRestraint
        {
            get { return bottomrestraint; }
            set { bottomrestraint = value; }
        }

        public NodeRestraint TopRestraint
        {
            get { return toprestraint; }
            set { toprestraint = value; }
        }

        private GeometricSection GetSectionByHeight(float height)
        {
            return null;
        }



        public float BaseLevel { get; set; } = 0;
        public float DeadLoad { get => deadload; set => deadload = value; }
        public float LiveLoad { get => liveload; set => liveload = value; }
    

        public float H { get => h; set => h = value; }

        public bool L1Visible
        {
            get
            {
                return l1visible;
            }
            set
            {
                l1visible = value;
            }
        }
        public float L1
        {
            get
            {
                return l1;
            }
            set
            {
                l1 = value;
            }
        }

        public bool L2Visible
        {
            get
            {
                return l2visible;
            }
            set
            {
                l2visible = value;
            }
        }
        public float L2
        {
            get
            {
                return l2;
            }
            set
            {
                l2 = value;
            }
        }

        public float Witdh { get => witdh; set => witdh = value; }
        public float StepHeight { get => stepheight; set => stepheight = value; }
        public float FirstStepOfset { get => firststepofset; set => firststepofset = value; }
        public float LastStepOfset { get => laststepofset; set => laststepofset = value; }
        public SectionSelector BasamakSectionSelector { get => basamaksectionselector; set => basamaksectionselector = value; }
        public SectionSelector SectionSelector { get => sectionselector; set => sectionselector = value; }
        #endregion

        #region Methods


        public void CreateStair(Vector3d p1, Vector3d p2, float h)
        {
        }





        protected override void UpdateStructureGroupsInner()
        {

        }


        private void UpdateSteps()
        {

        }





        private void UpdateLandings()
        {

        }

        private void CopySection(Frame source, Frame target, PlaneD plane)
        {
        }

        private void CopyFrame(Frame source, Frame target)
        {

        }

        private void CreateLabels(Vector3d p1, Vector3d p2, Vector3d p3)
        {
        }

        private void CreateLoft(Vector3d p1, Vector3d p2, Vector3d p3)
        {
        }



        public override void Move(ZENTEZO.Structures.CopyOperations.CopyData data)
        {

        }

        public override Structures.MoveInfo MoveInfo
        {
            get
            {
                return new Structures.MoveInfo();
            }
        }
        #endregion

    }
}
