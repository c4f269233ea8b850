namespace ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners
{
	using ZENTEZO.Graphics;
	using ZENTEZO.Graphics.Drawing.Entities;
	using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
	using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase;
	using ZENTEZO.Structures.StructureElements.Frames;

	public partial class WebPlate : PartPlate, IRectanglePlate
	{
		public WebPlate()
		{
			DefaultSetup();
		}
		public WebPlate(Frame frame, Frame positionframe, WebPlateDock dock)
		{
			DefaultSetup();
			Frame = frame;
			Dock = dock;
			_plateframe = positionframe;
		}
		public float TopOfset
		{
			get
			{
				return (Dock as WebPlateDock).TopOfset;
			}
			set
			{
				(Dock as WebPlateDock).TopOfset = value;
			}
		}
		/// <summary>
		/// Dock Bottom Ofset
		/// </summary>
		public float B
		{
			get
			{
				return (Dock as WebPlateDock).BottomOfset;
			}
			set
			{
				(Dock as WebPlateDock).BottomOfset = value;
			}
		}
		public float H
		{
			get
			{
				return (Dock as WebPlateDock).HeightAdd;
			}
			set
			{
				(Dock as WebPlateDock).HeightAdd = value;
			}
		}
		protected override void CreateInner()
		{
			setup();
		}
		protected override void UpdateInner()
		{
			setup();
		}
		public Frame Frame
		{
			get
			{
				return _frame;
			}
			set
			{
				_frame = value;
			}
		}
		/// <summary>
		/// Lays the plate on the face of its column's web, on the left (the web's Y side) or the
		/// right: along the column from BottomOfset under the beam's bottom to TopOfset over its
		/// top, across the web's depth (that between the flanges when the dock gives none) and H
		/// more; as thick as the dock gives, else as the web.
		/// </summary>
		private void setup()
		{
			// Thickness is re-read from the dock on every create and update.
			_platesize = (Dock as WebPlateDock).Thickness;
			var column = _frame;
			var beam = _plateframe;
			if (column == null || beam == null)
				return;
			var web = column.GetWebHalfThickness();
			Thickness = _platesize > 0 ? _platesize : 2 * web;
			var depth = (Dock as WebPlateDock).WebDepth > 0 ? (Dock as WebPlateDock).WebDepth : column.Height - 2 * (column.Section?.tf ?? 0);
			var end = column.DistanceToAxis(beam.DrawStart) < column.DistanceToAxis(beam.DrawEnd) ? beam.DrawStart : beam.DrawEnd;
			MainDirection = column.DirectionX;
			TopDirection = column.DirectionZ;
			Normal = IsLeft ? column.DirectionY : -column.DirectionY;
			Position = column.DrawStart + column.DirectionX * (end - column.DrawStart).Dot(column.DirectionX) + Normal * (web + Thickness / 2);
			var top = beam.Height / 2 + TopOfset;
			var bottom = -beam.Height / 2 - B;
			var half = (depth + H) / 2;
			SetPlatePoints(new Vector2d(bottom, -half), new Vector2d(top, -half), new Vector2d(top, half), new Vector2d(bottom, half));
		}

		/// <summary>
		/// True for the plate on the left of the web (its Y side); the joints make a left and a
		/// right one.
		/// </summary>
		public bool IsLeft { get; set; } = true;
		protected override Vector3d BaseMidPlanePosition
		{
			get
			{
				// Starts from the frame position, moves half the frame's Size.X along its normal,
				// then half of (B + TopOfset + H) along its main direction. 10, 20 and 30 give 30.
				return _plateframe.Position + _plateframe.DirectionZ * _plateframe.Height / 2 + _plateframe.DirectionX * (B + TopOfset + H) / 2;
			}
		}
		/// <summary>
		/// Left and right both use TopOfset, top and bottom both use H, and the height adds H to
		/// WebDepth.
		/// </summary>
		float IRectanglePlate.Bleft =>  TopOfset;

		float IRectanglePlate.BRight =>  TopOfset;

		float IRectanglePlate.HTop => H;

		float IRectanglePlate.HBottom => H;
		float IRectanglePlate.H => (Dock as WebPlateDock).WebDepth+H;
		float IRectanglePlate.B => (Dock as WebPlateDock).WebThickness;

		public override ConnectionElement CreateCopy()
		{
			return null;
		}
		protected override bool? CalculateContitionalVisibleinner()
		{
			return true;
		}
	}
}
