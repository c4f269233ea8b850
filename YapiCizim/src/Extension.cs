/*
 * Gives a StructureBaseElement, a Part or a Connector a CizimBil or a CizimBilAltElemanli through
 * a Get and New pair of extension methods for each. Every one of these methods returns null
 * whatever its argument is, so any caller that uses the result has to handle null.
 */
using System.Runtime.CompilerServices;
using nDrawing;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.StructureElements;

namespace YapiCizim
{
	public static class Extension
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static CizimBilAltElemanli GetTempCizBilAE(this StructureBaseElement frm)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static CizimBilAltElemanli NewTempCizBilAE(this StructureBaseElement frm)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static CizimBil GetTempCizBil(this Part frm)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static CizimBil NewTempCizBil(this Part frm)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static CizimBil GetTempCizBil(this Connector frm)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static CizimBil NewTempCizBil(this Connector frm)
		{
			return null;
		}
	}
}
