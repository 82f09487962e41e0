/*
 * Carries one property tax detail record as plain settable properties with no logic: parcel and
 * deed references, areas with share counts, type names, exemption and restriction dates, and
 * computed amounts. The constructor fills every property with zero, an empty string, null or
 * false, so a new instance never holds null strings and reads as an empty record until a caller
 * fills it.
 */
using System;

namespace Emlak.Lib.EMobil.Lib
{
    public class EMobilEmlakHesapDetayCL
    {
        #region PROPERTY
        public Int64 Id
        {
            get;
            set;
        }
        public Int32 Yili
        {
            get;
            set;
        }
        /// <summary>
        /// Dates are nullable, and the constructor leaves them null; readers must treat null as "no
        /// date" rather than expecting a default DateTime.
        /// </summary>
        public DateTime? IktisapTarihi
        {
            get;
            set;
        }
        public DateTime? BinaBitisTarih
        {
            get;
            set;
        }
        public String TapuMudPafta
        {
            get;
            set;
        }
        /// <summary>
        /// TapuMudAda is numeric while pafta, parsel, cilt, sayfa and bağımsız bölüm are strings,
        /// so only ada can be compared numerically.
        /// </summary>
        public Int64 TapuMudAda
        {
            get;
            set;
        }
        public String TapuMudParsel
        {
            get;
            set;
        }
        public String TapuCiltNo
        {
            get;
            set;
        }
        public String TapuSayfaNo
        {
            get;
            set;
        }
        public String TapuBagimsizBolumNo
        {
            get;
            set;
        }
        public Decimal BinaArsaAlani
        {
            get;
            set;
        }
        /// <summary>
        /// No code here links these share counts to BagimsizArsaAlani or BinaArsaAlani; any
        /// consistency between them, and avoiding a zero Payda, is up to whoever fills the object.
        /// </summary>
        public Int64 BagimsizArsaPay
        {
            get;
            set;
        }
        public Int64 BagimsizArsaPayda
        {
            get;
            set;
        }
        public Decimal BagimsizArsaAlani
        {
            get;
            set;
        }
        public Int64 ArsaPay
        {
            get;
            set;
        }
        public Int64 ArsaPayda
        {
            get;
            set;
        }
        public Decimal BinaDistanDisaAlani
        {
            get;
            set;
        }
        public Int64 DistanDisaPay
        {
            get;
            set;
        }
        public Int64 DistanDisaPayda
        {
            get;
            set;
        }
        public Decimal DistanDisaAlani
        {
            get;
            set;
        }
        public String SbtKullanimTuruAdi
        {
            get;
            set;
        }
        public String SbtInsaatTuruAdi
        {
            get;
            set;
        }
        public String SbtInsaatSinifiAdi
        {
            get;
            set;
        }
        public String SbtAraziTipiAdi
        {
            get;
            set;
        }
        public String Mevki
        {
            get;
            set;
        }
        public Boolean KaloroferVarmi
        {
            get;
            set;
        }
        public Boolean AsansorVarmi
        {
            get;
            set;
        }
        public String MuafiyetAdi
        {
            get;
            set;
        }
        public DateTime? KisitlilikBaslangicTarihi
        {
            get;
            set;
        }
        public DateTime? KisitlilikBitisTarihi
        {
            get;
            set;
        }
        /// <summary>
        /// Amounts are decimal and start at 0, so an unfilled record and a genuine zero amount look
        /// the same; VarMi is the separate flag for that.
        /// </summary>
        public Decimal AsgariBeyanTutari
        {
            get;
            set;
        }
        public Decimal RayicBedel
        {
            get;
            set;
        }
        public Decimal HesaplananVergiMatrahi
        {
            get;
            set;
        }
        public Decimal HesaplananVergiMuafiyeti
        {
            get;
            set;
        }
        public Decimal VergiMatrahi
        {
            get;
            set;
        }
        public Decimal VergiTutari
        {
            get;
            set;
        }
        /// <summary>
        /// False by default; set by whoever fills the record.
        /// </summary>
        public Boolean VarMi
        {
            get;
            set;
        }
        #endregion

        #region INTERFACE IMPLEMANTATION
        /// <summary>
        /// Sets every property explicitly, including values that are already the type defaults.
        /// </summary>
        public EMobilEmlakHesapDetayCL()
        {
            Id = 0;
            Yili = 0;
            IktisapTarihi = null;
            BinaBitisTarih = null;
            TapuMudPafta = "";
            TapuMudAda = 0;
            TapuMudParsel = "";
            TapuCiltNo = "";
            TapuSayfaNo = "";
            TapuBagimsizBolumNo = "";
            BinaArsaAlani = 0;
            BagimsizArsaPay = 0;
            BagimsizArsaPayda = 0;
            BagimsizArsaAlani = 0;
            ArsaPay = 0;
            ArsaPayda = 0;
            BinaDistanDisaAlani = 0;
            DistanDisaPay = 0;
            DistanDisaPayda = 0;
            DistanDisaAlani = 0;
            SbtKullanimTuruAdi = "";
            SbtInsaatTuruAdi = "";
            SbtInsaatSinifiAdi = "";
            SbtAraziTipiAdi = "";
            Mevki = "";
            KaloroferVarmi = false;
            AsansorVarmi = false;
            MuafiyetAdi = "";
            KisitlilikBaslangicTarihi = null;
            KisitlilikBitisTarihi = null;
            AsgariBeyanTutari = 0;
            RayicBedel = 0;
            HesaplananVergiMatrahi = 0;
            HesaplananVergiMuafiyeti = 0;
            VergiMatrahi = 0;
            VergiTutari = 0;
            VarMi = false;
        }
        #endregion
    }
}
