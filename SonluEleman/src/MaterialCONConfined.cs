/*
 * Defines a Material subclass that also implements IMaterialCON and INamed. It keeps the float
 * fields fyw, EpsCo, fco, EpsCc, fcc and EpsCuSargili, a FromConc string, and fctk and fck
 * properties with private backing fields. Its SaveStr and LoadFromStr overrides plug into the base
 * class's string save and load. A protected static LoadFromStr takes the target instance and a
 * CheckType flag.
 */
using System;
using System.Collections.Generic;
using nDocument;
using static System.Convert;
using static System.Globalization.CultureInfo;

namespace SonluEleman
{
	public partial class MaterialCONConfined : Material, IMaterialCON, INamed
	{
		internal float fyw;

		internal float EpsCo;

		internal float fco;

		public float EpsCc;

		public float fcc;

		public float EpsCuSargili;

		public string FromConc;

		private float fctkValue;

		private double fckValue;

		public float fctk
		{
			get
			{
				return default(float);
			}
			set
			{
			}
		}

		public double fck
		{
			get
			{
				return default(double);
			}
			set
			{
			}
		}

		internal static MaterialCONConfined CreateDefault()
		{
			return default(MaterialCONConfined);
		}

		public void TBDYEk(DocBase doc, float[] betsin = null)
		{
		}

		public string MekanikKars()
		{
			return default(string);
		}

		/// <summary>
		/// Takes double values but returns float, so the result carries float precision.
		/// </summary>
		internal static float Average(IList<double> values)
		{
			return default(float);
		}

		public override string SaveStr()
		{
			return default(string);
		}

		internal void LoadValues(string[] parts)
		{
		}

		protected static int LoadFromStr(MaterialCONConfined mat, string[] parcali, bool CheckType)
		{
			return default(int);
		}

		public override int LoadFromStr(string[] parcali)
		{
			return default(int);
		}
	}
}
