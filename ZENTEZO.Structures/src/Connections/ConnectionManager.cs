/*
 * Finds connection, detail and connection-element kinds by reflection over this class's own
 * assembly and makes one instance of each. It groups them for menus by the last segment of their
 * namespace, or by the menu group an element supplies. It also renders a detail, or one of its
 * parts, into an image through a WPFDraw: the elements are drawn first, then the drawing is saved
 * at the requested pixel size.
 */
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
        /// Lists the types without creating them. A type qualifies when it is assignable to T, is
        /// not abstract, is not an open generic definition and has a public parameterless
        /// constructor, which is what lets FindTypes call Activator.CreateInstance on each.
        /// Interfaces count as abstract, so they never qualify.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Type[] FindTypesNotCreate<T>()
        {
            return typeof(ConnectionManager).Assembly.GetTypes()
                .Where(x => typeof(T).IsAssignableFrom(x) && !x.IsAbstract && !x.IsGenericTypeDefinition && x.GetConstructor(Type.EmptyTypes) != null)
                .ToArray();
        }
        /// <summary>
        /// Builds a fresh instance of each type FindTypesNotCreate returns, on every call, so
        /// repeated calls give distinct objects and run each constructor again; a constructor that
        /// throws fails the whole call.
        /// </summary>
        public static T[] FindTypes<T>()
        {
            return FindTypesNotCreate<T>().Select(x => (T)Activator.CreateInstance(x)).ToArray();
        }
        /// <summary>
        /// Geniş bir çerçevede bağdaşımların cinslerini bulmaya yarar
        /// </summary>
        /// <returns></returns>
        public static DetailBase[] GetAllConnectionsAndDetails()
        {
            return FindTypes<DetailBase>();
        }
        /// <summary>
        /// Geniş bir çerçevede bağdaşımlaraktif elmanlarını bulmaya yarar
        /// </summary>
        /// <returns></returns>
        public static ConnectionElement[] GetAllConectionElementUserDefine()
        {
            // Instances are made first because the filter is an instance method; each kind whose
            // AvaibleForUserConnection returns false is dropped after it has been constructed.
            return GetAllConectionElements().Where(x => x.AvaibleForUserConnection()).ToArray();
        }
        /// <summary>
        /// Geniş bir çerçevede bağdaşımlaraktif elmanlarını bulmaya yarar
        /// </summary>
        /// <returns></returns>
        public static ConnectionElement[] GetAllConectionElements()
        {
            return FindTypes<ConnectionElement>();
        }

        public static Connection[] GetAllConnections()
        {
            return FindTypes<Connection>();
        }


        /// <summary>
        /// Geniş bir çerçevede detailları bulmaya yarar
        /// </summary>
        /// <returns></returns>
        public static Detail[] GetAllDetails()
        {
            return FindTypes<Detail>();
        }
        public static DetailBase[] GetAllDetailsAndConnection()

        {
            // Connections come before details in the result; Cast only relabels each Connection as
            // DetailBase for the concatenation.
            return GetAllConnections().Cast<DetailBase>().Concat(GetAllDetails()).ToArray();
        }
        public static IGrouping<string, DetailBase>[] GetConnectionsAndDetailsGrouping()
        {
            // Each key is the namespace segment from Group; for example, kinds in
            // ZENTEZO.Structures.Connections.Brace land under the key Brace.
            return GetAllConnectionsAndDetails().GroupBy(x => Group(x)).ToArray();
        }
        /// <summary>
        /// Grouping Structure.static.File.extensions.cs dosyasındadır
        /// </summary>
        /// <returns></returns>
        public static IGrouping<string, ConnectionElement>[] GetAllUserConnectionElements()
        {
            // An element kind's own MenuGroupString wins, and only a null return falls back to the
            // namespace segment, so an empty string still forms its own group.
            return GetAllConectionElementUserDefine().GroupBy(x => x.MenuGroupString() ?? Group(x)).ToArray();
        }
        /// <summary>
        /// Grouping Structure.static.File.extensions.cs dosyasındadır
        /// </summary>
        /// <returns></returns>
        public static IGrouping<string, Connection>[] GetConnectionsGrouping()
        {
            return GetAllConnections().GroupBy(x => Group(x)).ToArray();
        }
        /// <summary>
        /// The group a connection type is listed under: its family (the last part of its namespace).
        /// </summary>
        private static string Group(object item)
        {
            // Goes by the runtime type of the instance, so a subclass is grouped by its own
            // namespace, not its base's.
            var ns = item.GetType().Namespace;
            // For example, ZENTEZO.Structures.Connections.Brace gives Brace; a namespace with no
            // dot makes LastIndexOf return -1, so the start index is 0 and the whole name comes
            // back.
            return ns.Substring(ns.LastIndexOf('.') + 1);
        }
        #endregion
        /// <summary>
        /// The name the connection is listed under.
        /// </summary>
        private string Name(Connection con)
        {
            // Reads the ConnectionType string the connection itself reports.
            return con.ConnectionType;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Windows.Media.ImageSource CreateDetailImage(WPFDraw dr, DetailBase connection, int imagewitdh, int imageheight, bool hiddenline = false, bool addelements = true, bool addpart = true)
        {
            // addelements picks the source: either the detail's ConnectionElements with addpart
            // passed on, or only its StructureElement members from GetElements through the
            // one-argument DrawElements call.
            if (addelements)
                dr.DrawElements(connection.ConnectionElements, addpart);

            else dr.DrawElements(connection.GetElements<StructureElement>());

            // Saving comes after the drawing calls so the image holds what was just drawn; the
            // width and height are passed straight through.
            return dr.SaveAsImage(imagewitdh, imageheight);
        }
        public static System.Windows.Media.ImageSource CreatePartImage(WPFDraw dr, DetailBase connection, ConnectionElement element, int imagewitdh, int imageheight, bool hiddenline = false)
        {
            // Only the given element is drawn, with the part flag set to true, before the same
            // save step as CreateDetailImage.
            dr.DrawElements(new[] { element }, true);
            return dr.SaveAsImage(imagewitdh, imageheight);
        }

    }
}
