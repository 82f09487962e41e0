/*
 * Result-only carrier: it sends ServisKontrol and receives IslemSonuc, IslemSonucAciklama and
 * Data. The constructor creates only ServisKontrol, so Data and IslemSonucAciklama stay null until
 * set.
 */
using System;
using System.Data;

namespace GenThk.Lib.CInterface
{
    [Serializable]
    public class GenThkPazarYeriTanitimDetayType
    {
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol { get; set; }
        public Boolean IslemSonuc { get; set; }
        public string IslemSonucAciklama { get; set; }

        public DataSet Data { get; set; }

        public GenThkPazarYeriTanitimDetayType()
        {
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
