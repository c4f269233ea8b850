using System;
using System.Linq;
using Xunit;
using Xunit.Abstractions;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Frames;

namespace Tests
{
    public class ScratchTmp
    {
        readonly ITestOutputHelper o;
        public ScratchTmp(ITestOutputHelper o) { this.o = o; }
        [Fact]
        public void Scratch()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var ipe = new WideFlangeSection(0.2f, 0.0056f, 0.0085f, 0.1f) { Area = 0.00285f };
            var beam = new SteelBeam(new Vector3d(0, 0, 3), new Vector3d(6, 0, 3), ipe, steel);
            structure.Frames.Add(beam);
            var sol = beam.GetTechDrawingSolid(DrawingSolidOption.TechDrawing);
            o.WriteLine("solids: " + (sol == null ? "null" : sol.Length.ToString()));
            if (sol != null) foreach (var s in sol) { o.WriteLine("faces " + s.Faces?.Length); if (s.Faces!=null) foreach (var f in s.Faces.Take(20)) o.WriteLine(" n " + f.Normal + " pts " + string.Join(";", f.Bound.Points.Select(p=>p.ToString()))); }
            o.WriteLine("DirY " + beam.DirectionY + " DirZ " + beam.DirectionZ + " len " + beam.Length + " sec " + beam.FrameDesign);
            o.WriteLine("Naming " + ((IDrawingPart)beam).Naming);
        }
    }
}
