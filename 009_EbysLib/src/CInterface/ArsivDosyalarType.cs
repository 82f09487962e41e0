/*
 * Public mutable fields for other code to fill and read, with no logic of their own: the arama*
 * fields, IslemSonuc and IslemSonucAciklama, a bean, a list, two DataSets and a nested
 * EbysEImzaParametreType.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Ebys.Lib.CLib;
using System.Data.SqlClient;

namespace Ebys.Lib.CInterface
{
    public class ArsivDosyalarType:IDisposable
    {        
        public bool IslemSonuc=false;
        public string IslemSonucAciklama = "";        

        public ArsivDosyalarBean ArsivDosyalarBilgisi = new ArsivDosyalarBean();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        /// <summary>
        /// Each instance builds its own EbysEImzaParametreType, with its own bean, list and
        /// ServisIstek, apart from ServisKontrol above.
        /// </summary>
        public EbysEImzaParametreType EImzaParametre = new EbysEImzaParametreType();
        

        public long aramaBelgeId = 0;
        public long aramaIptalGetir = 0;
        public string aramaTabloAdi = "";
        public int aramaTuru=0;
        public long aramaUstyaziBilgisiniGetirme = 0;
        

        public List<ArsivDosyalarBean> Liste = new List<ArsivDosyalarBean>();
        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();

        /// <summary>
        /// Field initializers run before this body, so the bean, list, ServisIstek and nested type
        /// are built twice and these later ones are kept; grid and gridListe are not replaced.
        /// </summary>
        public ArsivDosyalarType()
        {           
            aramaTuru = 0;
            aramaBelgeId = 0;
            aramaIptalGetir = 0;
            aramaTabloAdi = "";
            aramaUstyaziBilgisiniGetirme = 0;

            EImzaParametre = new EbysEImzaParametreType();            
            ArsivDosyalarBilgisi = new ArsivDosyalarBean();            
            Liste = new List<ArsivDosyalarBean>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }

        /// <summary>
        /// No initializer, so this stays null until a caller assigns it.
        /// </summary>
        public byte[] paramBelge;

        /// <summary>
        /// Empty, so a using block releases nothing, the DataSets included.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
