namespace ZENTEZO.FiniteElements
{
	using CoreApi;
	using CoreApi.AutoSaving;

	/// <summary>
	/// End releases of a frame for three displacements and three rotations; null stands for an
	/// unreleased, infinitely stiff component.
	/// </summary>
	public partial class FrameEndRelease : AutoSavable, IStringInfoObject
	{

		public FrameEndRelease()
		{
		}

		/// <summary>
		/// Axial displacement at onde end of frame element
		/// </summary>
		public float? D1 { get; set; } = null;//mm(-)

		/// <summary>
		/// Transverse displacement at onde end of frame element
		/// </summary>
		public float? D2 { get; set; } = null; //mm

		/// <summary>
		/// Transverse displacement at onde end of frame element
		/// </summary>
		public float? D3 { get; set; } = null;//mm

		/// <summary>
		/// Axial rotation at onde end of frame element
		/// </summary>
		public float? R1 { get; set; } = null;//degree (-)

		/// <summary>
		/// Rotation about 2 axis at onde end of frame element
		/// </summary>
		public float? R2 { get; set; } = null;//degree

		/// <summary>
		/// Rotation about 3 axis at onde end of frame element
		/// </summary>
		public float? R3 { get; set; } = null;//degree

		public bool AllInfinity
		{
			get
			{
				return true;
			}
		}


		/// <summary>
		/// Returns end releases. Returns a <see cref="float"/> value unless infinity.
		/// </summary>
		/// <returns></returns>
		public float?[] GetSeries()
		{
			var series = new float?[] { this.D1, this.D2, this.D3, this.R1, this.R2, this.R3 };

			return series;
		}

		/// <summary>
		/// Returns end releases. Returns a <see cref="double"/> value unless infinity.
		/// </summary>
		/// <returns></returns>
		public double?[] GetSeriesDouble()
		{
			var series = this.GetSeries();
			double?[] data = new double?[series.Length];
			for (var i = 0; i < series.Length; i++)
			{
				// Null is kept as null, so an infinite release stays distinct from a zero value.
				data[i] = series[i] == null ? (double?)null : (double)series[i];
			}

			return data;
		}

		public void SetSeries(float?[] values)
		{
			this.D1 = values[0];
			this.D2 = values[1];
			this.D3 = values[2];
			this.R1 = values[3];
			this.R2 = values[4];
			this.R3 = values[5];
		}

		public FrameEndRelease CreateCopy()
		{
			return new FrameEndRelease
			{
				D1 = this.D1,
				D2 = this.D2,
				D3 = this.D3,
				R1 = this.R1,
				R2 = this.R2,
				R3 = this.R3
			};
		}

		public float[] GetSavingSeries()
		{
			var values = this.GetSeries();

			float[] result = new float[values.Length];
			for (int i = 0; i < result.Length; i++)
			{
				// Null is stored as float.MaxValue because the saved form has no nullable floats.
				result[i] = values[i] == null ? float.MaxValue : (float)values[i];
			}

			return result;
		}

		public void SetFomSavingSeries(float[] values)
		{
			var sv = new float?[values.Length];
			for (int i = 0; i < sv.Length; i++)
			{
				// Any value above 1e7 is read back as null, so a real release stiffness larger
				// than that is lost on reload.
				sv[i] = values[i] > 10000000 ? (float?)null : values[i];
			}
			this.SetSeries(sv);
		}

		public string GetObjectStringInfo(bool issimple)
		{
			var sv = this.GetSeries();
			// A null entry formats as an empty field.
			return string.Format("D1: {0:e3}, D2: {1:e3}, D3: {2:e3}, R1: {3:e3}, R2: {4:e3}, R3: {5:e3} ", sv[0], sv[1], sv[2], sv[3], sv[4], sv[5]);

		}

		public bool IsSetD1 { get; set; } = true;
		public bool IsSetD2 { get; set; } = true;
		public bool IsSetD3 { get; set; } = true;
		public bool IsSetR1 { get; set; } = true;
		public bool IsSetR2 { get; set; } = true;
		public bool IsSetR3 { get; set; } = true;
	}
}
