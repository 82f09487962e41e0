/*
 * Search criteria bundle for council decision queries: a ServisIstek plus text, type, year, date
 * and unit filters that start as empty text or zero.
 */
using System;
using BelmeRo.Lib.CIstek;
using EncumenMeclis.Lib.CLib;

namespace EncumenMeclis.Lib.CInterface
{
    [Serializable]



    public class EcumenMeclisSorguKriteri
    { 
        public ServisIstek Istek { get; set; }
        public int Yil { get; set; }
        public string Konusu { get; set; } = "";
        public string KararOzeti { get; set; } = "";
        public int KararTipi { get; set; } 
        /// <summary>
        /// Both dates are nullable, so either one can be left unset.
        /// </summary>
        public DateTime? KararTarihi1 { get; set; } 
        public DateTime? KararTarihi2 { get; set; }
        public string Icerik { get; set; } = "";
        public string ToplantiYeri { get; set; } = "";
        public long GeldigiBirim { get; set; } = 0;
        
    }
}
