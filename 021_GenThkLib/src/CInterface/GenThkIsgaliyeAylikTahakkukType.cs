/*
 * Holds the input for a monthly accrual run: an old and new year/period pair, region, tax item,
 * record and declaration ids, a working mode and a day count. A string carries the result back,
 * and a DataSet holds returned rows.
 */
using System;
using System.Data;
using BelmeRo.Lib.CIstek;

namespace GenThk.Lib.CInterface
{
    /// <summary>
    /// This class is not marked [Serializable].
    /// </summary>
    public class GenThkIsgaliyeAylikTahakkukType
    {
        public DateTime? TahakkukTarihi;
        public DateTime? OlusanTarih;

        public long BolgeId = 0;
        public int EskiYil = 0;
        public int EskiDonem = 0;
        public int YeniYil = 0;
        public int YeniDonem = 0;
        public long VergiKalemiId = 0;
        /// <summary>
        /// This flag is a string, not a bool, and starts as "".
        /// </summary>
        public string TahakkukKorunsunMu = "";
        public long SicilId = 0;//25.08.2021
        public long BeyanId = 0;//25.08.2021

        public long CalismaSekli = 0;
        public int GunSayisi = 0;

        /// <summary>
        /// The result is reported as text; "" is the initial value.
        /// </summary>
        public string IslemSonuc = "";

        public DataSet Data = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();
        /// <summary>
        /// CalismaSekli is set to 0 again, the same value its initializer gives.
        /// </summary>
        public GenThkIsgaliyeAylikTahakkukType()
        {
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
            CalismaSekli = 0;
        }
    }
}
