using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.FemModels;
using System.Linq;

namespace ZENTEZO.Structures.Connections.Truses
{
    /// <summary>
    /// End-plate splice between truss members with two frame end plates.
    /// </summary>
    public class TrussSpliceEndPlate : Connection
    {
        public PartPlateFrameEndRectangle EndPlate1 { get; set; }
        public PartPlateFrameEndRectangle EndPlate2 { get; set; }

        /// <summary>
        /// The splice of the first members of the two sides (the chords meeting end to end).
        /// </summary>
        public void CreateConnection(Frame[] beam1, Frame[] beam2)
        {
            ConnectionFrame = new[] { beam1[0], beam2[0] };
            CreateConnection(beam1.Concat(beam2).ToArray());
        }

        /// <summary>
        /// As the bolted end plate splice (BeamBeamSpliceEndPlateBolt) lays its two: each chord's
        /// end closed by a plate of the end plate defaults, back to back, welded to it, the chord
        /// cut at it; the bolts through both.
        /// </summary>
        public override void SetPartsInner()
        {
            Frame chord1 = ConnectionFrame[0], chord2 = ConnectionFrame[1];
            EndPlate1 = new PartPlateFrameEndRectangle("endplate1", chord1, Utility.ReferanceSide.H2) { OnBeamEnd = chord2 };
            EndPlate2 = new PartPlateFrameEndRectangle("endplate2", chord2, Utility.ReferanceSide.H2) { OnBeamEnd = chord1 };
            Parts.Add(EndPlate1);
            Parts.Add(EndPlate2);
            EndPlate1.SetDefault(); EndPlate1.Weld21.SetDefault();
            EndPlate2.SetDefault(); EndPlate2.Weld21.SetDefault();
            Parts.Add(new BoltFrameEndPlate(chord1, EndPlate1, EndPlate2) { Name = "bolt" });
            AddConnectionElementsInner(new ConnectionCuts.CutFrameElementPlane(chord1, EndPlate1, true), new ConnectionCuts.CutFrameElementPlane(chord2, EndPlate2, true));
        }

        public override void SetDefaults()
        {
        }

        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
        }

        /// <summary>
        /// Returns true for any parameters, including an empty array or null.
        /// </summary>
        public override bool CreateWithConcturcutionparameters
            (ConnectionCreaterParameterBase[] parameters)
        {
            return true;
        }

        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            // Returns an empty array and never null, so callers can loop over it without a check.
            return new ConnectionCreaterParameterBase[0];
        }

        public override string ConnectionType => Connectiontype.ToString();

        /// <summary>
        /// Returns null, so FEM callers must check the result before using it.
        /// </summary>
        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return null;
        }

        public TrussSpliceEndPlate() { }
    }
}
