/*
 * Builds a bolted truss joint where one column meets one chord and its braces. CreateConnection
 * stores the members and registers them as the joint's elements. SetPartsInner places a bolt on
 * the chord, then a brace gusset configured from its sample settings against the column, and
 * finally cuts the column with the gusset's inner solid. SetConstraint constrains a truss guide
 * frame's guide lines before the base constraints, and GetFemModelInfoInner meshes the joint along
 * a parent beam of the column.
 */
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.StructureElements.Frames;
using Point3d = ZENTEZO.Structures.Connections.PurlinConnections.Point3d;

namespace ZENTEZO.Structures.Connections.Truses
{
    public  class TrussColumnSideConnectionBoltedPipe : Connection
    {


        public TrussColumnSideConnectionBoltedPipe()
        {
           
        }
        /// <summary>
        /// subframes must be non-null for Concat, and SetPartsInner reads element 0, so at least
        /// one brace is needed.
        /// </summary>
        public void CreateConnection(Frame column, Frame chord, Frame[] subframes)
        {
            Column = column;
            Chord = chord;
            SubFrames = subframes;
            SetConnectionStructureElements(new[] { column, chord }.Concat(subframes).ToArray());

        }
        /// <summary>
        /// 柱
        /// </summary>
        public Frame Column { get; set; }
        /// <summary>
        /// コード
        /// </summary>
        public Frame Chord { get; set; }
        /// <summary>
        /// コードに繋がる子材
        /// </summary>
        public Frame[] SubFrames { get; set; }
        public BoltFramePlate Bolt { get; set; }
        /// <summary>
        /// 筋交いのプレート
        /// </summary>
        public BraceGusset BracePlate { get; set; }

        public ZENTEZO.Structures.Connections.ConnectionParts.EndPlate.PartPlatePlateEdgeRectanglePlate EdgePlate { get; set; }
        

        public override void SetPartsInner()
        {
            //ボルトの設置
            {
                Bolt = new BoltFramePlate();
              
                // The bolt sits half the chord section's long side along it from its end at the column; a
                // 100 deep section puts it 50 in.
                Bolt.CreateParts(this, Chord,new Vector3d(Chord.LongSide*0.5,0,0),true);
                // Only the bolt goes into Parts; the gusset is neither added to Parts nor
                // registered on Bolt.Gussets here.
                Parts.Add(Bolt);

            }

            {
                BracePlate = new BraceGusset();

                BracePlate.ChordWorldFaceNormal = Vector3d.YAxis;

                BracePlate.Chord= this.Chord;
                BracePlate.ChordSubframe = this.SubFrames;
               
                // Only the first subframe is used as a brace. CreateSampleSetting runs after
                // Chord, ChordSubframe and BraceFrames are set.
                BracePlate. BraceFrames =new Frame[] { this.SubFrames[0] };
                BracePlate.CreateSampleSetting();
            
                // The gusset is placed against the column for the first brace, shifted -0.048
                // along y, with the y axis passed as its direction.
                BracePlate.CreateParts(this, Column, this.SubFrames[0],new Vector3d(0, -0.048, 0),Vector3d.YAxis);
                
            }

            // Runs after the gusset exists, since the cut reads BracePlate.
            CreateCut();


        }
        /// <summary>
        /// カットを入れる
        /// </summary>
        protected virtual void CreateCut()
        {

            // The column takes the gusset's inner solid as a cutting, and then the joint is
            // applied to its possible owner's boundaries.
            Column.AddCuttingFromJointkInnerSolid(BracePlate.CreateCutInnerSolid());
            ZENTEZO.Structures.SharedUtil.SharedUtils.ApplyJointToBoundary(PossibleOwner);

           
        }

        public override void SetDefaults()
        {
          
        }

        public override void CreateSampleConnection()
        {
            SetDefaults();

            // Sample: a column frame at z = 3, a chord at z = 0, and one brace starting 0.02 below
            // the chord.
            var CP = new Frame(new Point3d(0, 0, 3), new Vector3d(5, 0, 0), new Vector3d(0, 0.2, 0.2), new Vector3d(0.2, 0.2, 0.2), 1, 1, 1);


            CP.Name = "column";
            var CH = new Frame(new Point3d(0, 0, 0), new Vector3d(5, 0, 0), new Vector3d(0, 0.2, 0.2), new Vector3d(0.2, 0.2, 0.2), 1, 1, 1);
            CH.Name = "chord";
            var BA = new Frame(new Point3d(0, 0, -0.02), new Vector3d(0, 1.5, -0.8), new Vector3d(0, 0.1, 0.3), new Vector3d(0, 0.1, 0.1), 1, 1, 1);
            BA.Name = "strip";

            CreateConnection(CP, CH, new Frame[] { BA });
        }
        public  override string ConnectionType { get { return "ColumnSubFramePipe"; } }
        protected override FemModels.ConnectionFemModelInfo GetFemModelInfoInner()
        {
            var info = new FemModels.ConnectionFemModelInfo(this);
            // Same node choice as the two-chord joint: the grandparent column's parent beam start
            // is node1, and node2 adds the parent column's beam direction times its length.
            var child2 = Column.ParentColumn;

            var node1 = child2.ParentColumn.ParentBeam.StartPoint.Position;
            var node2 = node1 + child2.ParentBeam.BeamDirection* child2.ParentBeam.BeamLength;

            var meshParam = new ZENTEZO.Meshes.FeMesherMeshingParameter();
            meshParam.EstimatedArea = 0.300;
            // Meshes the boundary of the first part's owner, which is the bolt when Parts held
            // nothing before, with an estimated element area of 0.3.
            info.CreateMesh(node1, node2, Parts[0].Owner.Boundary, meshParam, new string[0], new string[0]);


            return info;
        }

        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            var paras = new ConnectionCreaterParameterBase[0];
            return paras;
        }

        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            //投げる材を取得する

            RuleConstraints.GetEnableThrow<TrussGuideConectionFrame>(this, out ConnectionFrame cf);

            // Guide lines are constrained only when a frame is found; there is no second lookup.
            // The base constraints run either way.
            if (cf != null)
            {
                
                cf.ConstraintGuideLines();
            }

            base.SetConstraint(feedback);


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
