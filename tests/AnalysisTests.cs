using System;
using System.Linq;
using Xunit;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;

namespace Tests
{
    public class AnalysisTests
    {
        // IPE 200 of S235 (SI units: m, N); the material's unit weight 0.77 is 77 kN/m³ in the FE
        // material (CreateFeMaterial), i.e. 7849 kg/m³.
        const double E = 2.1e11, Iy = 1.943e-5, Area = 0.00285;

        static FrameSteelMaterial Steel() => new FrameSteelMaterial("S235") { E = 210000, PoissonRatio = 0.3f, BirimHacimAgırlık = 0.77f };

        static WideFlangeSection Ipe() => new WideFlangeSection(0.2f, 0.0056f, 0.0085f, 0.1f)
        {
            Area = (float)Area, MomentOfInertiaY = (float)Iy, MomentOfInertiaZ = 1.42e-6f, TorsionConstant = 6.98e-8f,
        };

        static NodeRestraint Held(bool dx, bool dy, bool dz, bool rx, bool ry, bool rz) => new NodeRestraint(dx, dy, dz, rx, ry, rz);

        // Simply supported beam, 6 m, under a uniform gravity load w = 10 kN/m: midspan moment
        // wL²/8 = 45 kN·m (sagging, about the major axis 2) and deflection 5wL⁴/384EI.
        [Fact]
        public void SimplySupportedBeamUnderUniformLoad()
        {
            var structure = new Structure(false, true);
            var beam = new SteelBeam(new Vector3d(0, 0, 3), new Vector3d(6, 0, 3), Ipe(), Steel())
            {
                Start_Restrain = Held(true, true, true, true, false, false),
                End_Restrain = Held(false, true, true, false, false, false),
            };
            structure.AddElements(new StructureBaseElement[] { beam });
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            structure.LoadManager.Add(dead);
            beam.AddLoad(new YayılıLoadsFrame(dead, LoadType.Force, YayılıLoadDirection.Gravity, LoadAddType.User) { LoadValue1 = 10000, LoadValue2 = 10000, LoadDistance2 = 1 });

            var fe = structure.GetFiniteElementStructure();
            new Solver(fe).SolveLinearStatic(new LoadCase[] { dead }, out int? zeropivot);

            Assert.Null(zeropivot);
            var result = structure.LastFEyapı.FindFrame(beam.Start, beam.End).GetResult(dead);
            Assert.Equal(10000 * 6 * 6 / 8.0, result.CalculateForceAtRelativeDistance(0.5)[4], 6);
            Assert.Equal(-5 * 10000 * Math.Pow(6, 4) / (384 * E * Iy), result.CalculteDisplacementAtRelativeDistance(0.5, DisplacementType.Absolute)[2], 7);
        }
    }
}
