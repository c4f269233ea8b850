/*
 * Declares CizimBil, which holds a section-name counter NextKesIsim starting at 1, and its
 * subclass CizimBilAltElemanli. As the bodies stand, YeniKesitIsimHazirla returns null and the
 * four CizimBilgisiAta overloads return without doing anything. Those overloads take the structure
 * together with its foundations, a list of objects, or frames with one or two flags.
 */
using System.Collections;
using System.Collections.Generic;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.FiniteElements;



namespace YapiCizim
{
    internal class CizimBil
    {
        internal string YeniKesitIsimHazirla()
        {
            return null;
        }
        /// <summary>
        /// A byte, so the counter holds values from 0 to 255.
        /// </summary>
        byte NextKesIsim = 1;

        internal CizimBil()
        { }

        internal static void CizimBilgisiAta(IList<FoundationSingle> fnds, Structure yapi)
        {
        }
        internal static void CizimBilgisiAta(List<object> makascapraz, Structure yapi)
        {
        }
        internal static void CizimBilgisiAta(IList<Frame> frms, bool BeamType, Structure yapi)
        {
        }
        internal static void CizimBilgisiAta(IList<Frame> frms, bool BeamType, bool ClearTags, Structure yapi)
        {
        }

    }


    internal class CizimBilAltElemanli : CizimBil
    {
        public CizimBilAltElemanli() { }
    }



}
