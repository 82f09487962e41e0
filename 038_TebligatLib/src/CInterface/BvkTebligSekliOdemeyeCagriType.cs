/*
 * Holds one BvkTebligSekliCL, a list of them, search values, a result flag with its text, a
 * ServisIstek and two DataSets in one public, mutable object with no logic. Each new instance
 * builds its own objects, so no list or DataSet is shared between instances.
 */
using System.Collections.Generic;
using Microsoft.Win32;
using System.Data;
using BelmeRo.Lib.CIstek;
using Tebligat.Lib.CLib;
using Tebligat.Lib.CInterface;

namespace Tebligat.Lib.CInterface
{
    public class BvkTebligSekliOdemeyeCagriType
    {
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        public long aramaKullaniciId = 0;

        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        public BvkTebligSekliCL tebligSekliBilgisi = new BvkTebligSekliCL();
        public List<BvkTebligSekliCL> Liste = new List<BvkTebligSekliCL>();

        
        public ServisIstek ServisKontrol = new ServisIstek();
        public DataSet gridListe = new DataSet();
        public DataSet grid = new DataSet();




       
        /// <summary>
        /// Repeats the initializer defaults and replaces tebligSekliBilgisi, Liste and
        /// ServisKontrol with new objects. aramaKullaniciId, IslemSonuc, IslemSonucAciklama and
        /// both DataSets are not touched here and keep their initializer values.
        /// </summary>
        public BvkTebligSekliOdemeyeCagriType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";

            tebligSekliBilgisi = new BvkTebligSekliCL();
            Liste = new List<BvkTebligSekliCL>();
            ServisKontrol = new ServisIstek();
        }
    }
}
