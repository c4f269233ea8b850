namespace Genel
{
	/// <summary>
	/// Mouse event of the GL views: the mouse state, the point in control pixels and the model
	/// point under it.
	/// </summary>
	public delegate void MouseEvntDel(object sender, WpfOglControl.MouseInfo e, Vec2 PointIN_Control, Vec3 vec);

	public delegate void beforedisposedelegate(object sender);

	public partial class GLControl2
	{
		/// <summary>
		/// Mouse event of the WinForms view: the mouse arguments, the point in control pixels and
		/// the model point under it.
		/// </summary>
		public delegate void MouseEvntDel(object sender, System.Windows.Forms.MouseEventArgs e, Vec2 PointIN_Control, Vec3 vec);
	}
}
