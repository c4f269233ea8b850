using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using ZENTEZO.Structures.Connections.Bolts;
using ZENTEZO.Structures.Connections.Connectors.BoltAnchorSizer;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltProperties;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.SolidL;
using System;
using System.ComponentModel;
using System.Linq;
using ZENTEZO.Structures.UndoRedo;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    public abstract partial class BoltConnector : BoltAnchorBase
    {
        public BoltConnector()
        {
            BoltType = BoltType.UygunBulon;
            NutWasherOption = BoltNutWasherOption.BNW;
            BoltSize = "M16";
            BoltAssembly = BoltAssembly.Standart;
            Length = 55;
            HoleOfset = 2;
#if (STAAD)
            CreateEntity();
#endif
        }

        #region ReportCode
        public override string GetObjectStringInfo(bool issimple)
        {
            return null;
        }

        public override DetailBase CreateSampleConnection(out bool showelement, out bool addpart)
        {
            showelement = false;
            addpart = false;
            return null;
        }
        #endregion

        #region Propertes
        public bool IsRoundBoltDistance { get; set; } = true;

        #region CalculateContitionalVisibleinner
        protected override bool? CalculateContitionalVisibleinner()
        {
            return null;
        }
        #endregion


        public BoltType BoltType
        {
            get { return this.boltBoundData.BoltType; }
            set { this.boltBoundData.BoltType = value; }
        }


        public string BoltSize
        {
            get { return this.boltBoundData.Size; }
            set { this.boltBoundData.Size = value; }
        }
        public bool IsChangeBoltDirection { get; set; } = true;
        #endregion
        #region ListedMethods

        protected override SolidBrep[] GetBrepSolidInner(DrawingSolidOption option, out bool assingautoparentobject)
        {
            assingautoparentobject = false;
            // Each bolt as its shank, of the bolt's diameter, through its hole.
            if (option.HasFlag(DrawingSolidOption.Solids))
                return HoleSolids(Bolt.Diameter).Select(StructureElements.ShapeElementBase.ToBrep).ToArray();
            return null;
        }
        protected override Solid[] GetTechDrawingSolidInner(DrawingSolidOption drawoption, out bool assingautoparentobject)
        {
            assingautoparentobject = false;
            if (drawoption == DrawingSolidOption.TechDrawing)
                return HoleSolids();
            return null;
        }
        #endregion
        #region Methods
        public Vector3d CalculateBoltGroupCenter()
        {
            int n = BoltsPositions.Length;
            if (n == 0)
                return new Vector3d(0, 0, 0);
            return new Vector3d(BoltsPositions.Select(k => k.x).Sum(k => k) / n, BoltsPositions.Select(k => k.y).Sum(k => k) / n, 0);
        }
        #endregion

        #region Objects

        // The bolt, nuts and washers of the connector's size in its assembly.
        public Bolt Bolt { get { return BoltAssembly?.GetBolt(BoltSize); } }
        public Nut Nut1 { get { return BoltAssembly?.GetNut1(BoltSize); } }
        public Nut Nut2 { get { return BoltAssembly?.GetNut2(BoltSize); } }
        public WasherBase WasherBolt { get { return BoltAssembly?.GetWasherBolt(BoltSize); } }
        public WasherBase WasherNut1 { get { return BoltAssembly?.GetWasherNut1(BoltSize); } }
        public WasherBase WasherNut2 { get { return BoltAssembly?.GetWasherNut2(BoltSize); } }
        #endregion
        #region props
        public override float CutDiameter => (float)Bolt.CutDiameter;


        public float Get_e1min()
        {
            double d0 = Bolt.CutDiameter;
            double emin = Math.Max(1.2, 1.5 * d0);
            return (float)emin;
        }
        public float Get_e2min()
        {
            double d0 = Bolt.CutDiameter;
            double emin = Math.Max(1.2, 1.5 * d0);
            return (float)emin;
        }

        public float Get_pmax()
        {
            return 10;
        }

        public float Get_pmin()
        {
            double pmin = Math.Max(2.5 * Bolt.CutDiameter, 40);
            return (float)pmin;
        }

        public bool IntersectShearPlaneThreadtedPartion => true;

        public float HoleOfset { get; set; }
        public BoltNutWasherOption NutWasherOption { get; set; }



        [Category("BoltConnectorGenel")]
        public virtual BoltAssembly BoltAssembly { get; set; }
        public float Length
        {
            get { return this.boltBoundData.Length; }
            set { this.boltBoundData.Length = value; }
        }


        #endregion
        #region Lb
        #endregion

        public SurfaceEntity CreateBoltEntity()
        {
            var e = new SurfaceEntity();
            return e;
        }
        #region Featurelarin Methodları
        public override void CreateEntity()
        {
            Entity = CreateBoltEntity();
        }

        protected void CalculateBoltlength()
        {
        }
        #endregion
        public override ConnectionElement CreateCopy()
        {
            return null;
        }

        public float GetMinThickness()
        {

            var miktar = 0.5;
            if (NutWasherOption == BoltNutWasherOption.NNW)
                miktar = 1.5;
            else if (NutWasherOption == BoltNutWasherOption.NNWW)
                miktar = 2.5;
            return (float)(Bolt.BoltShank - Bolt.BoltGridth * miktar);
        }

        public float GetLb()
        {
            float delta = 0;
            if (NutWasherOption == BoltNutWasherOption.NNW)
                delta = WasherNut1.Thickness;
            else if (NutWasherOption == BoltNutWasherOption.NNWW)
                delta = WasherBolt.Thickness + WasherNut1.Thickness;
            else
                delta = 0;

            return (float)(delta + Connecteditem1.ConnectionTotalThickness + Connecteditem2.ConnectionTotalThickness);

        }
    }
}
