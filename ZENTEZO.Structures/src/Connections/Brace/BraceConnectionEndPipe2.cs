/*
 * Builds the end of a pipe brace as a double-plate joint on a brace gusset. SetPartsInner reuses
 * or initialises the gusset, creates it, lays pipe plates on both its faces, bolts all of them
 * together and then cuts the pipe ends. Defaults are filled in first whenever the first brace's
 * gusset thickness is not positive.
 */
using System.Linq;
using System;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionParts;

namespace ZENTEZO.Structures.Connections.Brace
{
    public class BraceConnectionEndPipe2 : ConnectionBraceBase
    {
        public BraceConnectionEndPipe2()
        {
        }

        public override void CreateSampleConnection()
        {
        }

        public BraceGusset BracePlate { get; set; }

        public BoltPlatePlate[] BoltsSubFrame { get; set; }

        public PipeBracePlate[] PipePlates { get; set; }

        public PipeBracePlate[] PipePlates2 { get; set; }

        public override void SetPartsInner()
        {
            // As the brace end on a pipe (BraceConnectionEndPipe): the gusset the brace shares with
            // the main frames, else the one made for the first brace.
            if (sb1GussetThickness <= 0)
                SetDefaults();
            BracePlate = Findplates(SubFrame[0], mainFrame).OfType<BraceGusset>().FirstOrDefault() ?? InitBraceGusset();
            // Each brace's plates on both faces of the gusset, bolted through the three; the brace
            // ends there.
            BracePlate.Create();
            // The gusset must already be created, because the plates are laid against it; the
            // false and true flags give its two faces.
            PipePlates = LayPipePlates(BracePlate, false);
            PipePlates2 = LayPipePlates(BracePlate, true);
            // Both plate sets go into one bolt group with the gusset, so both must be laid before
            // bolting.
            BoltsSubFrame = BoltPipePlates(BracePlate, PipePlates, PipePlates2);
            CreateCut();
        }

        protected virtual void CreateCut()
        {
            CutPipeEnds(PipePlates);
        }

        public override string ConnectionType => "BRACE PIPE DOUBLE END TO BRACE MAIN";

        private float getpipeplatesedgemax()
        {
            // This is the outer reach of the plates in y: plate 0 is measured toward negative y
            // and plate 3 toward positive y, so at least four plates are needed. For example,
            // plate 0 at y = -50 with A = 20 gives 60, and plate 3 at y = 40 with A = 30 gives 55,
            // so the result is 60.
            return (float)Math.Max(-PipePlates[0].Location.y + PipePlates[0].A / 2, PipePlates[3].Location.y + PipePlates[3].A / 2);
        }

        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
        }

        internal static Vector3d? findplateintersectlocation(BraceGusset gussetplate,
            ZENTEZO.Structures.StructureElements.Frames.Frame frame,
            bool isstartnearest)
        {
            return gussetplate.FindBraceIntersectLocationOLD(frame, isstartnearest);
        }

        public override void SetDefaults()
        {
            SetDefaultsBase();
            SetInitBraceGussetDefaults();
        }
    }
}
