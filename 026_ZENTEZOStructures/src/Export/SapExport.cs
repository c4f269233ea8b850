using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.FeStructures;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.Structures.StructureElements.Frames;
using SectionDesigner;
using System.Collections.Generic;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Graphics;
using System.IO;
using System.Runtime.CompilerServices;
using ZENTEZO.FiniteElements.States;

namespace ZENTEZO.Structures.Export
{
    public class SapExport
    {
        /// <summary>
        /// Counter used to give materials unique names during export.
        /// </summary>
        private int saymalzemeisim = 0;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SapExport(Structure yapı)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Export(FeaState state = null)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Prepare()
        {
        }

        /// <summary>
        /// generalshape selects general section shapes instead of specific shapes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Exportiç(bool generalshape, StreamWriter writer)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writeprogramtable(StreamWriter builder)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writeshell(StreamWriter builder)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writeframes(StreamWriter builder, bool general)
        {
        }
        /// <summary>
        /// Returns null, so a frame end release row must be checked before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string[] findframeendrelease(FrameFE frame)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string[] findframeendreleasevalue(FrameFE frame)
        {
            return null;
        }




        //Yayılı yuklerdeki degerleri bulmak icin
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double findyaylıload_coord_and_dir(TekilLoadsFrame load, out string coordtype, out string dir)
        {
            coordtype = null;
            dir = null;
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double findyaylıload_coord_and_dir(YayılıLoadsFrame load, out string coordtype, out string dir)
        {
            coordtype = null;
            dir = null;
            return 0;
        }

        /// <summary>
        /// general chooses between general and specific section type names.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string getsectiontip(GeometricSection sec, bool general)
        {
            // Null means no section type string.
            return null;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writematerial(StreamWriter builder)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void addnaming(List<string> naming, MaterialFE malzeme)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writesections(StreamWriter builder, bool general)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writeshellsection(StreamWriter builder)
        {
        }
        /// <summary>
        /// Row values for an FE section table; a null result means no row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private object[] writefesection(FrameSectionFE sec)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private object[] writesectionshape(GeometricSection sec, FrameSectionFE secfe)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]        private void writenodes(StreamWriter builder)        {        }        [MethodImpl(MethodImplOptions.NoInlining)]        private void writeloadcase(StreamWriter builder)        {        }
        [MethodImpl(MethodImplOptions.NoInlining)]        private string Getdesigtype(LoadCaseStatic cas)        {            return null;        }
        /// <summary>
        /// Writes one table row from any number of values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]        private void writeseries(StreamWriter writer, params object[] series)        {        }
    }
}
