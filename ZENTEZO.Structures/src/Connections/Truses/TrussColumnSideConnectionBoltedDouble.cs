/*
 * Builds a bolted truss joint where one column meets two chords, each with its own braces.
 * CreateConnection stores the members and registers all of them as the joint's elements.
 * SetPartsInner then builds one bolt on the first chord and one brace gusset per chord against the
 * column, registers both gussets on that bolt, and cuts the column where each gusset sits.
 * SetConstraint constrains a truss guide frame's guide lines before the base constraints, and
 * GetFemModelInfoInner meshes the joint along a parent beam of the column.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.StructureElements.Frames;
using Point3d = ZENTEZO.Structures.Connections.PurlinConnections.Point3d;
using System;
using System.Linq;

namespace ZENTEZO.Structures.Connections.Truses
{
    public class TrussColumnSideConnectionBoltedDouble : Connection
    {


        public TrussColumnSideConnectionBoltedDouble()
        {
           
        }
        /// <summary>
        /// Must run before SetPartsInner, which reads these properties. Both subframe arrays must
        /// be non-null for Concat, and SetPartsInner reads element 0 of each, so each needs at
        /// least one brace. Elements are registered in the order column, chord, chord2, subframes,
        /// subframes2.
        /// </summary>
        public void CreateConnection(Frame column, Frame chord, Frame[] subframes,Frame chord2, Frame[] subframes2)
        {
            Column = column;
            Chord1 = chord;
            Chord2 = chord2;

            SubFrames1 = subframes;
            SubFrames2 = subframes2;
            SetConnectionStructureElements(new[] { column, chord, chord2 }.Concat(subframes).Concat(subframes2).ToArray());
          
        }
        /// <summary>
        /// 柱
        /// </summary>
        public Frame Column { get; set; }
        /// <summary>
        /// コード１
        /// </summary>
        public Frame Chord1 { get; set; }
        /// <summary>
        /// コード２
        /// </summary>
        public Frame Chord2 { get; set; }
        /// <summary>
        /// コードに繋がる子材
        /// </summary>
        public Frame[] SubFrames1 { get; set; }
        /// <summary>
        ///  コードに繋がる子材
        /// </summary>
        public Frame[] SubFrames2 { get; set; }
        /// <summary>
        /// ボルトの生成
        /// </summary>
        public BoltFramePlate Bolt { get; set; }

        /// <summary>
        /// 筋交いのプレートの生成
        /// </summary>
        public BraceGusset BracePlate1 { get; set; }

        /// <summary>
        /// 筋交いのプレートの生成
        /// </summary>
        public BraceGusset BracePlate2 { get; set; }

        public ZENTEZO.Structures.Connections.ConnectionParts.EndPlate.PartPlatePlateEdgeRectanglePlate EdgePlate1 { get; set; }
        public ZENTEZO.Structures.Connections.ConnectionParts.EndPlate.PartPlatePlateEdgeRectanglePlate EdgePlate2 { get; set; }
       
       
        /// <summary>
        /// コネクションパーツを格納する。
        /// </summary>
        public override void SetPartsInner()
        {
            {
                // The bolt is created first because both gusset blocks below add to Bolt.Gussets.
                Bolt = new BoltFramePlate();
                Bolt.NutFacePullFromSurface = 0.7;
                // The offset is half the first chord's long side along it and 0.05 across. A long
                // side of 0.2 gives (0.1, 0.05, 0).
                Bolt.CreateParts(this, Chord1, new Vector3d(Chord1.LongSide * 0.5, 0.05, 0));
                // Only the bolt goes into Parts here; each gusset is registered on Bolt.Gussets
                // instead.
                Parts.Add(Bolt);

            }

            {
                BracePlate1 = new BraceGusset();

                BracePlate1.ChordWorldFaceNormal = Vector3d.YAxis;

                BracePlate1.Chord = this.Chord1;
                BracePlate1.ChordSubframe = this.SubFrames1;
             
                // Width is the smaller of the chord height and three times the brace-chord
                // intersections' total height. A height of 0.2 with a total of 0.1 gives min(0.2,
                // 0.3) = 0.2. This is read after Chord and ChordSubframe are set.
                BracePlate1.Width = Math.Min(Chord1.Height,BracePlate1.BraceChordIntersects.TotalHieght*3);
                BracePlate1.RotationAngleByWorldFaceNormal=0;
                
                // The gusset is placed against the column for the first brace, shifted 0.05 along
                // y.
                BracePlate1.CreateParts(this, Column, this.SubFrames1[0],new Vector3d(0,0.05,0));




                // EdgePlate is read only after CreateParts, and its nut pull and x offset are both
                // set to 0.05.
                var edge1 = BracePlate1.EdgePlate;

                edge1.NutFacePullFromSurface = 0.05;
                edge1.PosiOffsetX = 0.05;

                Bolt.Gussets.Add(BracePlate1);
                
            }
            {
                // Mirrors the first block with Chord2 and SubFrames2.
                BracePlate2 = new BraceGusset();

                BracePlate2.ChordWorldFaceNormal = Vector3d.YAxis;

                BracePlate2.Chord = this.Chord2;
                BracePlate2.ChordSubframe = this.SubFrames2;

                BracePlate2.Width = Math.Min(Chord2.Height, BracePlate2.BraceChordIntersects.TotalHieght * 3);
                BracePlate2.RotationAngleByWorldFaceNormal = 0;

                BracePlate2.CreateParts(this, Column, this.SubFrames2[0], new Vector3d(0, 0.05, 0));




                var edge2 = BracePlate2.EdgePlate;
                edge2.NutFacePullFromSurface = 0.05;
                edge2.PosiOffsetX = 0.05;

                Bolt.Gussets.Add(BracePlate2);
            }

            // Runs last because it reads both gussets' PartsBoundary.
            CreateCut();

         

        }

        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            //投げる材を取得する

            RuleConstraints.GetEnableThrow<TrussGuideConectionFrame>(this, out ConnectionFrame cf);
            // Guide lines are constrained only when a frame comes back. Otherwise the same lookup
            // is tried once more and used if it returns one. The base constraints run in every
            // case.
            if (cf != null)
            {
                cf.ConstraintGuideLines();
            }
            else
            {
                RuleConstraints.GetEnableThrow<TrussGuideConectionFrame>(this, out ConnectionFrame cf2);
                cf2?.ConstraintGuideLines();
            }
            

            base.SetConstraint(feedback);


        }
        /// <summary>
        /// カットを設けたモデルを生成する。
        /// </summary>
        protected virtual void CreateCut()
        {
            //柱の切り抜きんを作る
            var boundarys = new BrepBoundary[]{ BracePlate1.PartsBoundary, BracePlate2.PartsBoundary };
            // For each gusset, the boundary is split with a 0.05 margin. A pipe cutter then takes
            // the inner solid between the owner's first clustered boundary and the cut part, and
            // that solid is added to the column's cuttings.
            for (int i = 0; i < boundarys.Length; i++)
            {



                boundarys[i].CreateCutBoundary(0.05, out BrepBoundary haveGErtBoundary, out BrepBoundary cutBiundary);


                // The cut is kept within the column's cluster, the first of the joint's boundary,
                // the member that takes it.
                var pipecutter = new ZENTEZO.Geometries.PipeCutter(boundarys[i].Owner.Boundary.ClusterdBoundary[0], cutBiundary);

                pipecutter.SetDefoult();
                var insideSolid = pipecutter.GetInternalSolid();

                Column.AddCuttingFromJointkInnerSolid(insideSolid);
            }
            // The members take the cuts, as the single-chord joint's do.
            ZENTEZO.Structures.SharedUtil.SharedUtils.ApplyJointToBoundary(PossibleOwner);

        }

        public override void SetDefaults()
        {
          
        }

        public override void CreateSampleConnection()
        {
            SetDefaults();
            // Sample: a column frame at z = 3 and chords at z = 0, with the second chord offset
            // 0.8 in x and y. Each chord gets one brace starting 0.02 below it.
            var CC = new Frame(new Point3d(0, 0, 3), new Vector3d(5, 0, 0), new Vector3d(0, 0.2, 0.2), new Vector3d(0.2, 0.2, 0.2), 1, 1, 1);

            CC.Name = "column";
            var CH = new Frame(new Point3d(0, 0, 0), new Vector3d(5, 0, 0), new Vector3d(0, 0.2, 0.2), new Vector3d(0.2, 0.2, 0.2), 1, 1, 1);
            CH.Name = "chord1";
            var CH2 = new Frame(new Point3d(0.8, 0.8, 0), new Vector3d(5, 0, 0), new Vector3d(0, 0.2, 0.2), new Vector3d(0.2, 0.2, 0.2), 1, 1, 1);
            CH2.Name = "chord2";
            var BA = new Frame(new Point3d(0, 0, -0.02), new Vector3d(0, 1.5, -0.8), new Vector3d(0, 0.1, 0.3), new Vector3d(0, 0.1, 0.1), 1, 1, 1);
            BA.Name = "frame1";

            var BA2 = new Frame(new Point3d(0.8, 0.8, -0.02), new Vector3d(0, 1.5, -0.8), new Vector3d(0, 0.1, 0.3), new Vector3d(0, 0.1, 0.1), 1, 1, 1);
            BA2.Name = "frame2";

            CreateConnection(CC, CH, new Frame[] { BA }, CH2, new Frame[] { BA2 });
        }
        public override string ConnectionType { get { return "ColumnSubFrame"; } }
        protected override FemModels.ConnectionFemModelInfo GetFemModelInfoInner()
        {
            var info = new FemModels.ConnectionFemModelInfo(this);
            var child2 = Column.ParentColumn;

            // node1 is the parent beam start of the column's grandparent column. node2 adds the
            // parent column's beam direction times its length. A start of (0,0,0), direction
            // (0,0,1) and length 3 give (0,0,3).
            var node1 = child2.ParentColumn.ParentBeam.StartPoint.Position;
            var node2 = node1 + child2.ParentBeam.BeamDirection* child2.ParentBeam.BeamLength;

            var meshParam = new ZENTEZO.Meshes.FeMesherMeshingParameter();
            meshParam.EstimatedArea = 0.300;
            // Meshes the boundary of the first part's owner with an estimated element area of 0.3
            // and two empty name lists.
            info.CreateMesh(node1, node2, Parts[0].Owner.Boundary, meshParam, new string[0], new string[0]);


            return info;
        }

        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            // No constructor parameters are exposed.
            var paras = new ConnectionCreaterParameterBase[0];
            return paras;
        }

        /// <summary>
        /// The parameters are ignored and the result is true whenever CreateFromConctruction
        /// returns.
        /// </summary>
        public override  bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            CreateFromConctruction();
            return true;
        }
    }
}
