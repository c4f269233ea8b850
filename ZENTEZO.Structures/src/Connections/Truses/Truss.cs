/*
 * Builds the parts of truss joints: gusset plates, plates, bolt groups, cuts and welds, each
 * created when SetPartsInner runs and filed in the connection's keyed part lists or in Parts. The
 * two brace classes add circular-arc gussets only when their brace plates or limbs are present.
 * The two-truss column top builds its parts in a fixed order: it empties its lists, lays the
 * column top plate, then each truss's bottom plate, brace plate and edge plate, then the bolts,
 * then the cut and the welds. SetDefaults and SetConstraint write into the parts that
 * SetPartsInner made, so they are called after it. The single-truss column top stores its members
 * in CreateConnection, then stacks a bottom plate on a column top plate, bolts the two together
 * and welds the chord.
 */
using ZENTEZO;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.Brace;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Details;
using ZENTEZO.Structures.FemModels;
using System;
using System.ComponentModel;
using System.Linq;
using System.Numerics;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Connections.Truses
{
    /// <summary>
    /// Brace connection that gets two circular-arc gussets once two brace plates are present; it
    /// registers them under keys 0 and 1, the same indexes it checks in BracePlates.
    /// </summary>
    [Serializable]
    public class TrussConnectionBoltedTwoSide : ConnectionBraceBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussConnectionBoltedTwoSide()
        {
        }

        /// <summary>
        /// Gusset built for the first brace plate; it is replaced on each SetPartsInner that gets
        /// past the guard.
        /// </summary>
        public BraceGusset BracePlate1 { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public BraceGusset BracePlate2 { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetPartsInner()
        {
            // Both brace plates must exist (nothing fills them yet). Otherwise no gusset is
            // created, and BracePlate1 and BracePlate2 keep their previous values.
            if (BracePlates.ElementAtOrDefault(0) == null || BracePlates.ElementAtOrDefault(1) == null) return;
            // Each pass makes two new gusset objects rather than reusing earlier ones, so earlier
            // instances held elsewhere are no longer the ones these properties point to.
            BracePlate1 = new GussetShapeTypeCIrcularArc();
            BracePlate2 = new GussetShapeTypeCIrcularArc();


            // Key 0 goes with BracePlates[0] and key 1 with BracePlates[1], matching the two
            // elements the guard checked.
            BracePlateParts.Add(0, BracePlate1);
            BracePlateParts.Add(1, BracePlate2);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void CreateCut()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateSampleConnection()
        {

        }
        /// <summary>
        /// Fixed label that this connection reports as its type.
        /// </summary>
        public override string ConnectionType { [MethodImpl(MethodImplOptions.NoInlining)] get => "Bolted 1Side Truss"; }

    }

    /// <summary>
    /// Brace connection with at most one gusset, created only when one of the first two limbs is
    /// the base limb.
    /// </summary>
    [Serializable]
    public class TrussConnectionTwoSide : ConnectionBraceTwoSideBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussConnectionTwoSide()
        {
        }
        public GussetShapeType Shape { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public BraceGusset BracePlate { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetPartsInner()
        {
            // No gusset without the two limbs (nothing fills them yet).
            if (Limbs.Length < 2) return;
            // Limbs[0] is tested first, and the return stops the method there, so a base first
            // limb always wins. Null limbs fail the `== true` test instead of throwing. With limbs
            // {base, base}, one plate is made under key 0; with {null, base}, the second branch
            // makes it, also under key 0.
            if (Limbs[0]?.IsBase == true)
            {
                BracePlate = new GussetShapeTypeCIrcularArc();
                BracePlateParts.Add(0, this.BracePlate);
                return;
            }
            // Reached only when Limbs[0] is missing or not the base. If neither limb is the base,
            // the method ends with no gusset and BracePlate keeps its old value.
            if (Limbs[1]?.IsBase == true)
            {
                BracePlate = new GussetShapeTypeCIrcularArc();
                BracePlateParts.Add(0, this.BracePlate);
                return;
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void CreateCut()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateSampleConnection()
        {

        }
        /// <summary>
        /// Fixed label that this connection reports as its type.
        /// </summary>
        public override string ConnectionType { [MethodImpl(MethodImplOptions.NoInlining)] get => "Connection Two Side"; }

    }


    [Serializable]
    public partial class TrussColumnTwoTopConnection : TrussColumnTwoTopConnectionBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussColumnTwoTopConnection()
        {
        }
        /// <summary>
        /// Brace plates, one per truss, laid by the concrete-column helper against each truss's
        /// chord, sub frames and bottom plate.
        /// </summary>
        public TrussColumnTopBracePlate BracePlate1 { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public TrussColumnTopBracePlate BracePlate2 { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// Edge plates that stand on each truss's bottom plate and are bolted to each other across
        /// the column axis.
        /// </summary>
        public PartPlatePlateEdgeRectanglePlate EdgePlate1 { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public PartPlatePlateEdgeRectanglePlate EdgePlate2 { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// Chooses which end of the column the joint sits at when SetDefaults builds the column's
        /// parameters. True gives the ColumnnStart set keyed at EndKeyPoint, and false gives the
        /// ColumnnEnd set keyed at StartKeyPoint.
        /// </summary>
        public bool Columnistart { get; set; } = true;
        public PartGussetRectangle GussetFront { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public PartGussetRectangle GussetBack { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// The plate closing the column's top. Both bottom plates are laid on it and bolted to it,
        /// and the column cut is taken at it.
        /// </summary>
        public PartPlateFrameEndRectangle ColumnTopPlate { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public BoltPlatePlate TopPlateBolt1 { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public BoltPlatePlate TopPlateBolt2 { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// Bolt group joining EdgePlate1 to EdgePlate2, the only bolts that tie the two trusses
        /// together.
        /// </summary>
        public BoltPlatePlate BoltEdgePlateEdgePlate { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public TrussBottomPlate TrussBottomPlate1 { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public TrussBottomPlate TrussBottomPlate2 { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetPartsInner()
        {
            // An update lays the joint again: its keyed lists are emptied first, as its parts are.
            foreach (var kind in new[] { BracePlateParts, GussetParts, PlatePartsTwoPart, PlateParts, BoltParts }) kind.Clear();
            // The two rectangle gussets take keys 0 and 1 in GussetParts. The column top plate
            // takes key 2 in the same list, so the three share one key range.
            this.GussetFront = new PartGussetRectangle() { Name = "GussetFront" };
            this.GussetBack = new PartGussetRectangle() { Name = "GussetBack" };
            this.GussetParts.Add(0, this.GussetFront);
            this.GussetParts.Add(1, this.GussetBack);

            // The top plate is made at Column[0] on reference side H2, and SetDefault runs before
            // it is stored or used to lay the bottom plates.
            this.ColumnTopPlate = new PartPlateFrameEndRectangle("ColumnTopPlate", Column[0], Utility.ReferanceSide.H2);
            ColumnTopPlate.SetDefault();
            this.GussetParts.Add(2, this.ColumnTopPlate);


            // Each truss's bottom plate laid on its half of the column top plate under its chord, as
            // on a concrete column: the two meet over the column's axis, where their edge plates are
            // bolted together, the column cut down under chords drawn at its top.
            this.TrussBottomPlate1 = LayBottomPlate(ColumnTopPlate, BottomFrame1, 0);
            this.TrussBottomPlate2 = LayBottomPlate(ColumnTopPlate, BottomFrame2, 0);
            // Keys 0 and 1 keep bottom plate 1 with BottomFrame1 and bottom plate 2 with
            // BottomFrame2, the pairing that the brace plates, edge plates, bolts and welds below
            // also follow.
            PlatePartsTwoPart.Add(0, TrussBottomPlate1);
            PlatePartsTwoPart.Add(1, TrussBottomPlate2);
            // Each truss's brace plate on its chord round its sub frames, tied to its bottom plate,
            // as on a concrete column (TrussConcreteColumnTwoTopConnection).
            BracePlate1 = TrussConcreteColumnTwoTopConnection.LayBracePlate(this, BottomFrame1, SubFrames1, TrussBottomPlate1);
            this.BracePlate2 = TrussConcreteColumnTwoTopConnection.LayBracePlate(this, BottomFrame2, SubFrames2, TrussBottomPlate2);
            BracePlateParts.Add(0, BracePlate1);
            BracePlateParts.Add(1, BracePlate2);

            // ParentPlate ties each edge plate to its own truss's bottom plate. That bottom plate
            // must already exist, which is why the edge plates are built after LayBottomPlate.
            this.EdgePlate1 = new PartPlatePlateEdgeRectanglePlate() { Name = "EdgePlate1", ParentPlate = TrussBottomPlate1 };
            this.EdgePlate2 = new PartPlatePlateEdgeRectanglePlate() { Name = "EdgePlate2", ParentPlate = TrussBottomPlate2 };
            PlateParts.Add(0, EdgePlate1);
            PlateParts.Add(1, EdgePlate2);
            // Sizing waits until both the edge plates and their bottom plates exist, because each
            // call takes its own edge plate, bottom plate and chord.
            SizeEdgePlate(EdgePlate1, TrussBottomPlate1, BottomFrame1);
            SizeEdgePlate(EdgePlate2, TrussBottomPlate2, BottomFrame2);

            // Each bottom plate bolted to the column top plate, as the single column top bolts its one,
            // through its own outline.
            this.TopPlateBolt1 = new BoltPlatePlate(TrussBottomPlate1, ColumnTopPlate) { Name = "TopPlateBolt1" };
            this.TopPlateBolt2 = new BoltPlatePlate(TrussBottomPlate2, ColumnTopPlate) { Name = "TopPlateBolt2" };
            // The third bolt group joins the two edge plates rather than a plate to the column.
            // Each truss keeps its own top plate bolts, and this group ties the trusses to one
            // another.
            this.BoltEdgePlateEdgePlate = new BoltPlatePlate(EdgePlate1, EdgePlate2) { Name = "BoltEdgePlateEdgePlate" };
            // Bolt keys 0 and 1 are the per-truss top plate groups and key 2 is the edge-to-edge
            // group.
            BoltParts.Add(0, TopPlateBolt1);
            BoltParts.Add(1, TopPlateBolt2);
            BoltParts.Add(2, BoltEdgePlateEdgePlate);
            // The cut and welds come last because the cut needs ColumnTopPlate and the welds need
            // both bottom plates and both brace plates to be built already.
            CreateCut();
            CreateWeld();
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateWeld()
        {
            // Each truss's bottom chord welded to its bottom plate and brace plate, as on a concrete
            // column (TrussConcreteColumnTwoTopConnection).
            new ColumnBeam.ConnectionWelder(this).Weld(ZENTEZO.Structures.Connections.Connectors.Welds.WeldType.Single, 0, 0, new Models.IContainModel[] { BottomFrame1 }, TrussBottomPlate1, BracePlate1);
            new ColumnBeam.ConnectionWelder(this).Weld(ZENTEZO.Structures.Connections.Connectors.Welds.WeldType.Single, 0, 0, new Models.IContainModel[] { BottomFrame2 }, TrussBottomPlate2, BracePlate2);
        }


        /// <summary>
        /// The cut goes into Parts, not into the keyed lists. The clearing loop in SetPartsInner
        /// does not empty Parts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void CreateCut()
        {
            // The column cut at its top plate's underside (as BeamCutConcreteColumnTopConnection's).
            Parts.Add(new ConnectionCuts.CutFrameElementPlane(Column[0], ColumnTopPlate, true));
        }

        public float TwoPlateOfset { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Frames the first bottom plate with the brace limbs' frames, then resets each bottom
        /// plate with half the total pin force divided by its own limb's section area. For example,
        /// a total force of 1000 on an area of 250 gives 500 / 250 = 2. Limbs[0] feeds plate 1 and
        /// Limbs[1] feeds plate 2, so both limbs must exist.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            this.TrussBottomPlate1.SetFrame(BracePlates.Select(x => x.Limb.Frame).ToArray());
            // Takes the first SectionDataAreaInfo among the limb's parameters. If there is none,
            // or it has no section data, the area falls back to 0.
            var sectiondata1 = Limbs[0].CreaterParameters.Where(x => x is SectionDataAreaInfo).Select(x => (SectionDataAreaInfo)x).FirstOrDefault();
            var area_1 = sectiondata1?.SectionData?.Area ?? 0;
            // An area of 0 or less passes 0 rather than dividing, so a limb without section data
            // gives a zero value instead of a division by zero.
            this.TrussBottomPlate1.Reset(true, area_1 > 0 ? (float)(TotalpinTotalForce / 2) / area_1 : 0);

            var sectiondata2 = Limbs[1].CreaterParameters.Where(x => x is SectionDataAreaInfo).Select(x => (SectionDataAreaInfo)x).FirstOrDefault();
            var area_2 = sectiondata2?.SectionData?.Area ?? 0;
            this.TrussBottomPlate2.Reset(true, area_2 > 0 ? (float)(TotalpinTotalForce / 2) / area_2 : 0);
        }

        /// <summary>
        /// Sets the creator parameters of the column, both beams and every part that SetPartsInner
        /// builds. The part properties are dereferenced directly, so they must already be
        /// populated.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDefaults()
        {

            // Both branches compute KeyPoint with the same Columnistart test, so only the first
            // parameter differs in kind between them. The true branch uses EndKeyPoint and the
            // false branch uses StartKeyPoint.
            Column1.CreaterParameters = Columnistart ? new ConnectionCreaterParameterBase[]
               {

                new ColumnnStart() { },
                 new SectionData2DUnconcretparameter() { SectionData =this.Column1.SectionData },
                 new Point3DConcreateParameter() { KeyPoint =Columnistart ? this.Column[0].EndKeyPoint: this.Column[0].StartKeyPoint },


               } : new ConnectionCreaterParameterBase[]
               {


                   new ColumnnEnd() { },
                 new SectionData2DUnconcretparameter() { SectionData = this.Column1.SectionData },
                 new Point3DConcreateParameter() { KeyPoint =Columnistart ? this.Column[0].EndKeyPoint: this.Column[0].StartKeyPoint },


               };
            // Beam1 is described from the beam's start key point and Beam2 from its end key point,
            // and both name Column[0] as the related element.
            Beam1.CreaterParameters = new ConnectionCreaterParameterBase[]
              {

                   new BeamnStart() { },
                 new SectionData2DUnconcretparameter() { SectionData = this.Beam1.SectionData },
                 new Point3DConcreateParameter() { KeyPoint =this.Beam.StartKeyPoint},
                 new DataBaseParameter(){ RelatedElement =this.Column[0]}

              };

            Beam2.CreaterParameters = new ConnectionCreaterParameterBase[]
              {

                   new BeamnEnd() { },
                 new SectionData2DUnconcretparameter() { SectionData = this.Beam2.SectionData},
                 new Point3DConcreateParameter() { KeyPoint = this.Beam.EndKeyPoint },
                 new DataBaseParameter() { RelatedElement = this.Column[0] }


              };


            // A single array is assigned to both brace plates, so the two hold the same instance.
            // Changing an element through one plate changes it for the other. The default is 200
            // by 200 at the column's start key point.
            BracePlate1.CreaterParameters = BracePlate2.CreaterParameters = new ConnectionCreaterParameterBase[]
             {
              new GussetOnColumnIStart() { },
               new PlatePlateRectangleConcreateParameter(){Height=200,Width=200},
               new Point3DConcreateParameter() { KeyPoint = this.Column[0].StartKeyPoint },
               new DataBaseParameter() { RelatedElement = this.Column[0] }

            };

            // The edge plates likewise share one parameter array, with a default of 200 by 200.
            EdgePlate1.CreaterParameters = EdgePlate2.CreaterParameters = new ConnectionCreaterParameterBase[]
            {
              new PlateRectangle() { },
                new PlatePlateRectangleConcreateParameter(){Height=200,Width=200},
               new Point3DConcreateParameter() { KeyPoint = this.Column[0].StartKeyPoint },
               new DataBaseParameter() { RelatedElement = this.Column[0] }

           };
            // Both top plate bolt groups share one array and relate to the column top plate they
            // bolt the bottom plates to, with bolt size 16.
            TopPlateBolt1.CreaterParameters = TopPlateBolt2.CreaterParameters = new ConnectionCreaterParameterBase[]
            {
              new BoltPlatePlateBoltRectangle() { },
                new Point3DConcreateParameter() { KeyPoint = this.Column[0].StartKeyPoint },
                new DataBaseParameter() { RelatedElement = this.ColumnTopPlate },
                new RedBoltSizeParameter() { Value = 16 }

           };

            // The edge-to-edge bolts get their own array but the same contents as the top plate
            // bolts: related to ColumnTopPlate, with bolt size 16.
            BoltEdgePlateEdgePlate.CreaterParameters = new ConnectionCreaterParameterBase[]
            {
              new BoltPlatePlateBoltRectangle() { },
                new Point3DConcreateParameter() { KeyPoint = this.Column[0].StartKeyPoint },
                new DataBaseParameter() { RelatedElement = this.ColumnTopPlate },
                new RedBoltSizeParameter() { Value = 16 }

           };

            // The bottom plates share one array, with a default of 600 by 600 and a thickness of
            // 20, which makes them far larger than the 220 by 200 column top plate.
            TrussBottomPlate1.CreaterParameters = TrussBottomPlate2.CreaterParameters = new ConnectionCreaterParameterBase[]
         {
              new TrussBottomPlateParameter() { },
               new PlatePlateRectangleConcreateParameter(){Height=600,Width=600,Thickness=20},
               new Point3DConcreateParameter() { KeyPoint = this.Column[0].StartKeyPoint },
               new DataBaseParameter() { RelatedElement = this.Column[0] }

           };



            // Only the column top plate is keyed at the column's EndKeyPoint. The other part
            // defaults here use StartKeyPoint.
            ColumnTopPlate.CreaterParameters = new ConnectionCreaterParameterBase[]
          {
              new ColumnTopPlate() { },
             new PlatePlateRectangleConcreateParameter(){Height=220,Width=200},
              new Point3DConcreateParameter() { KeyPoint = this.Column[0].EndKeyPoint },
              new DataBaseParameter() { RelatedElement = this.Column[0] }

          };
        }

        /// <summary>
        /// Returns null, not an empty array, so callers get no bound list from this connection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DetailFeBound[] GetFeBound()
        {

            return null;
        }

    }

    /// <summary>
    /// Single-truss column top: the column closed by a top plate, the truss bottom plate stacked on
    /// it under the bottom chord, the two plates bolted together and the chord welded to the bottom
    /// plate.
    /// </summary>
    [Description("Creates a rigid connection by three cut on column flanges without horizontal stiffener plates.")]
    [Serializable]
    public class TrussColumnTopConnection : Connection
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrussColumnTopConnection()
        {

        }

        /// <summary>
        /// Stores the members, then hands the base overload one array ordered as the columns, the
        /// top chord, the bottom chord and then the sub frames. Concat throws if column or
        /// subframes is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateConnection(ZENTEZO.Structures.StructureElements.Frames.SteelColumn[] column, ZENTEZO.Structures.StructureElements.Frames.Frame top, ZENTEZO.Structures.StructureElements.Frames.Frame bottom, ZENTEZO.Structures.StructureElements.Frames.Frame[] subframes)
        {
            Column = column;
            TopFrame = top;
            BottomFrame = bottom;
            SubFrames = subframes;
            CreateConnection(column.Concat(new[] { top, bottom }).Concat(subframes).ToArray());
        }

        public ZENTEZO.Structures.StructureElements.Frames.SteelColumn[] Column { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public ZENTEZO.Structures.StructureElements.Frames.Frame TopFrame { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public ZENTEZO.Structures.StructureElements.Frames.Frame BottomFrame { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public ZENTEZO.Structures.StructureElements.Frames.Frame[] SubFrames { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }


        public BraceGusset BracePlate { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public PartPlateFrameEndRectangle ColumnTopPlate { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public PartGussetRectangle GussetFront { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public PartGussetRectangle GussetBack { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public TrussBottomPlate TrussBottomPlate { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public PartGussetPlatePlate GussetSide1 { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public PartGussetPlatePlate GussetSide2 { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public PartGussetRectangle GussetSideBottom1 { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public PartGussetRectangle GussetSideBottom2 { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public BoltPlatePlate BoltBottomPlate { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// The column's top closed by a plate of the end plate defaults, the truss's bottom plate
        /// laid on it under the bottom chord, the two bolted together, the chord welded to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetPartsInner()
        {
            // Each part is added to Parts as soon as it is made. The top plate gets its defaults
            // before the bottom plate is built on the same column and reference side.
            ColumnTopPlate = new PartPlateFrameEndRectangle("TC-TopPlate", Column[0], Utility.ReferanceSide.H2); Parts.Add(ColumnTopPlate);
            ColumnTopPlate.SetDefault();
            TrussBottomPlate = new TrussBottomPlate("TC-BottomPlate", Column[0], BottomFrame, Utility.ReferanceSide.H2); Parts.Add(TrussBottomPlate);
            TrussBottomPlate.SetDefault();
            // Under a chord drawn at the column's top (as the truss auto-creater draws it), the
            // two plates stack on the column cut down under it (TrussConcreteColumnTopConnection).
            CutColumnUnderBeam(ColumnTopPlate, Column[0], BottomFrame, TrussBottomPlate);
            CreateCut();
            // The bolt group joins the top plate to the bottom plate. It is made after both plates
            // are placed and the column is cut.
            BoltBottomPlate = new BoltPlatePlate(ColumnTopPlate, TrussBottomPlate); Parts.Add(BoltBottomPlate);
            CreateWeld();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateWeld()
        {
            // The bottom chord welded to the truss's bottom plate (TrussConcreteColumnTopConnection).
            new ColumnBeam.ConnectionWelder(this).Weld(ZENTEZO.Structures.Connections.Connectors.Welds.WeldType.Single, 0, 0, new Models.IContainModel[] { BottomFrame }, TrussBottomPlate);
        }

        /// <summary>
        /// Holds the frame cut that CreateCut computes. It is not added to Parts; only the plane
        /// cut is.
        /// </summary>
        public ConnectionCuts.CutElements.CutFrame[] ColumnCut { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void CreateCut()
        {
            // The column cut at its top plate (TrussConcreteColumnTopConnectionPipe).
            ColumnCut = new[] { new ConnectionCuts.CutElements.CutFrame(Column[0], ColumnTopPlate, -ColumnTopPlate.Thickness + ColumnTopPlate.EndCutBack, true) };
            Parts.Add(new ConnectionCuts.CutFrameElementPlane(Column[0], ColumnTopPlate, true));
        }
        public float TwoPlateOfset { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            // Each brace plate contributes its limb's frame. The bottom plate is framed by all of
            // them in the order of BracePlates.
            this.TrussBottomPlate.SetFrame(BracePlates.Select(x => x.Limb.Frame).ToArray());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateSampleConnection()
        {

        }
        /// <summary>
        /// Fixed label that this connection reports as its type.
        /// </summary>
        public override string ConnectionType { [MethodImpl(MethodImplOptions.NoInlining)] get => "Rigid Column Top"; }

        /// <summary>
        /// Returns null, so this connection supplies no FEM model info.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override FemModels.ConnectionFemModelInfo GetFemModelInfoInner()
        {

            return null;
        }

        /// <summary>
        /// Returns null rather than a parameter array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {

            return null;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {




            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDefaults()
        {

        }

        /// <summary>
        /// Returns null, not an empty array, as the two-truss top does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DetailFeBound[] GetFeBound()
        {

            return null;
        }

    }
}
