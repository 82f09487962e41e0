/*
 * Has the same fields as SbtBeyanTipiVergiKalemiType, but its record and list hold
 * SbtEkTahakkukVergiKalemiCL items. It also carries one SbtVergiKalemiCL and a ServisIstek.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using BelmeRo.Lib.CIstek;
using Kent;
using SabitTanitimlar.Lib.CLib;

namespace SabitTanitimlar.Lib.CInterface
{
    public class SbtEkTahakkukVergiKalemType
    {
        #region Property
        /// <summary>
        /// BeyanTipi here is a plain int code, not a list.
        /// </summary>
        public int BeyanTipi = 0;
        public long VergiKalemiKodu = 0;
        public long VergiKalemiId = 0;
        public string VergiKalemiOkumaSekli = "";
        /// <summary>
        /// The constructor replaces this empty-string initializer with "0", so a test for an empty
        /// LogIslemNo will not match a fresh instance.
        /// </summary>
        public string LogIslemNo = "";

        public SbtEkTahakkukVergiKalemiCL EkTahakkukVergiKalemi = new SbtEkTahakkukVergiKalemiCL();
        public List<SbtEkTahakkukVergiKalemiCL> Liste = new List<SbtEkTahakkukVergiKalemiCL>();
        public SbtVergiKalemiCL VergiKalemi = new SbtVergiKalemiCL();
        
        
        #endregion

        #region Servis Baglantisi
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion

        public SbtEkTahakkukVergiKalemType()
        {
            BeyanTipi = 0;
            VergiKalemiKodu = 0;
            VergiKalemiId = 0;
            VergiKalemiOkumaSekli = "";
            LogIslemNo = "0";
            EkTahakkukVergiKalemi = new SbtEkTahakkukVergiKalemiCL();
            Liste = new List<SbtEkTahakkukVergiKalemiCL>();
            VergiKalemi = new SbtVergiKalemiCL();
            ServisKontrol = new ServisIstek();
        }
    }
}
