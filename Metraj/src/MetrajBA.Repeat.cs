/*
 * Two nested TemKarsBil subclasses each turn their stored geometry into a closed outline, returned
 * as a list of Vec2 from an overridden Cevre. The polygon variant copies its Koordinatlar into the
 * plane and, when Solma is positive, replaces that copy with an offset path. The rectangle variant
 * builds an eight-point outline from four corners, four lengths and the angle Aci.
 */
using Genel;
using Genel.Yapi;
using Document;
using Document.Structure;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Load;
using ZENTEZO.Graphics.Modeling;
using ZENTEZO.Graphics.Modeling.Element;
using ZENTEZO.Graphics.UI.Dockspace;
using ZENTEZO.SolidL;
using ZENTEZO.Mesh;
using STA.Reports;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Security.AccessControl;
using System.Security.Cryptography;
using Document.Structure.Bar;
using Document.Structure.Area;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements.Common.Joint;
using GenelKesit;
using ZENTEZO.Structures.StructureElements.Concentrated;
using ZENTEZO.Graphics.UI.Viewport;
using Genel.Topolojik;
using ZENTEZO.Graphics.UI.Viewport.Modifiers;
using ZENTEZO.Structures.StructureElements.Concrete;
using static ZENTEZO.Graphics.Modeling.Element.Model.PanelModel;
using sMaterial = ZENTEZO.Structures.StructureElements.Concrete.Material;
using MiMaterial = Document.Structure.Material;

namespace Metraj
{
    public static partial class MetrajBA
    {
        public class TemKarsBilPoligon : TemKarsBil
        {
            public override List<Vec2> Cevre() {
                List<Vec2> poligon = new List<Vec2>();

                for (int i = 0; i < Koordinatlar.Count; i++) {
                    poligon.Add(new Vec2(Koordinatlar[i].X, Koordinatlar[i].Y));
                }

                // A Solma of zero or less keeps the plain X,Y copy, and the offset path is
                // computed from the original Koordinatlar rather than from that copy.
                if (Solma > 0) {
                    poligon = Matematik.KapaliCizgiKaydirPath(Koordinatlar, Solma);
                }

                return poligon;
            }
            
            public static TemKarsBilPoligon Yeni(MatSlab radye, List<double> ZOnem = null)
            {
                return null;
            }
        }

        public class TemKarsBilDikdortgen : TemKarsBil
        {
            public override List<Vec2> Cevre() {
                // The points come in pairs, one pair for each of the lengths Aks1L to Aks4L. When
                // a length is zero, both points of its pair fall back to corners. Otherwise the
                // first point moves from a corner by Solma and the second by that length plus
                // Solma, along ToXY of Aci plus 0, 90, 180 or 270.
                return [

                    Aks1L == 0 ? Koordinat1 : Koordinat1 + Solma * ToXY(Aci + 180),
                    Aks1L == 0 ? Koordinat3 : Koordinat1 + (Aks1L + Solma) * ToXY(Aci + 0),
                    Aks2L == 0 ? Koordinat4 : Koordinat4 + Solma * ToXY(Aci + 0),
                    Aks2L == 0 ? Koordinat2 : Koordinat4 + (Aks2L + Solma) * ToXY(Aci + 270),
                    Aks3L == 0 ? Koordinat2 : Koordinat2 + Solma * ToXY(Aci + 90),
                    Aks3L == 0 ? Koordinat3 : Koordinat2 + (Aks3L + Solma) * ToXY(Aci + 180),
                    Aks4L == 0 ? Koordinat3 : Koordinat3 + Solma * ToXY(Aci + 180),
                    Aks4L == 0 ? Koordinat1 : Koordinat3 + (Aks4L + Solma) * ToXY(Aci + 90)];
            }

            public override string ToString()
            {
                // ZOnem.First() throws on an empty sequence, so ZOnem must hold at least one value
                // before this is called.
                return $"{AlanElement.Bilgi.No}_Li{Koordinat1}_Lj{Koordinat4}_Aci{Aci}_EtkinYükseklik{ZOnem.First()}";
            }
        }
    }
}
