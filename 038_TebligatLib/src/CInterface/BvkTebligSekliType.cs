/*
 * Has the same fields and constructor as BvkTebligSekliOdemeyeCagriType: search values, a result
 * flag with text, one BvkTebligSekliCL and a list of them, a ServisIstek and two DataSets, with no
 * logic. Each instance creates its own objects, so nothing is shared between instances.
 */
using System.Collections.Generic;
using Microsoft.Win32;
using System.Data;
using BelmeRo.Lib.CIstek;
using Tebligat.Lib.CLib;
using Tebligat.Lib.CInterface;

namespace Tebligat.Lib.CInterface
{
    public class BvkTebligSekliType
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
        /// Restores the search defaults and swaps in new tebligSekliBilgisi, Liste and
        /// ServisKontrol objects. The result fields, aramaKullaniciId and the DataSets rely on
        /// their initializers alone.
        /// </summary>
        public BvkTebligSekliType()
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
