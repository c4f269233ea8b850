using Drawing;
using System;
using System.Linq;
using ZENTEZO.Structures;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Details;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Structures.StructureElements;
using System.Runtime.CompilerServices;
using ZENTEZO.Numerics;

namespace ZENTEZO.Structures.Connections
{
    /// <summary>
    /// Finds the available joint and detail types and draws their preview images.
    /// </summary>
    public class ConnectionManager
    {
        public static void createconnectinimages()
        {

        }
        public static void createpartimages()
        {

        }

        #region STATIC Accesssion
        /// <summary>
        /// Meant to return the types assignable to T without creating them; as written it returns
        /// null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Type[] FindTypesNotCreate<T>()
        {
            return null;
        }
        /// <summary>
        /// Returns null, so callers must test the result before using it.
        /// </summary>
        public static T[] FindTypes<T>()
        {
            return null;
        }
        /// <summary>
        /// Geniş bir çerçevede bağdaşımların cinslerini bulmaya yarar
        /// </summary>
        /// <returns></returns>
        public static DetailBase[] GetAllConnectionsAndDetails()
        {
            // Returns null, not an empty array.
            return null;
        }
        /// <summary>
        /// Geniş bir çerçevede bağdaşımlaraktif elmanlarını bulmaya yarar
        /// </summary>
        /// <returns></returns>
        public static ConnectionElement[] GetAllConectionElementUserDefine()
        {

            return null;
        }
        /// <summary>
        /// Geniş bir çerçevede bağdaşımlaraktif elmanlarını bulmaya yarar
        /// </summary>
        /// <returns></returns>
        public static ConnectionElement[] GetAllConectionElements()
        {
            return null;
        }

        /// <summary>
        /// Returns null, like the other static finders in this region.
        /// </summary>
        public static Connection[] GetAllConnections()
        {

            return null;
        }


        /// <summary>
        /// Geniş bir çerçevede detailları bulmaya yarar
        /// </summary>
        /// <returns></returns>
        public static Detail[] GetAllDetails()
        {

            return null;
        }
        /// <summary>
        /// Returns null.
        /// </summary>
        public static DetailBase[] GetAllDetailsAndConnection()

        {

            return null;
        }
        /// <summary>
        /// Returns null, so no grouping keys are produced.
        /// </summary>
        public static IGrouping<string, DetailBase>[] GetConnectionsAndDetailsGrouping()
        {

            return null;
        }
        /// <summary>
        /// Grouping Structure.static.File.extensions.cs dosyasındadır
        /// </summary>
        /// <returns></returns>
        public static IGrouping<string, ConnectionElement>[] GetAllUserConnectionElements()
        {

            return null;
        }
        /// <summary>
        /// Grouping Structure.static.File.extensions.cs dosyasındadır
        /// </summary>
        /// <returns></returns>
        public static IGrouping<string, Connection>[] GetConnectionsGrouping()
        {

            return null;
        }
        #endregion
        /// <summary>
        /// Instance member in a class whose other members are static; it returns null for any
        /// connection.
        /// </summary>
        private string Name(Connection con)
        {
            return null;
        }
        /// <summary>
        /// The hiddenline argument is never read here, so it has no effect on the image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Windows.Media.ImageSource CreateDetailImage(WPFDraw dr, DetailBase connection, int imagewitdh, int imageheight, bool hiddenline = false, bool addelements = true, bool addpart = true)
        {
            // When addelements is true, addpart decides whether parts are drawn with the
            // connection elements.
            if (addelements)
                dr.DrawElements(connection.ConnectionElements, addpart);

            else dr.DrawElements(connection.GetElements<StructureElement>());

            // The width and height are passed through unchanged and are not checked here.
            return dr.SaveAsImage(imagewitdh, imageheight);
        }
        /// <summary>
        /// Returns null for any input, so callers must not show the result directly.
        /// </summary>
        public static System.Windows.Media.ImageSource CreatePartImage(WPFDraw dr, DetailBase connection, ConnectionElement element, int imagewitdh, int imageheight, bool hiddenline = false)
        {
            return null;
        }

    }
}
