/*
 * Shared base for two-frame purlin joints. It holds the main frame and the purlin (SubFrame) and
 * builds the joint either from direct frames or from the creator's parameter slots. Derived joints
 * supply SetPartsInner and read MainFrame, SubFrame and EndPoint from here. The FEM info is a
 * spring model that pairs each frame's local point at EndPoint with a global point and adds the
 * pinned force links from CreateFemModelInfo.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;
using System.Linq;


namespace ZENTEZO.Structures.Connections.PurlinConnections
{
    public abstract partial class PurlinConnectionBase : Connection
    {
        public Frame MainFrame { get; set; }
        public Frame SubFrame { get; set; }
        /// <summary>
        /// Frames are stored before the base call; Name becomes the runtime class name, for example
        /// "PurlinConnectionAngle".
        /// </summary>
        public void CreateConnection(Frame mainframe, Frame subframes)
        {

            MainFrame = mainframe;
            SubFrame = subframes;

            CreateConnection(new Frame[] { mainframe, subframes });
            Name = GetType().Name;


        }
        /// <summary>
        /// One type key shared by every purlin joint derived from this base.
        /// </summary>
        public override string ConnectionType
        {
            get
            {
                return "PurlinConnection";
            }
        }

        /// <summary>
        /// Two required slots, read back by these names in CreateWithConcturcutionparameters.
        /// </summary>
        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            return new ConnectionCreaterParameterBase[]
            {
                new ConnectionCreaterParameterElement(  "MainFrame","Main frame for connection","Frame", "Frame of connection", ConnectionCreaterParameterBase. Condition.RequiredOnce)
                {
                    Type = ConnectionCreaterParameterElement.ConAttachedElementType.Frame,
                },

                new ConnectionCreaterParameterElement(  "SubFrame","Sub frame for connection, Plate","Frame", "Frame of connection", ConnectionCreaterParameterBase. Condition.RequiredOnce)
                {
                    Type = ConnectionCreaterParameterElement.ConAttachedElementType.Frame,
                },

            };

        }
        /// <summary>
        /// Uses the first frame of each slot and always returns true.
        /// </summary>
        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            var mainframe = this.GetFrames("MainFrame", parameters);
            var subframes = this.GetFrames("SubFrame", parameters);


            this.CreateConnection(mainframe[0], subframes[0]);

            return true;
        }

        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {
            ConnectionFemModelInfo res = new ConnectionFemModelInfo();

            var localpointindex = new List<Point3d>();
            // index1 and index2 follow the frame order main, purlin; the global points below
            // follow the same order.
            var index1 = this.MainFrame.GetLocalpointIndex(this, this.EndPoint);
            var index2 = this.SubFrame.GetLocalpointIndex(this, this.EndPoint);


            localpointindex.Add(index1);
            localpointindex.Add(index2);


            var globalpoints = new List<Point3d>();
            globalpoints.Add(this.EndPoint);
            // The second point is EndPoint moved by the purlin's end-to-start vector. Example: for
            // a purlin from (0,0,0) to (6000,0,0) with EndPoint at its start, the point is
            // (−6000,0,0).
            globalpoints.Add(this.EndPoint + this.SubFrame.StartPoint - this.SubFrame.EndPoint);

            res.Localizpoints = localpointindex;
            res.FemModelType = ConnectionFemModelInfo.FemModelTypeEnum.Spring;

            FemPoint[] FemPoint = new FemPoint[localpointindex.Count()];
            // One FEM point per local point, each given the same two string ids and marked as
            // global.
            for (int i = 0; i < FemPoint.Length; i++)
            {
                FemPoint[i] = new FemPoint(globalpoints[i], "2019");
                FemPoint[i].CoordSys = "2020";
                FemPoint[i].GlobalCoordsystem = true;
                FemPoint[i].CoordinateSystem = SpatialBasis.global;
            }

            res.GlobalCoordinatPoints = FemPoint;
            // A purlin rests pinned on the member it is joined to.
            res.AddFemConnectionConstarint(CreateFemModelInfo(MainFrame, true, SubFrame).ForceConnectInfos);


            return res;
        }

        /// <summary>
        /// No sample joint is built for purlins.
        /// </summary>
        public override void CreateSampleConnection()
        {
            return;
        }
    }

}
