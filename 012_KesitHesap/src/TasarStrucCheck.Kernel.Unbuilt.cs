using System;
using System.Collections.Generic;
using KesitHesap.Conn;
using ZENTEZO.Structures.Connections;

namespace KesitHesap
{
    public abstract partial class TasarStrucCheck
    {
        [NonSerialized]
        internal Dictionary<DetailBase, SolidWeldConnection.DuzlemSistemi> BoruKutuBirlesKontrol;
    }
}
