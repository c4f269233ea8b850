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

		public float WeightScaler { get; set; }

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
		#endregion

		public FrameSectionFE CreateCopy()
		{
			// A shallow copy, which is enough because every property is a value type.
			return (FrameSectionFE)this.MemberwiseClone();
		}

	}
}
