using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Linq;

// Members of Crane that nothing calls, written against an API no part holds:
// left out of the build (ZENTEZO.Structures.csproj); moved here unchanged from Crane.cs.
namespace ZENTEZO.Structures.StructureGroups.Cranes
{
    public partial class Crane
    {
        /// <summary>
        /// Wheel loads move in opposite directions on the two lines: left runs Bas to Son, right
        /// runs Son to Bas.
        /// </summary>
        public LoadCaseCrane CraneLoadCase(Frame[] beamlefts, Frame[] beamrights)
        {
            var sol = new MovingLoad(Bas.ToVectorM(), Son.ToVectorM(), TekerleklerArasıMesafe);
            var sag = new MovingLoad(Son.ToVectorM(), Bas.ToVectorM(), TekerleklerArasıMesafe);

            sol.ResolveToFrames(beamlefts);
            sag.ResolveToFrames(beamrights);

            return new LoadCaseCrane(this, sol, sag);
        }

    }
}
