namespace ZENTEZO.FiniteElements
{
	using CoreApi.AutoSaving;
	using CoreApi;




	/// <summary>
	/// Section properties of a frame; A is in cm².
	/// </summary>
	public partial class FrameSectionFE : AutoSavable
	{
		#region Propeties

		// cm2 Sectional area.
		public double A { get; set; }

		public double As2 { get; set; }

		public double As3 { get; set; }

		public double I1 { get; set; }

		public double I2 { get; set; }

		public double I3 { get; set; }

		/// <summary>
		/// Defaults to 1 so a new section keeps the plain unit weight until the user scales it.
		/// </summary>
		public float WeightScaler { get; set; } = 1;

		/// <summary>
		/// cm. Distance from the centoidal axis to the patch.
		/// </summary>
		public float Top { get; set; }

		/// <summary>
		/// cm. Distance from the centoidal axis to the patch
		/// </summary>
		public float Bottom { get; set; }

		/// <summary>
		/// cm. Distance from the centoidal axis to the patch
		/// </summary>
		public float Left { get; set; }

		/// <summary>
		/// cm. Distance from the centoidal axis to the patch
		/// </summary>
		public float Right { get; set; }

		/// <summary>
		/// Values of the cross-section as the section designer works them out from its polygons:
		/// moments of inertia, elastic moduli and radii of gyration about the section's axes 1 and
		/// 2, shear areas along 2 and 3, and the torsion constant.
		/// </summary>
		public double I11 { get; set; }

		public double I22 { get; set; }

		public double Z11 { get; set; }

		public double Z22 { get; set; }

		public double R11 { get; set; }

		public double R22 { get; set; }

		public double AV2 { get; set; }

		public double AV3 { get; set; }

		public double IT { get; set; }
		#endregion

		public FrameSectionFE CreateCopy()
		{
			// A shallow copy, which is enough because every property is a value type.
			return (FrameSectionFE)this.MemberwiseClone();
		}

	}
}
