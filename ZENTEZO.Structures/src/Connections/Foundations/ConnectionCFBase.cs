/*
 * Base for joints that tie columns to a foundation through a base plate and anchors.
 * CreateConnection stores the columns and the anchoring element, then sets relations and parts, so
 * derived classes lay their parts from members already present. The analysis model gathers the
 * column, the base plate with its holes and the bolt connectors into one connection model. It then
 * wraps that model with the columns, the anchoring element and the base plate. Column cuts are
 * made against the first column only, which is cached when a cut is created.
 */
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.Materials;
using System.Windows;
using System.Windows.Media.Media3D;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Security.Cryptography;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltProperties;

namespace ZENTEZO.Structures.Connections.Foundations
{
    /// <summary>
    /// Column foundation connection base class
    /// </summary>
    public abstract partial class ConnectionCFBase : Connection
    {
        /// <summary>
        /// Cache of the first column, refreshed only by UpdateSingleColumn, so SingleColumn can lag
        /// behind Columns until CreateColumnCut runs again.
        /// </summary>
        private Frame _singleColumn;

        public ConnectionCFBase() : base() { }

       
        public AnchorFoundBasePlate Anchor { get; set; }
        public PartPlateColumnBase BasePlate { get; set; }
        public PartPlateColumnBaseConcrete concrete { get; set; }
        public float TabanLevhasıKaynakAktarımOranı { get; set; }

        public void CreateConnection(Frame column, IAncharableObject temel)
        {
            // The single-column form wraps the column in a one-element array and follows the same
            // path.
            CreateConnection(new[] { column }, temel);
        }
        /// <summary>
        /// Columns and AnchorConcreteElement are assigned before SetConnectionRelations and
        /// SetParts run, so both calls, and any override of SetPartsInner, already see the new
        /// elements.
        /// </summary>
        public void CreateConnection(Frame[] column, IAncharableObject temel)
        {
            this.Columns = column;
            this.AnchorConcreteElement = temel;
            SetConnectionRelations();
            SetParts();
        }



        public override string ConnectionType => this.GetType().Name;
        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            return base.GetConstructorparameter();
        }

        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            // The given parameters are not read, and the result is always true.
            return true;
        }

        public override void CreateSampleConnection()
        {

        }


        #region member

        /// <summary>
        /// bağlantı yapılacak kolonlar
        /// </summary>
        public Frame[] Columns { get; set; }

        /// <summary>
        /// ankastre yada mafsallı  olarak kolonu temelle bağlayan eleman
        /// </summary>
        public IAncharableObject AnchorConcreteElement { get; set; }


        /// <summary>
        /// kolonda kesim oluşturmak içim kullanılır
        /// </summary>
        public ConnectionCuts.CutFrameElementPlane[] ColumnEndCuts { get; set; }




        #endregion

        public override void SetPartsInner()
        {

        }

        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {
            // Only the first bolt connector provides the bolt analysis models. Bolts must
            // therefore hold at least one entry, and BasePlate and Anchor must be set before this
            // runs.
            BoltPartFemModel[] basePlateboltFemModels = BoltConnectorExtension.GetBoltFemModels(Bolts[0]);
            // The column model takes the base plate and three lengths from the foundation
            // parameters, two from the C set and one from the D set.
            ColumnPartFemModel columnPartFemModel = ColumnPartFemModel.CreateAnchorColumnFemModel(Columns, this.BasePlate, this.Parameters.CFoundationParameters.Temel_KolonBoyuKesme, this.Parameters.CFoundationParameters.Temel_KolonHasirilmisBoy, this.Parameters.DFoundationParameters.Temel_KolonBoyuKesme);

            BasePlateFemModelHole[] basePlateHoleModels = BasePlate.GetBasePlateModelHoles();
            // The base plate's analysis model carries its holes and is displayed under the part's
            // name.
            BasePlateFemModel basePlateFemModel = new BasePlateFemModel(BasePlate.Plate, basePlateHoleModels)
            {
                DisplayName = BasePlate.PartName
            };

            FemAnchorConcreteModel anchodel = Anchor.GetAnchorConcretPart();

            // The column model and the base plate model go in separate arrays, together with all
            // Bolts and the first bolt's models.
            ConnectionFemModelInfo connectionFemModel = new ConnectionFemModelInfo(new FemModelBase[] { columnPartFemModel }, this.Bolts, basePlateboltFemModels, new FemModelBase[] { basePlateFemModel });
            return CreateBaseFemModelInfo(Columns, AnchorConcreteElement, BasePlate, connectionFemModel);
        }


        #region helpers

        /// <summary>
        /// kolonda kesim yapılması için kullanılır 
        /// </summary>
        /// <param name="ofsetplates"></param>
        protected void CreateColumnCut(params PartPlate[] ofsetplates)
        {
            UpdateSingleColumn();
            // With no plates given, the column is cut at its base plate (its foot).
            var plates = ofsetplates.Length > 0 ? ofsetplates : new[] { (PartPlate)BasePlate };
            // Each plate gives one plane cut of the first column, and ColumnEndCuts is replaced,
            // not appended to, on each call.
            ColumnEndCuts = plates.Select(x => new ConnectionCuts.CutFrameElementPlane(SingleColumn, x, true)).ToArray();
        }

        /// <summary>
        /// Null until CreateColumnCut runs, and null whenever Columns is null or empty.
        /// </summary>
        protected Frame SingleColumn { get { return _singleColumn; } }


        protected override void SetConstraint(ConctraintFeedBack feedback)
        {

        }

        private void UpdateSingleColumn()
        {
            // The null-conditional with FirstOrDefault yields null for a null or empty array
            // instead of throwing.
            _singleColumn = Columns?.FirstOrDefault();
        }
        #endregion

        public override NodeLocation FindNodeLocation(Frame frame)
        {
            return null;
        }

        protected override StructureBaseElement CreateStructureBaseElementCopy()
        {
            return null;
        }
    }
}
