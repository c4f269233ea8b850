/*
 * Base for purlin joints with one main frame and two purlins, used by the double-angle joint. It
 * stores the three frames and builds the joint either from direct frames or from the creator's
 * three required slots. Its FEM info is a spring model with one local and one global point per
 * frame, pinned to the main frame through CreateFemModelInfo. Derived classes add the parts.
 */
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;
using System.Linq;
using UnitConversionLib;

namespace ZENTEZO.Structures.Connections.PurlinConnections
{
    public abstract partial class PurlinDoubleConnectionBase : Connection
    {
        public Frame MainFrame { get; set; }
        public Frame SubFrame1 { get; set; }
        public Frame SubFrame2 { get; set; }
        /// <summary>
        /// Frames are stored before the base call receives all three; the name is the runtime class
        /// name.
        /// </summary>
        public void CreateConnection(Frame mainframe, Frame subframes1, Frame subframes2)
        {

            MainFrame = mainframe;
            SubFrame1 = subframes1;
            SubFrame2 = subframes2;

            CreateConnection(new Frame[] { mainframe, subframes1 , subframes2});
            Name = GetType().Name;

        }
        /// <summary>
        /// One type key for every class derived from this base.
        /// </summary>
        public override string ConnectionType
        {
            get
            {
                return "PurlinConnectionTop&BottomCleatplat";
            }
        }
        
        /// <summary>
        /// Three required slots, read back by these names.
        /// </summary>
        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            return new ConnectionCreaterParameterBase[]
            {
                new ConnectionCreaterParameterElement(  "MainFrame","Main frame for connection","Frame", "Frame of connection", ConnectionCreaterParameterBase. Condition.RequiredOnce)
                {
                    Type = ConnectionCreaterParameterElement.ConAttachedElementType.Frame,
                },

                new ConnectionCreaterParameterElement(  "SubFrame1","SubFrame for connection, Angle","Frame", "Frame of connection", ConnectionCreaterParameterBase. Condition.RequiredOnce)
                {
                    Type = ConnectionCreaterParameterElement.ConAttachedElementType.Frame,
                },
                new ConnectionCreaterParameterElement(  "SubFrame2","SubFrame for connection, Plate","Frame", "Frame of connection", ConnectionCreaterParameterBase. Condition.RequiredOnce)
                {
                    Type = ConnectionCreaterParameterElement.ConAttachedElementType.Frame,
                },

            };

        }
        /// <summary>
        /// Only the first frame of each slot is used; false (nothing made) when a slot holds no
        /// frame.
        /// </summary>
        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            var mainframe = this.GetFrames("MainFrame", parameters);
            var subframes1 = this.GetFrames("SubFrame1", parameters);
            var subframes2 = this.GetFrames("SubFrame2", parameters);
            if (mainframe.Length == 0 || subframes1.Length == 0 || subframes2.Length == 0)
                return false;

            this.CreateConnection(mainframe[0], subframes1[0], subframes2[0]);

            return true;
        }

        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {
            ConnectionFemModelInfo res = new ConnectionFemModelInfo();

            var localpointindex = new List<Point3d>();
            // Local points come in the order main, first purlin, second purlin, and the global
            // points below match that order index for index.
            var index1 = this.MainFrame.GetLocalpointIndex(this, this.EndPoint);
            var index2 = this.SubFrame1.GetLocalpointIndex(this, this.EndPoint);
            var index3 = this.SubFrame2.GetLocalpointIndex(this, this.EndPoint);

            localpointindex.Add(index1);
            localpointindex.Add(index2);
            localpointindex.Add(index3);

            var globalpoints = new List<Point3d>();
            globalpoints.Add(this.EndPoint);
            // Each purlin's point is EndPoint moved by that purlin's end-to-start vector; for a
            // purlin from (0,0,0) to (0,6000,0) that is EndPoint + (0,−6000,0).
            globalpoints.Add(this.EndPoint + this.SubFrame1.StartPoint - this.SubFrame1.EndPoint);
            globalpoints.Add(this.EndPoint + this.SubFrame2.StartPoint - this.SubFrame2.EndPoint);
            res.Localizpoints = localpointindex;
            res.FemModelType = ConnectionFemModelInfo.FemModelTypeEnum.Spring;

            FemPoint[] FemPoint = new FemPoint[localpointindex.Count()];
            // Three FEM points, each given the same two string ids and marked as global.
            for (int i = 0; i < FemPoint.Length; i++)
            {
                FemPoint[i] = new FemPoint(globalpoints[i], "2019");
                FemPoint[i].CoordSys = "2020";
                FemPoint[i].GlobalCoordsystem = true;
                FemPoint[i].CoordinateSystem = SpatialBasis.global;
            }

            res.GlobalCoordinatPoints = FemPoint;
            // The purlins rest pinned on the member they are joined to.
            res.AddFemConnectionConstarint(CreateFemModelInfo(MainFrame, true, SubFrame1, SubFrame2).ForceConnectInfos);



            return res;
        }
        
        /// <summary>
        /// No sample joint is built.
        /// </summary>
        public override void CreateSampleConnection()
        {
            return;
        }
    }

}
