/*
 * Abstract partial base for connections, deriving from DetailBase, whose only member here is a
 * protected parameterless constructor that does nothing.
 */
using CoreApi;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using System.Numerics;
using System.Runtime.CompilerServices;
using UnitConversionLib;

namespace ZENTEZO.Structures.Connections
{
    public abstract partial class Connection : DetailBase
	{
		#region --constructors
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected Connection()
		{

		}
		#endregion
	}
}
