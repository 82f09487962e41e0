/*
 * A serializable carrier holding a column name, an integer BelgeTipi, a description and a
 * ServisIstek. The constructor sets both strings to empty and BelgeTipi to 0.
 */
using System;
using BelmeRo.Lib.CIstek;

namespace Tebligat.Lib.CInterface
{
    [Serializable()]
    public class RaporSifirlamaType
    {
        public string KolonAdi { get; set; }
        public int BelgeTipi { get; set; }
        public string Aciklama { get; set; }
        /// <summary>
        /// The constructor assigns a second ServisIstek over the one from this initializer, so each
        /// instance keeps the constructor's.
        /// </summary>
        public ServisIstek ServisKontrol = new ServisIstek();

        public RaporSifirlamaType()
        {
            ServisKontrol = new ServisIstek();
            KolonAdi = "";
            BelgeTipi = 0;
            Aciklama = "";
        }
    }

}
