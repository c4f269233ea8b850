using System;
using System.Linq;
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
            CreateGussets();
            CreateTopPlates();
        }

        private void PrepareColumns()
        {
        }

       
        /// <summary>
        /// Lays a side's stiffeners on the column at the angle (degrees from the section's height
        /// axis toward its width axis), distance off its axis: the first in line with the wall on
        /// the next quarter turn's side, the second with the other, set in by the side's offset;
        /// levhauzunluk out and as high, as thick as the tube's wall and the weld's leg (as the
        /// wide-flange base's). Under a leaning column the walls stand where the level cut across
        /// it has them.
        /// </summary>
        private void ArrangeGussets(int columnIndex, float distance, ZENTEZO.Structures.Connections.ConnectionParts.Gussets.PartFoundationStiffnerEk[] gussets, double angle)
        {
            var column = Columns[columnIndex];
            var flange = angle % 180 == 0;
            var t = column.EndSectionInfo.Web + WeldSizes.Leg;
            var level = ColumnFoot.LevelSize(column);
            var across = (flange ? level.Width : level.Height) / 2 - (flange ? gussedsideofset_tb : gussedsideofset_lr) - t / 2;
            for (int i = 0; i < gussets.Length; i++)
            {
                (gussets[i].Thickness, gussets[i].B, gussets[i].H) = (t, (float)levhauzunluk, (float)levhauzunluk);
                gussets[i].Dock = new ZENTEZO.Structures.Connections.ConnectionParts.Gussets.FoundStiffDockEk { RotationZ = (float)angle, ofset = distance, normalofset = i == 0 ? across : -across };
            }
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
            // Angle in degrees between the column direction (start minus end) and the level plane
            // (90 for a plumb column), used below to stretch the section depth onto a tilted column.
            double angle1 = Math.Abs(90 - zAxis.Angle(startpoint - endpoint) * 180 / Math.PI);

            // A level cut across a column tilted from plumb is its depth over this sine.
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
        /// <summary>
        /// Two stiffeners on each side of the box (gus1 to gus4 at 0°, 90°, 180° and 270°), from
        /// its face to the base plate's edge, two anchor edge distances out (as the plate is
        /// sized); welded to the column and the plate.
        /// </summary>
        private void CreateGussets()
        {
            var column = Columns[0];
            levhauzunluk = 2 * ((Anchor as AnchorFoundBasePlateBox)?.EdgeDistance ?? 0);
            ZENTEZO.Structures.Connections.ConnectionParts.Gussets.PartFoundationStiffnerEk[] Pair() => new[] { new ZENTEZO.Structures.Connections.ConnectionParts.Gussets.PartFoundationStiffnerEk(column, null, true), new ZENTEZO.Structures.Connections.ConnectionParts.Gussets.PartFoundationStiffnerEk(column, null, true) };
            (gus1, gus2, gus3, gus4) = (Pair(), Pair(), Pair(), Pair());
            var level = ColumnFoot.LevelSize(column);
            ArrangeGussets(0, level.Height / 2, gus1, 0);
            ArrangeGussets(0, level.Width / 2, gus2, 90);
            ArrangeGussets(0, level.Height / 2, gus3, 180);
            ArrangeGussets(0, level.Width / 2, gus4, 270);
            foreach (var g in gus1.Concat(gus2).Concat(gus3).Concat(gus4))
                AddConnectionElementsInner(g, new Connectors.Welds.Weld(column, g), new Connectors.Welds.Weld(BasePlate, g));
        }

        /// <summary>
        /// A plate on each side's pair of stiffeners (üstplate1 to üstplate4, the anchors' chair):
        /// level on their tops, across from one's outer face to the other's and as far out as they
        /// reach, as thick as the base plate; welded to both.
        /// </summary>
        private void CreateTopPlates()
        {
            var column = Columns[0];
            var foot = ColumnFoot.Foot(column, out _);
            var up = new Graphics.Vector3d(0, 0, 1);
            ConnectionParts.PlatesBase.InnerGeneralPlate Top(ZENTEZO.Structures.Connections.ConnectionParts.Gussets.PartFoundationStiffnerEk[] pair)
            {
                var d = ColumnFoot.LevelDirection(column, pair[0].Dock.RotationZ);
                var across = pair[0].NormalOfset + pair[0].Thickness / 2;
                var plate = new ConnectionParts.PlatesBase.InnerGeneralPlate { Thickness = BasePlate.Thickness, Normal = up, MainDirection = d, TopDirection = up.Cross(d) };
                plate.Position = foot + d * (pair[0].Ofset + pair[0].B / 2) + up * (pair[0].H + plate.Thickness / 2);
                plate.SetPlatePoints(new Graphics.Vector2d(-pair[0].B / 2, -across), new Graphics.Vector2d(pair[0].B / 2, -across), new Graphics.Vector2d(pair[0].B / 2, across), new Graphics.Vector2d(-pair[0].B / 2, across));
                AddConnectionElementsInner(plate, new Connectors.Welds.Weld(pair[0], plate), new Connectors.Welds.Weld(pair[1], plate));
                return plate;
            }
            (üstplate1, üstplate2, üstplate3, üstplate4) = (Top(gus1), Top(gus2), Top(gus3), Top(gus4));
        }

        public ConnectionParts.Gussets.PartFoundationStiffnerUzun[] GetGussetLong()
        {
            return null;
        }


        /// <summary>
        /// The stiffeners laid on the sides at 0° and 180° (beyond the section's height), and on
        /// those at 90° and 270°.
        /// </summary>
        public ConnectionParts.Gussets.PartFoundationStiffnerEk[] GetTopBottomGussets()
        {
            return gus1?.Concat(gus3).ToArray();
        }

        public ConnectionParts.Gussets.PartFoundationStiffnerEk[] GetLeftRightGussets()
        {
            return gus2?.Concat(gus4).ToArray();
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
                return gussedsideofset_lr;
            }
            set
            {
                gussedsideofset_lr = value;
            }
        }
        public float GussetSideOfsetTB
        {
            get
            { 
                return gussedsideofset_tb;
            }
            set
            {
                gussedsideofset_tb = value;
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
            return dock == null ? null : new ZENTEZO.Structures.Connections.ConnectionParts.Gussets.FoundStiffDock { Visible = dock.Visible, RotationX = dock.RotationX, RotationY = dock.RotationY, RotationZ = dock.RotationZ };
        }

        private ZENTEZO.Structures.Connections.ConnectionParts.Gussets.FoundStiffDockEk CopyDockEk(ZENTEZO.Structures.Connections.ConnectionParts.Gussets.FoundStiffDockEk dock)
        {
            return dock == null ? null : new ZENTEZO.Structures.Connections.ConnectionParts.Gussets.FoundStiffDockEk { Visible = dock.Visible, IsAnchorPlate = dock.IsAnchorPlate, RotationX = dock.RotationX, RotationY = dock.RotationY, RotationZ = dock.RotationZ, ofset = dock.ofset, normalofset = dock.normalofset };
        }

        protected override ZENTEZO.Structures.FemModels.ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return CreateBaseFemModelInfo(Columns, AnchorConcreteElement, BasePlate);
        }
        #endregion
    }
}
