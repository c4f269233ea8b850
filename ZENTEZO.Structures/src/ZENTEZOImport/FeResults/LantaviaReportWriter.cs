/*
 * A static class with one public entry point, which takes a file name and a Structure. Its private
 * helpers sort and filter tower blocks, filter story results and building blocks, classify a story
 * within a tower, count stories against a list, and gather columns, beams, polygon columns and
 * panels. It keeps no fields, so all data moves through parameters, return values and out
 * parameters.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.Structures.DesingCodes.ResultBases.EarthQuake;
using ZENTEZO.Structures.FeStructures.BuildingBlocks;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Floors;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.ShearWalls;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Controls.Primitives;

namespace ZENTEZO.Structures.ZENTEZOImport.FeResults
{
    public static class LantaviaReportWriter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static TowerBlock[] sorttower_andfiltertower(Structure yapı, TowerBlock[] towers)
        { return default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteReportsData(string lantaviafilename, Structure yapı)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int findlantaviakatsayısı(Story[] blokkatlar, List<Story> lantaviakatlar)
        { return default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int find_kattype_zentezo4(TowerBlock kule, Story kat)
        { return default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BlockType find_kattype(TowerBlock kule, Story kat)
        { return default; }

        /// <summary>
        /// Hands back eight values at once through out parameters for one tower and story. It draws
        /// on the story result array and the two load arrays passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void extractinfo(TowerBlock kule, Story kat, StoryHDefRes[] bilgiler, double[] loadg, double[] loadq, out double Tx, out double Ty, out double Mx, out double My, out double Mxscale, out double Myscale, out double kütleg, out double kütleq)
        { Tx = default; Ty = default; Mx = default; My = default; Mxscale = default; Myscale = default; kütleg = default; kütleq = default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static StoryHDefRes[] filterkatresults(StoryHDefRes[] alldatas)
        { return default; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BuildingBlock[] filterblocks(BuildingBlock[] tümbloklar)
        { return default; }

        /// <summary>
        /// Splits the structure's elements into four typed arrays, returned through out parameters
        /// instead of a single result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void getlantaviaelements(Structure yapı, out ConcreteColumn[] columns, out ConcreteBeam[] beams, out ConcreteColumn[] poligonkolumns, out ShearWall2PH[] paneller)
        { columns = default; beams = default; poligonkolumns = default; paneller = default; }
    }
}
