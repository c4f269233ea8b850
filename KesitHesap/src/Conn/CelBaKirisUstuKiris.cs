/*
 * Connection checks built on ConnectionGeneral; the constructor hands the detail and PreCalc to
 * the base. Frames and the static RunChecksAlt report results only through out parameters, and in
 * the shown bodies each of these is set to null, false or default. RunChecks performs no step, and
 * TabloCikti returns null.
 */
using KesitHesap.Conn.Temp;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using static nDocument.DocObject;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.StructureElements.Frames;

namespace KesitHesap.Conn
{
	internal class CelBaKirisUstuKiris : ConnectionGeneral
	{
	    internal CelBaKirisUstuKiris(ZENTEZO.Structures.Connections.DetailBase conn, PreCalcData PreCalc) : base(conn, PreCalc) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		void Frames(out Frame SubBeam, out Frame MainBeam, out bool KaynakGerekli,
			out PartPlate Plt, out PartPlate Plt24Weld, out bool BeamHng)
		{
			SubBeam = null;
			MainBeam = null;
			KaynakGerekli = false;
			Plt = null;
			Plt24Weld = null;
			BeamHng = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void RunChecks(PreCalcData PreCalc, nDocument.DocBase dbase)
		{
		}

		/// <summary>
		/// Returns null rather than an empty list, so callers must check the result before
		/// iterating.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override List<string> TabloCikti(CiktiTip Flag, Table tab, ref int SatKul)
		{
			return null;
		}

		/// <summary>
		/// Static, and takes the connection as THIS, so it can serve any ConnectionGeneral; both
		/// out structs come back as default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunChecksAlt(Frame Beam, Frame ConcreteElement,
			PartPlate Plt, bool KaynakGerekli, ConnectionGeneral THIS,
			out Temp.KayGenMukavemet.OnemliBilgiler obKg, out CelBaUstuBulonAnkraj.OnemliBilgiler bauAnk, nDocument.DocBase dbase)
		{
			obKg = default(Temp.KayGenMukavemet.OnemliBilgiler);
			bauAnk = default(CelBaUstuBulonAnkraj.OnemliBilgiler);
		}
    }
}
