namespace ZENTEZO.FiniteElements
{
	public partial class FrameEndRelease
	{
		/// <summary>
		/// A released direction gets zero stiffness; one not released stays null (infinitely stiff).
		/// </summary>
		public FrameEndRelease(bool d1, bool d2, bool d3, bool r1, bool r2, bool r3)
		{
			this.D1 = d1 ? 0f : (float?)null;
			this.D2 = d2 ? 0f : (float?)null;
			this.D3 = d3 ? 0f : (float?)null;
			this.R1 = r1 ? 0f : (float?)null;
			this.R2 = r2 ? 0f : (float?)null;
			this.R3 = r3 ? 0f : (float?)null;
		}

		/// <summary>
		/// Rigid offset of the start end along local axis 2; null when there is none.
		/// </summary>
		public float? StartYOffset { get; set; }

		/// <summary>
		/// Rigid offset of the start end along local axis 3; null when there is none.
		/// </summary>
		public float? StartZOffset { get; set; }

		/// <summary>
		/// Rigid offset of the end end along local axis 2; null when there is none.
		/// </summary>
		public float? EndYOffset { get; set; }

		/// <summary>
		/// Rigid offset of the end end along local axis 3; null when there is none.
		/// </summary>
		public float? EndZOffset { get; set; }
	}
}
