/*
 * A Connection subclass with constructors that take ConnectionElement and
 * UserConnectionElementInfo arrays. Its members return fixed values: creation and the FEM model
 * info give null, ElementSelectionInfos reads null and keeps nothing set, and IsNewSaveConnection
 * reports true. The constructors and CreateGeneralConnection do nothing.
 */
using CoreApi;
using System;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.FemModels;
using UnitConversionLib;
using System.Windows.Media.Media3D;
using System.Windows;
using ZENTEZO.Structures.StructureElements.Walls;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.Details;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Connections
{
	public class UserConnection : Connection
	{

        #region --Static-creation
        [MethodImpl(MethodImplOptions.NoInlining)]
		public static UserConnection Createconnection(ConnectionElement element, out DetailBase[] deletelist)
		{
            // Both outputs are null: deletelist is set to null and no connection is returned, so
            // callers must check each one.
            deletelist = null;
            return null;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void findconnectedotherdetails(ConnectionElement element, out DetailBase[] ilişkilidetaylar, out StructureElement[] kullanılanelemanlar)
        {

            // Each out parameter must be assigned before the method returns, and here both are set
            // to null.
            ilişkilidetaylar = null;
            kullanılanelemanlar = null;


        }


        #endregion


        #region -- constructors
        [MethodImpl(MethodImplOptions.NoInlining)]
		public UserConnection()
		{
		
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UserConnection(ConnectionElement[] elements,UserConnectionElementInfo[] infos)
		{

		}


		#endregion

		#region --open
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CreateGeneralConnection()
		{

		}
		#endregion

		#region --pros
		public UserConnectionElementInfo[] ElementSelectionInfos
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Always null; the setter stores nothing, so assigned infos are not kept.
				return null;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{

			}
		}



		#endregion

		#region --Fem Model



		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override ConnectionFemModelInfo GetFemModelInfoInner()
		{
			return null;
		}
		#endregion
		#region --base Converter   
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool IsNewSaveConnection()
		{
			// Always true for this type.
			return true;
		}
		#endregion
	}
}
