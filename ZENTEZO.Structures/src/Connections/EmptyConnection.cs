/*
 * Adds to DetailBase only a public constructor and an override of IsVisibleForMenü that always
 * returns true.
 */
using ZENTEZO.Structures.StructureElements;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Connections
{
    public class EmptyConnection : DetailBase
    {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool IsVisibleForMenü()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EmptyConnection()
		{
		}
	}
}
