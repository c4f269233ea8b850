/*
 * Base for column-to-beam shear joints that hold one Column and one Beam. CreateConnection stores
 * both frames, makes the beam the Base, registers the frames with the connection, and then builds
 * the parts and applies defaults, in that order. Both the sample and the parameter-driven rebuild
 * end in CreateConnection. The FEM model info links the column with the beam.
 */
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    public abstract partial class ConnectionColumnToBeamMid : Connection
    {



        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConnectionColumnToBeamMid()
        {
        }

        public override string ConnectionType { get { return "Column To Beam Shear"; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateSampleConnection()
        {
            base.Structure= new Structure();

            // The sample uses an HEA 120 column and an IPE 240 beam, both added to the new
            // Structure before the connection is made.
            var column = new SteelColumn(new Sections.CreatedSections.HEA(120), 0, 0, 2000, 0); base.Structure.Frames.Add(column);
            var beam = new SteelBeam(new Sections.CreatedSections.IPE(240), 0, 0, 2000, 0); base.Structure.Frames.Add(beam);

            this.CreateConnection(column, beam);


        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateConnection(Frame column,Frame beam)
        {
            // Frames are assigned before SetParts, because the parts read Beam and Column. Both
            // frames already stand in the model (the sample and the auto-connection add them).
            Column = column; Beam = beam;
            // Parts that place themselves on Base therefore work on the beam.
            Base = beam;
            SetConnectionStructureElements(column, beam);

            // SetParts runs first because subclass SetDefaults adjust the parts it creates.
            SetParts();
            SetDefaults();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            // The beam section is at index 0 and the column section at index 1;
            // CreateWithConcturcutionparameters reads them by these indexes, so the order must
            // stay.
            return new ConnectionCreaterParameterBase[]
{
                new SectionBaseCreatorParameter("Beam Section", Beam.Section),
                new SectionBaseCreatorParameter("Column Section", Column.Section),
};
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
         {
            // The new frames take the current column's levels and the current beam's length, so
            // Column and Beam must already be set by an earlier build.
            var column = new SteelColumn((parameters)[1] as SectionBaseCreatorParameter, 0, (float)Column.levelBot, (float)Column.levelTop, 0);
            var beam = new SteelBeam((parameters)[0] as SectionBaseCreatorParameter, 0, 0, (float)Beam.Length, 0);
            
            CreateConnection(column, beam);

            // Returns true only when the rebuilt connection has no unsatisfied checks.
            if(HasUnsatisfiedChecks == false) {return true;}
            return false;
         }

        /// <summary>
        /// Browsable(false) hides these frames from property grids.
        /// </summary>
        [Browsable(false)]
        public Frame Beam { get; set; }
        [Browsable(false)]
        public Frame Column { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override ConnectionFemModelInfo GetFemModelInfoInner()
        {
            // A moment joint (end plates, haunches): the beam held rigidly; the shear joint pins it.
            return CreateFemModelInfo(Column, false, Beam);
            
        }
    }
}
