/*
 * Builds a scaffold flange joint from one main frame and a variable list of sub frames.
 * CreateConnection hands the base a single array with the main frame first and the subs after it.
 * SetPartsInner adds one flange-bolt part per sub, each made from the main frame and that sub. The
 * joint is shown in the menu and passes 0.2 to the base SetConstraint.
 */
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Linq;

namespace ZENTEZO.Structures.Connections.iskelebirlesimler
{
    /// <summary>
    /// Scaffold flange joint: one main frame plus any number of sub frames, each wedged to the
    /// main one by a flange bolt. It returns no FEM model info.
    /// </summary>
    public class iskeleflansbirlesim : Connection
    {
        public iskeleflansbirlesim()
        {

        }
        public override bool IsVisibleForMenü()
        {
            return true;
        }
        public Frame MainFrame { get; set; }
        /// <summary>
        /// Sub frames in the order given; SetPartsInner treats null as no subs.
        /// </summary>
        public Frame[] SubFrame { get; set; }
        public void CreateConnection(Frame mainframe, params Frame[] subframes)
        {

            MainFrame = mainframe;
            SubFrame = subframes;

            // Example: main M with subs A and B gives the base [M, A, B].
            CreateConnection(new Frame[] { mainframe }.Concat(subframes).ToArray());
            Name = "Flange Connection";


        }
        public override void SetPartsInner()
        {
            // Each sub frame's flange bolt on the main frame (the standard), which makes the pin
            // joining them.
            foreach (var sub in SubFrame ?? new Frame[0])
                Parts.Add(new ConnectionParts.Pims.iskeleflansvida(MainFrame, sub));
        }
        public override string ConnectionType
        {
            get
            {
                return "Flansbirlesim";
            }
        }

        /// <summary>
        /// Both slots are marked RequiredOnce, but CreateWithConcturcutionparameters passes on
        /// every frame found in the SubFrame slot.
        /// </summary>
        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            return new ConnectionCreaterParameterBase[]
            {
                new ConnectionCreaterParameterElement(  "MainFrame","Main frame for connection","Frame", "Frame of connection", ConnectionCreaterParameterBase. Condition.RequiredOnce)
                {
                    Type = ConnectionCreaterParameterElement.ConAttachedElementType.Frame,
                },

                new ConnectionCreaterParameterElement(  "SubFrame","Sub frame for connection","Frame", "Frame of connection", ConnectionCreaterParameterBase. Condition.RequiredOnce)
                {
                    Type = ConnectionCreaterParameterElement.ConAttachedElementType.Frame,
                },


            };

        }
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            SetConstraint(0.2, feedback);
        }
        public float gecmeuzunluğu { get; set; }
        /// <summary>
        /// Only the first main frame is used; all frames from the SubFrame slot become sub frames,
        /// and the method always returns true.
        /// </summary>
        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            var mainframe = this.GetFrames("MainFrame", parameters);
            var subframes = this.GetFrames("SubFrame", parameters);


            this.CreateConnection(mainframe[0], subframes.ToArray());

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
