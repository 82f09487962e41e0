/*
 * Plain criteria object with Bsl/Bts pairs for sicil code, operation date and operation year, plus
 * a FiyatGrubu string. It has no constructor. Istek, FiyatGrubu and the dates start null, and the
 * numbers start at zero.
 */
using System;

namespace GenThk.Lib.CInterface
{
    [Serializable]
    public class GenThkSorguKriteri
    {
        public BelmeRo.Lib.CIstek.ServisIstek Istek { get; set; }
        public Int64 BslSicilKodu { get; set; }
        public Int64 BtsSicilKodu { get; set; }
        public DateTime? BslIslemTarihi { get; set; }
        public DateTime? BtsIslemTarihi { get; set; }
        public string FiyatGrubu { get; set; }
        public int BslIslemYili { get; set; }
        public int BtsIslemYili { get; set; }
    }
}
