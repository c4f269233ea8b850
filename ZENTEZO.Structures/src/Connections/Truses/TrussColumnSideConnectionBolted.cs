/*
 * Builds a bolted side joint where a truss chord meets a column. An edge plate is placed on the
 * column, facing the chord, and moved level with the chord's end. A brace gusset is made from that
 * plate and the chord, then bolted to the plate and welded. The models of the plate, the gusset
 * and the bolts are then gathered into one PartStructure, together with the column and chord
 * sections, and that structure becomes the only entry of m_StructureElements. SetPartsInner uses a
 * fixed bolt pattern. CreateWithConcturcutionparameters repeats the build but fills the bolt
 * pattern and the parts from the parameters passed in.
 */
using System.Collections.Generic;
using System.Linq;

using System.Runtime.CompilerServices;

using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.UndoRedo;
using ZENTEZO.Structures.Saving;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Details;
using ZENTEZO.Structures.Connections.Bolts;
using ZENTEZO.Structures.Models;
using System.Windows;
using ZENTEZO.Structures.Connections.Truses;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Graphics;
using ZENTEZO.UnitConversionLib.LengthUnit;
using ZENTEZO.UnitConversionLib.UnitConvertares;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using Toolkit = ZENTEZO.Graphics.Vector3d;
using ParamtricSection = SectionDesigner.GeometricSection;
using WSection = ZENTEZO.Structures.FrameSections.SingleSections.WideFlangeSection;

namespace ZENTEZO.Structures.Connections.Truses
{
    public partial class TrussColumnSideConnectionBolted : Connection
    {
       
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussColumnSideConnectionBolted()
            : base()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void  CreateConnection(Frame column, Frame chord, Frame[] subframes)
        {
            this.Column = column;
            this.Chord = chord;
            this.SubFrames = subframes;
            // All subframes passed in are registered as connection elements, but SubFrames keeps
            // only the first two. It needs at least two, or the setter throws.
            SetConnectionStructureElements(new[] { column, chord }.Concat(subframes).ToArray());

            this.SetPartsInnerNew();
        }
      
        public Frame Column
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Frame)this.m_STARConnections[0];
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_STARConnections[0] = value;
            }
        }
        public Frame Chord
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Frame)this.m_STARConnections[1];
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_STARConnections[1] = value;
            }
        }
        public Frame[] SubFrames
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Builds a new two-element array from slots 2 and 3 on each read.
                return new Frame[] { (Frame)this.m_STARConnections[2], (Frame)this.m_STARConnections[3] };
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_STARConnections[2] = value[0];
                this.m_STARConnections[3] = value[1];
            }
        }

        /// <summary>
        /// The bolt, gusset and edge plate sit in slots 0, 1 and 2 only while a build runs; the
        /// build ends by clearing the list and adding the PartStructure.
        /// </summary>
        public BoltFramePlate Bolt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (BoltFramePlate)this.m_StructureElements[0];
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_StructureElements[0] = value;
            }
        }
        public BraceGusset BracePlate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (BraceGusset)this.m_StructureElements[1];
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_StructureElements[1] = value;
            }
        }

        public PartPlatePlateEdgeRectanglePlate EdgePlate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (PartPlatePlateEdgeRectanglePlate)this.m_StructureElements[2];
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_StructureElements[2] = value;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetPartsInner()
        {
            // The normal is column × (column × offset), which is minus the part of the chord
            // offset that is perpendicular to the column axis. Example: column along +Z and chord
            // 1200 along +X from it gives (-600, 0, 0) (the offset of the chord's middle), so a
            // chord starting on the column's axis still gives the plate its face.
            PartPlatePlateEdgeRectanglePlate edit = new PartPlatePlateEdgeRectanglePlate(this.Column,Toolkit.CrossProduct(this.Column.GetDirection(), Toolkit.CrossProduct(this.Column.GetDirection(), (this.Chord.DrawStart + this.Chord.DrawEnd) / 2-this.Column.GetPosition())), 100);

            // The plate is shifted along global X only, by minus the X part of its Y-edge
            // direction scaled to 1000. A Y-edge direction of (1, 0, 0) moves it 1000 toward -X;
            // one with no X part leaves it in place.
            Vector3d ring = (edit.GetYEdgeDirectionAtCenter() * 1000).ToNumerics3d();
            edit.Transform(new Vector3d(-ring.X, 0, 0));
            // The plate is then moved along the column axis by the projection of (ChordEndAtColumn
            // − column position) onto that axis. With the column at (0, 0, -3000), the chord end
            // at the origin and a unit +Z column direction, it moves 3000 up.
            edit.Transform(this.Column.GetDirection() * (this.ChordEndAtColumn - this.Column.GetPosition()).Dot(this.Column.GetDirection()));

            BraceGusset gg = new BraceGusset(edit, this.Chord);
            gg.CreateGusset();
            // The brace position interval is 5/8 inch, set before UpdateGussetSize so the resize
            // uses it.
            gg.BracePositionInterval = new ZENTEZO.UnitConversionLib.UnitConvertares.Interval(5 / 8f) { Unit =ZENTEZO.UnitConversionLib.LengthUnit.LengthUnit.Inch };
            gg.UpdateGussetSize();

            // The bolt group joins the gusset to the edge plate. Material is set before Design,
            // and Design runs before the pattern is applied.
            BoltFramePlate bolt = new BoltFramePlate(gg, edit);
            bolt.BoltMaterial = BoltMaterial.BoltGroupB;
            bolt.Design();

            bolt.CreateWithBoltPatternAndUpdate(new BoltLinearPatternTwoSideFinder(new ZENTEZO.UnitConversionLib.UnitConvertares.Interval(3) + new ZENTEZO.UnitConversionLib.UnitConvertares.Interval(2) { Unit = ZENTEZO.UnitConversionLib.LengthUnit.LengthUnit.MilliMeter }, 3));
            // The gusset is updated only after the bolts are placed.
            gg.Update();

            this.BracePlate = gg;
            this.EdgePlate = edit;
            this.Bolt = bolt;

            // CreateCut reads EdgePlate, so it must run after the slots are filled.
            this.CreateCut();

            // The gusset is welded to the chord and to its controlling plate; the edge plate is
            // welded to the column, the bolt plate and the gusset. Every weld is created with an
            // argument of 2.
            gg.WeldFillet(this.Chord.CreateWeldAuto(2), this.BracePlate.GetStructuralControllPlate().CreateWeldAuto(2));
            edit.WeldFillet(this.Column.CreateWeldAuto(2),bolt.Plate.CreateWeldAuto(2), gg.CreateWeldAuto(2));

            List<IContainModel> all = new List<IContainModel>();

            all.AddRange(edit.GetIContainModels());
            all.AddRange(gg.GetIContainModels());
            all.AddRange(bolt.GetIContainModels());

            List<ParamtricSection> allss = new List<ParamtricSection>();

            // Only the column and chord sections go into the structure; the subframes' sections
            // are not included.
            allss.AddRange(this.Column.GetSections());
            allss.AddRange(this.Chord.GetSections());
            

            PartStructure gg2 = new PartStructure(all.ToArray(), allss.ToArray());

            // This replaces the bolt, gusset and plate entries with the single PartStructure that
            // holds their models.
            this.m_StructureElements.Clear();
            this.m_StructureElements.Add(gg2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void CreateCut()
        {
            // Cuts the column's default square hole into the edge plate's container. The method is
            // virtual, so subclasses can change the cut.
            this.EdgePlate.GetContainer().Cut(this.Column.DefaultSquareHoleForThis());
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDefaults()
        {
            base.SetDefaults();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateSampleConnection()
        {
            // The sample has a 6000 column along Z through the origin, a 1200 chord along +X from
            // the origin, and two identical 2400 subframes rising along Z. The members are set
            // before the base sample runs.
            this.Column = Frame.CreateDefaultFrame<WSection>(new Vector3d(0, 0, -3000), new Vector3d(0, 0, 3000));
            this.Chord = Frame.CreateDefaultFrame<WSection>(Vector3d.Zero, new Vector3d(1200, 0, 0));
            this.SubFrames = new Frame[] { Frame.CreateDefaultFrame<WSection>(Vector3d.Zero, new Vector3d(0, 0, 2400)), Frame.CreateDefaultFrame<WSection>(Vector3d.Zero, new Vector3d(0, 0, 2400)) };

           base.CreateSampleConnection();
     
        }

        public override string ConnectionType => "Truss Side Connection Column Bolted";

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {
            // Each member contributes the displacement-capable vertices of its first
            // ModelSkeleton, so the column, the chord and both subframes each need one.
            SubStructureEleemntsContener subconteners1 = new SubStructureEleemntsContener(Model3dContainer.GetDisplacementCapableVertexs(this.Column.GetModels<ModelSkeleton>()[0]), null);
            SubStructureEleemntsContener subconteners2 = new SubStructureEleemntsContener(Model3dContainer.GetDisplacementCapableVertexs(this.Chord.GetModels<ModelSkeleton>()[0]), null);
            SubStructureEleemntsContener subconteners3 = new SubStructureEleemntsContener(Model3dContainer.GetDisplacementCapableVertexs(this.SubFrames[0].GetModels<ModelSkeleton>()[0]), null);
            SubStructureEleemntsContener subconteners4 = new SubStructureEleemntsContener(Model3dContainer.GetDisplacementCapableVertexs(this.SubFrames[1].GetModels<ModelSkeleton>()[0]), null);

            // The four members are tied together as one rigid connection.
            ConnectionFemModelInfo gg = new ConnectionFemModelInfo(new FemConncetionDependyInfo(FemConnectionType.Rigid, new SubStructureEleemntsContener[] { subconteners1, subconteners2, subconteners3, subconteners4 }));

            return gg;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            // The first entry groups the bolt, pattern, gusset and edge properties under "Truss
            // Side Connection" and is tagged with Parameter; the other three are the standard
            // bolt, gusset and frame-plate parameters.
            return new ConnectionCreaterParameterBase[]
            {
                 new ConnectionCreaterParameterStringCollection("Truss Side Connection",new IAvailableUnitConvertable[]{BoltFramePlate.GetBoltProperties(),ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltLinearPatternTwoSideFinder.BoltPatternparam,BraceGusset.GussetProperties(),PartPlatePlateEdgeRectanglePlate.EdgeProperties()}){Tag = Parameter},
                 ConnectionCreaterParameterBase.CreateBoltParameter(),
                 ConnectionCreaterParameterBase.CreateBraceGussetGussetParameter(),
                 ConnectionCreaterParameterBase.CreateFramePlateParameter()
            };
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            this.ConstraintChanged(feedback.IsConstraintStrongEqual(ConctraintFeedBack.Strong));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            // The edge plate, gusset and bolt are built exactly as in SetPartsInner, up to the
            // bolt pattern.
            PartPlatePlateEdgeRectanglePlate edit = new PartPlatePlateEdgeRectanglePlate(this.Column, Toolkit.CrossProduct(this.Column.GetDirection(), Toolkit.CrossProduct(this.Column.GetDirection(), (this.Chord.DrawStart + this.Chord.DrawEnd) / 2 - this.Column.GetPosition())), 100);

            Vector3d ring = (edit.GetYEdgeDirectionAtCenter() * 1000).ToNumerics3d();
            edit.Transform(new Vector3d(-ring.X, 0, 0));
            edit.Transform(this.Column.GetDirection() * (this.ChordEndAtColumn - this.Column.GetPosition()).Dot(this.Column.GetDirection()));

            BraceGusset gg = new BraceGusset(edit, this.Chord);
            gg.CreateGusset();
            gg.BracePositionInterval = new ZENTEZO.UnitConversionLib.UnitConvertares.Interval(5 / 8f) { Unit = ZENTEZO.UnitConversionLib.LengthUnit.LengthUnit.Inch };
            gg.UpdateGussetSize();

            BoltFramePlate bolt = new BoltFramePlate(gg, edit);
            bolt.BoltMaterial = BoltMaterial.BoltGroupB;
            bolt.Design();

            // The pattern starts from the bolt's standard pattern info. The cast throws
            // InvalidCastException when GetBolt returns a non-null value that is not a
            // BoltStandard.
            BoltPattern bp = new BoltPattern(((BoltStandard)bolt.GetBolt()).GetBoltPatternInfo());

            foreach (var item in parameters)
            {
                // Each parameter writes its values into the bolt, the pattern, the edge plate and
                // the gusset, in the order the parameters are given.
                item.Read(bolt,bp,edit,gg);
            }
            // After reading, seven of the gusset's intervals are set to millimetres.
            gg.BracePositionInterval.Unit = ZENTEZO.UnitConversionLib.LengthUnit.LengthUnit.MilliMeter;
            gg.SecondSectionExtend.Unit = ZENTEZO.UnitConversionLib.LengthUnit.LengthUnit.MilliMeter;
            gg.SecondSideRingExtend.Unit = ZENTEZO.UnitConversionLib.LengthUnit.LengthUnit.MilliMeter;
            gg.FirstSectionExtend.Unit = ZENTEZO.UnitConversionLib.LengthUnit.LengthUnit.MilliMeter;
            gg.FirstSideRingExtend.Unit = ZENTEZO.UnitConversionLib.LengthUnit.LengthUnit.MilliMeter;
            gg.FirstSideTopDistance.Unit = ZENTEZO.UnitConversionLib.LengthUnit.LengthUnit.MilliMeter;
            gg.SecondSideTopDistance.Unit = ZENTEZO.UnitConversionLib.LengthUnit.LengthUnit.MilliMeter;

            // The bolts come from the pattern the parameters filled, not from the fixed pattern
            // SetPartsInner uses.
            bolt.CreateWithBoltPatternAndUpdate(bp);
            gg.Update();

            this.BracePlate = gg;
            this.EdgePlate = edit;
            this.Bolt = bolt;

            this.CreateCut();

            gg.WeldFillet(this.Chord.CreateWeldAuto(2), this.BracePlate.GetStructuralControllPlate().CreateWeldAuto(2));
            edit.WeldFillet(this.Column.CreateWeldAuto(2), bolt.Plate.CreateWeldAuto(2), gg.CreateWeldAuto(2));

            List<IContainModel> all = new List<IContainModel>();

            all.AddRange(edit.GetIContainModels());
            all.AddRange(gg.GetIContainModels());
            all.AddRange(bolt.GetIContainModels());

            List<ParamtricSection> allss = new List<ParamtricSection>();

            allss.AddRange(this.Column.GetSections());
            allss.AddRange(this.Chord.GetSections());


            PartStructure gg2 = new PartStructure(all.ToArray(), allss.ToArray());

            this.m_StructureElements.Clear();
            // Unlike SetPartsInner, this also clears m_Structures.
            this.m_Structures.Clear();
            this.m_StructureElements.Add(gg2);

            // Always returns true; failures inside the build surface only as exceptions.
            return true;
        }
    }
}
