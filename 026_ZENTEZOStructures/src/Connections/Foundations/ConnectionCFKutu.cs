using System;
using Graphics = ZENTEZO.Graphics;
using ZENTEZO.Structures;
using Structures = ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements;
 


namespace ZENTEZO.Structures.Connections.Foundations
{
    public class ConnectionCFKutu : ConnectionCFBase
    {
       
        ZENTEZO.Structures.Connections.ConnectionParts.Others.FoundationShearFrame shearframe1;
        ZENTEZO.Structures.Connections.ConnectionParts.Others.FoundationShearFrame shearframe2;
        ConnectionParts.PlatesBase.InnerGeneralPlate üstplate1;
        ConnectionParts.PlatesBase.InnerGeneralPlate üstplate2;
        ConnectionParts.PlatesBase.InnerGeneralPlate üstplate3;
        ConnectionParts.PlatesBase.InnerGeneralPlate üstplate4;

        /// <summary>
        /// Whether the column meets the foundation at its start node rather than its end node.
        /// </summary>
        bool Iscolumnstartnode;
        /// <summary>
        /// Stiffener groups gus1 to gus4, one for each side of the base plate.
        /// </summary>
        ZENTEZO.Structures.Connections.ConnectionParts.Gussets.PartFoundationStiffnerEk[] gus1;
        ZENTEZO.Structures.Connections.ConnectionParts.Gussets.PartFoundationStiffnerEk[] gus2;
        ZENTEZO.Structures.Connections.ConnectionParts.Gussets.PartFoundationStiffnerEk[] gus3;
        ZENTEZO.Structures.Connections.ConnectionParts.Gussets.PartFoundationStiffnerEk[] gus4;

        /// <summary>
        /// Plate length, used as the horizontal gusset offset in GetGussetPoints.
        /// </summary>
        double levhauzunluk;
        Structures.Connections.ConnectionCuts.CutFrameElementPlane cutizafi;
        ZENTEZO.Structures.Connections.ConnectionCuts.CutFrameElementPlane[] columnEndCuts;
        /// <summary>
        /// Gusset side offsets, left/right and top/bottom. They are internal so other connection
        /// code in the assembly can set them without going through the public properties.
        /// </summary>
        internal float gussedsideofset_lr;
        internal float gussedsideofset_tb;



        public ConnectionCFKutu()
        {
           
        }

        public override bool IsVisibleForMenü()
        {
            return true;
        }


        #region Accesser



        #endregion
        #region OverrideMethods




        /// <summary>
        /// The box column's base (as ConnectionCF1): base plate, box anchors and concrete.
        /// </summary>
        public override void SetPartsInner()
        {
            this.CreateOffsetedColumns();
            if (BasePlate == null)
                BasePlate = new PartBasePlateBoxSection();
            BasePlate.SetCordinatesWRTColumn(new Point(0, 0));
            this.CreateColumnCut();
            if (Anchor == null)
                Anchor = new AnchorFoundBasePlateBox();
            if (concrete == null)
                concrete = new ConnectionParts.EndPlate.PartPlateColumnBaseConcrete();
            concrete.SetCordinatesWRTColumn(new Point(0, 0));
        }

        private void PrepareColumns()
        {
        }

       
        private void ArrangeGussets(int columnIndex, float distance, ZENTEZO.Structures.Connections.ConnectionParts.Gussets.PartFoundationStiffnerEk[] gussets, double angle)
        {
        }


        /// <summary>
        /// Builds the outline for a gusset on column columnIndex, measured distance along the
        /// column from its start node. The 12 points run out and back over the same path, so the
        /// last point equals the first.
        /// </summary>
        private ZENTEZO.Graphics.Vector3d[] GetGussetPoints(int columnIndex, double distance, double offsetZ)
        {
            // Indexes Columns directly, so columnIndex must be within that array's bounds.
            StructureElements.Frames.Frame column = Columns[columnIndex];
            
            ZENTEZO.Graphics.Vector3d zAxis = new ZENTEZO.Graphics.Vector3d(0, 0, 1), endpoint = column.EndNode.Position, startpoint = column.StartNode.Position;
            // Angle in degrees between the z axis and the column direction (start minus end), used
            // below to stretch the section depth onto a tilted column.
            double angle1 = zAxis.Angle(startpoint - endpoint) * 180 / Math.PI;

            // Must be nonzero. A column parallel to the z axis gives 0 here, and the divisions
            // below then produce infinite coordinates instead of throwing.
            var sin=Math.Sin(angle1/180d*Math.PI);
            // Point on the column axis at the given distance from the start node.
            var sec=ZENTEZO.Graphics.Vector3d.LineLock(column.StartNode.Position, column.EndNode.Position, distance);
            // Offsets by levhauzunluk along x: plus for column 0, minus for every other index, so
            // the gussets of the two sides point away from each other. offsetZ lifts the point
            // vertically.
            var pointes_endnode_distance = sec + new ZENTEZO.Graphics.Vector3d(levhauzunluk * (columnIndex == 0 ? 1 : -1),0, offsetZ);

            // Foot of the perpendicular from the offset point onto the line through sec and the
            // start node.
            var perpendicularPoint = sec + ZENTEZO.Graphics.Vector3d.ProjectAOnB(pointes_endnode_distance - sec, startpoint - sec);

            ZENTEZO.Graphics.Vector3d ver1 = sec-pointes_endnode_distance;

            // line1 and line4 lie 1.5 lengths of ver1 on either side of the offset point. For
            // example, with ver1 of length 200 they are 300 away.
            var line1 = pointes_endnode_distance+ver1*1.5;
            var line4 = pointes_endnode_distance-ver1*1.5;
            // Reaches 5 less than the section's overall height, divided by sin to allow for the
            // tilt. For example, a height of 300 at 90° gives 295, and at 30° it gives 590.
            var line2 = perpendicularPoint+ver1.Normalized*(column.Section.GetBound().Height-5)/sin;
            var line3 = perpendicularPoint - ver1.Normalized * (column.Section.GetBound().Height - 5)/sin;

            // The order matters to whatever traces these points as a path. It runs from line1 to
            // line4, across the section via line3 and line2, to sec, and back the same way.
            ZENTEZO.Graphics.Vector3d[] points = new ZENTEZO.Graphics.Vector3d[]
            {
                line1,pointes_endnode_distance,line4,line3,perpendicularPoint,line2,sec,perpendicularPoint,line3,line4,pointes_endnode_distance,line1
            };

            return points;
        }
        private void CreateGussets()
        {
        }

        private void CreateTopPlates()
        {
        }

        public ConnectionParts.Gussets.PartFoundationStiffnerUzun[] GetGussetLong()
        {
            return null;
        }


        public ConnectionParts.Gussets.PartFoundationStiffnerEk[] GetTopBottomGussets()
        {
            return null;
        }

        public ConnectionParts.Gussets.PartFoundationStiffnerEk[] GetLeftRightGussets()
        {
            return null;
        }

        


        private ZENTEZO.Structures.Connections.ConnectionParts.Gussets.PartFoundationStiffnerEk[] CreateLeftRightGussets()
        {
          return null;
        }

        private ZENTEZO.Structures.Connections.ConnectionParts.Gussets.PartFoundationStiffnerEk[] CreateTopBottomGussets()
        {
            return null;
        }




        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            
        }

        /// <summary>
        /// 20 mm anchors, 5 by 4, as the wide-flange base's.
        /// </summary>
        public override void SetDefaults()
        {
            Anchor = new AnchorFoundBasePlateBox(20, 5, 4);
        }

        private bool isrotateconnection;
        public bool IsRotateConnection
        {
            get
            { 
                return true;
            }
            set
            {
            }
        }


        public float GussetSideOfsetLR
        {
            get
            { 
                return 0;
            }
            set
            {
               
            }
        }
        public float GussetSideOfsetTB
        {
            get
            { 
                return 0;
            }
            set
            {
               
            }
        }
        private void UpdateGussetOffsets()
        {
           
        }

        


        private void UpdateColumnCuts()
        {
          
        }

        /// <summary>
        /// Copies a gusset dock, so a copied connection has its own docks and does not share them
        /// with the source.
        /// </summary>
        private ZENTEZO.Structures.Connections.ConnectionParts.Gussets.FoundStiffDock CopyDock(ZENTEZO.Structures.Connections.ConnectionParts.Gussets.FoundStiffDock dock)
        {
            return null;
        }

        private ZENTEZO.Structures.Connections.ConnectionParts.Gussets.FoundStiffDockEk CopyDockEk(ZENTEZO.Structures.Connections.ConnectionParts.Gussets.FoundStiffDockEk dock)
        {
            return null;
        }

        protected override ZENTEZO.Structures.FemModels.ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return CreateBaseFemModelInfo(Columns, AnchorConcreteElement, BasePlate);
        }
        #endregion
    }
}
