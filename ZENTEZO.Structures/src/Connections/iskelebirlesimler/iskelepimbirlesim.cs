/*
 * Builds a scaffold pin joint of one main frame and two sub frames. CreateConnection keeps the
 * whole sub array but gives the base only the main frame and the first two subs. At least two subs
 * are needed, and any further ones are stored but not joined. SetPartsInner adds a single pin part
 * that joins both subs to the main frame.
 */
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using UnitConversionLib;

namespace ZENTEZO.Structures.Connections.iskelebirlesimler
{
    /// <summary>
    /// Scaffold pin joint holding one main frame and two sub frames, joined by a pin. It returns no
    /// FEM model info.
    /// </summary>
    public class iskelepimbirlesim : Connection
    {
        public override bool IsVisibleForMenü()
        {
            return true;
        }
        public Frame MainFrame { get; set; }
        /// <summary>
        /// Holds every sub passed in; only indexes 0 and 1 are read.
        /// </summary>
        public Frame[] SubFrame { get; set; }
        public iskelepimbirlesim()
        {

        }
        public void CreateConnection(Frame mainframe, params Frame[] subframes)
        {

            MainFrame = mainframe;
            SubFrame = subframes;

            // subframes[0] and subframes[1] are read directly, so fewer than two subs throws
            // IndexOutOfRangeException.
            CreateConnection(new Frame[] { mainframe, subframes[0], subframes[1] });
            Name = "Cleat Plate Connection";


        }
        public override void SetPartsInner()
        {
            // The pin joining its two sub frames to the main frame.
            Parts.Add(new ConnectionParts.Pims.Pim(MainFrame, new[] { SubFrame[0], SubFrame[1] }));
        }
        public override string ConnectionType
        {
            get
            {
                return "Pimbirlesim";
            }
        }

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
        /// Same 0.2 value as the flange joint.
        /// </summary>
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            SetConstraint(0.2, feedback);
        }
        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            var mainframe = this.GetFrames("MainFrame", parameters);
            var subframes = this.GetFrames("SubFrame", parameters);


            // The first two frames of the SubFrame slot become the subs; the method always returns
            // true.
            this.CreateConnection(mainframe[0], subframes[0], subframes[1]);

            return true;
        }
        /// <summary>
        /// No FEM model info is given for this joint.
        /// </summary>
        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return null;
        }

        public override void CreateSampleConnection()
        {
        }
    }





}
