/*
 * Abstract base for joints that tie one column to any number of beams, which are held as an array.
 * CreateConnection stores the frames, registers them with the column first, runs SetDefaults and
 * makes sure a rule exists before SetParts. Because of that order, derived SetPartsInner methods
 * can read ConnectionRule without checking it for null. The FEM info passes the column and the
 * whole beam array to CreateFemModelInfo.
 */
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Tools;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    public abstract partial class ConnectionColumnToBeamMid2 : Connection
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConnectionColumnToBeamMid2()
        {

            if (ConnectionArt == null)
            {
                ConnectionArt = new ConnectionArt();
            }
            ConnectionArt.ArtType = ConnectionCategory.ColumnBeam;
        }
        public override string ConnectionType => base.ConnectionType;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateSampleConnection()
        {
           

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateConnection(SteelColumn column, params SteelBeam []beam)
        {
            // As the one-beam joint: the frames first, as the parts read them; the rule its
            // defaults make, else a new one, before the parts that read it.
            Column = column; Beam = beam;
            // The column comes first and then the beams in the order given; called with no beams,
            // the array holds only the column.
            SetConnectionStructureElements(new StructureElement[] { column }.Concat(beam).ToArray());
            SetDefaults();
            ConnectionRule = ConnectionRule ?? new ConnectionRule(this);
            SetParts();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            // Returns null, not an empty array.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            // Returns true whatever is passed, without reading the parameters.
            return true;
        }

        #region Properties
        /// <summary>
        /// The connected beams.
        /// </summary>
        [Browsable(false)]
        public SteelBeam[] Beam
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        [Browsable(false)]
        public SteelColumn Column { get; set; }
        #endregion
        #region FemModel
        /// <summary>
        /// The beams held rigidly to the column (the multi-beam joints are moment joints).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return CreateFemModelInfo(Column, false, Beam);
        }

        #endregion
    }
}
