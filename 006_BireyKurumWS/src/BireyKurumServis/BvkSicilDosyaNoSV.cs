/*
 * Service entry points that look up Sicil records and read, assign and cancel their DosyaNo values
 * by delegating to BvkSicilCI, BvkSicilDosyaNoCI and BvkGenelParametreCI. Each method builds a
 * fresh BvkSicilDosyaNoType for its reply and first passes the request's ServisKontrol to
 * ServisIstekIslemCI.IstekKontrol before any read or write. Validation failures do not throw here:
 * they set IslemSonuc to true with a message naming the method, and return early. Kayit and Iptal
 * share one rule: if any of the four shared-numbering parameters is on, the section and
 * declaration type become the pair 1 and 0, so all numbers fall into one series.
 */
using System;
using System.ServiceModel;
using System.Data.OracleClient;
using System.ServiceModel.Activation;
using BireyKurum.Lib.CInterface;
using BelmeRo.WS.CIslem;
using Kent.Common;
using BireyKurum.WS.CIslem;

namespace BireyKurum.WS.BireyKurumServis
{
    /// <summary>
    /// Holds no fields, so each call is independent, and every helper object is created new inside
    /// the call that uses it.
    /// </summary>
    public class BvkSicilDosyaNoSV : IBvkSicilDosyaNoSV
    {
        #region "Sabit Yükleme"
        /// <summary>
        /// Performs only the request check and returns an empty reply; nothing is loaded.
        /// </summary>
        public BvkSicilDosyaNoType SabitYukleme(BvkSicilDosyaNoType pType)
        {
            BvkSicilDosyaNoType rType = new BvkSicilDosyaNoType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            return rType;
        }
        #endregion
        #region "Oku Sicil"
        /// <summary>
        /// Reads the Sicil by its numeric id; SicilOkuKey below does the same by SicilKodu.
        /// </summary>
        public BvkSicilDosyaNoType SicilOkuId(BvkSicilDosyaNoType pType)
        {
            BvkSicilDosyaNoType rType = new BvkSicilDosyaNoType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            rType.Sicil = new BvkSicilCI().OkuId(pType.SicilId);

            return rType;
        }

        public BvkSicilDosyaNoType SicilOkuKey(BvkSicilDosyaNoType pType)
        {
            BvkSicilDosyaNoType rType = new BvkSicilDosyaNoType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            rType.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);

            return rType;
        }
        #endregion
        #region "Dosya No Okuma"
        /// <summary>
        /// Resolves the Sicil by SicilKodu, then asks for its DosyaNo with the request's section
        /// and declaration type as sent, without the shared-numbering substitution that Kayit and
        /// Iptal apply.
        /// </summary>
        public BvkSicilDosyaNoType DosyaNoOku(BvkSicilDosyaNoType pType)
        {
            BvkSicilDosyaNoType rType = new BvkSicilDosyaNoType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            rType.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);

            // An unknown code returns the reply with the message and no DosyaNo.
            if (rType.Sicil.KayitVarmi == false)
            {
                rType.IslemSonuc = true;
                rType.IslemSonucAciklama = "Sicil tanımlı değil(BvkSicilDosyaNoSV.Svc_DosyaNoOku)";
                return rType;
            }

            rType.DosyaNo = new BvkSicilDosyaNoCI().SicildenDosyaNoBulma(pType.BolgeId,pType.BolumTipi,pType.BeyanTipi,rType.Sicil.Id);

            return rType;
        }
        #endregion
        #region "Son Dosya No"
        /// <summary>
        /// Returns the last DosyaNo for the region, section and declaration type as sent; no Sicil
        /// is looked up.
        /// </summary>
        public BvkSicilDosyaNoType SonDosyaNo(BvkSicilDosyaNoType pType)
        {
            BvkSicilDosyaNoType rType = new BvkSicilDosyaNoType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            rType.DosyaNo = new BvkSicilDosyaNoCI().SonDosyaNo(pType.BolgeId,pType.BolumTipi,pType.BeyanTipi);

            return rType;
        }
        #endregion
        #region "Kayit"
        public BvkSicilDosyaNoType Kayit(BvkSicilDosyaNoType pType)
        {
            BvkSicilDosyaNoType rType = new BvkSicilDosyaNoType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // One tick-based log code per request, handed to both the cancel and the save below so
            // the two writes carry the same code.
            string mLogKodu = ObjeDonustur.KentString(System.DateTime.Now.Ticks);

            long SicildenBulunanDosyaNo, DosyaNodanBulunanSicilId;

            // BolumTipi is checked before the shared substitution, so 0 is rejected even when the
            // shared parameters would replace it with 1.
            if (pType.BolumTipi <= 0)
            {
                rType.IslemSonuc = true;
                rType.IslemSonucAciklama = "Bölüm tipi tanımlı değil(BvkSicilDosyaNoSV.Svc_Kayit)";
                return rType;
            }
            if (pType.DosyaNo <= 0)
            {
                rType.IslemSonuc = true;
                rType.IslemSonucAciklama = "Dosya no tanımlı değil(BvkSicilDosyaNoSV.Svc_Kayit)";
                return rType;
            }

            rType.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);

            if (rType.Sicil.KayitVarmi == false)
            {
                rType.IslemSonuc = true;
                rType.IslemSonucAciklama = "Sicil tanımlı değil(BvkSicilDosyaNoSV.Svc_Kayit)";
                return rType;
            }

            BireyKurum.Lib.CLib.BvkGenelParametreCL BvkGenelParametre = new BvkGenelParametreCI().Oku();

            int mBolumTipi = pType.BolumTipi;
            int mBeyanTipi = pType.BeyanTipi;
            // The four flags are independent and all set the same pair, so any one being on is
            // enough; for example BolumTipi 3 and BeyanTipi 2 with GenelDosyaNoOrtakmi on become 1
            // and 0.
            if (ObjeDonustur.KentBool(BvkGenelParametre.CtvDosyaNoOrtakmi) == true) { mBolumTipi = 1; mBeyanTipi = 0; }
            if (ObjeDonustur.KentBool(BvkGenelParametre.ReklamDosyaNoOrtakmi) == true) { mBolumTipi = 1; mBeyanTipi = 0; }
            if (ObjeDonustur.KentBool(BvkGenelParametre.KiraDosyaNoOrtakmi) == true) { mBolumTipi = 1; mBeyanTipi = 0; }
            if (ObjeDonustur.KentBool(BvkGenelParametre.GenelDosyaNoOrtakmi) == true) { mBolumTipi = 1; mBeyanTipi = 0; }

            // Finds which Sicil, if any, already holds the requested DosyaNo under the effective
            // pair; 0 means the number is free.
            DosyaNodanBulunanSicilId = new BvkSicilDosyaNoCI().DosyaNodanSicilBulma(pType.BolgeId,mBolumTipi,mBeyanTipi,pType.DosyaNo);

            // The number already belongs to this Sicil, so the reply returns with no write and no
            // message.
            if (DosyaNodanBulunanSicilId > 0 && DosyaNodanBulunanSicilId == rType.Sicil.Id) return rType;

            SicildenBulunanDosyaNo = 0;
            if (DosyaNodanBulunanSicilId > 0)
            {
                // The other holder's Kodu is loaded only so the message below can name it.
                BireyKurum.Lib.CLib.BvkSicilCL BvkSicil = new BvkSicilCI().OkuId(DosyaNodanBulunanSicilId);
                SicildenBulunanDosyaNo = BvkSicil.Kodu;
            }

            if (DosyaNodanBulunanSicilId > 0 && DosyaNodanBulunanSicilId != rType.Sicil.Id)
            {
                rType.IslemSonuc = true;
                rType.IslemSonucAciklama = "Dosya numarası " + ObjeDonustur.KentString(SicildenBulunanDosyaNo) + " nolu sicilde tanımlı(BvkSicilDosyaNoSV.Svc_Kayit)";
                return rType;
            }
            
            // Eski Dosya No Kaydını Iptal Et //
            if (DosyaNodanBulunanSicilId == 0)
            {
                // The record's current number is cancelled before the new one is saved. Cancelling
                // uses the same section and declaration type as the save.
                new BvkSicilDosyaNoCI().Iptal(pType.BolgeId, mBolumTipi, mBeyanTipi, rType.Sicil.Id, pType.ServisKontrol, mLogKodu);
                
                // YeniDosyaNo carries what BvkSicilDosyaNoCI.Kayit returns and is set only on this
                // path.
                rType.YeniDosyaNo = new BvkSicilDosyaNoCI().Kayit(pType.BolgeId,mBolumTipi,mBeyanTipi, rType.Sicil.Id, pType.DosyaNo, pType.ServisKontrol, mLogKodu);
            }

            // Only a lookup result of exactly 0 reaches the save; any other value not handled
            // above returns the reply without writing.
            return rType;
        }
        #endregion
        #region "Iptal"
        /// <summary>
        /// Takes no DosyaNo: only BolumTipi and the Sicil are checked before the effective pair is
        /// worked out as in Kayit.
        /// </summary>
        public BvkSicilDosyaNoType Iptal(BvkSicilDosyaNoType pType)
        {
            BvkSicilDosyaNoType rType = new BvkSicilDosyaNoType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Tick-based log code passed only to the cancel call.
            string mLogKodu = ObjeDonustur.KentString(System.DateTime.Now.Ticks);

            if (pType.BolumTipi <= 0)
            {
                rType.IslemSonuc = true;
                rType.IslemSonucAciklama = "Bölüm tipi tanımlı değil(BvkSicilDosyaNoSV.Svc_Iptal)";
                return rType;
            }

            rType.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);

            if (rType.Sicil.KayitVarmi == false)
            {
                rType.IslemSonuc = true;
                rType.IslemSonucAciklama = "Sicil tanımlı değil(BvkSicilDosyaNoSV.Svc_Iptal)";
                return rType;
            }

            // Cancels the record's number for the given section and declaration type, under the
            // same shared-numbering pair that Kayit saves it with.
            BireyKurum.Lib.CLib.BvkGenelParametreCL BvkGenelParametre = new BvkGenelParametreCI().Oku();
            int mBolumTipi = pType.BolumTipi;
            int mBeyanTipi = pType.BeyanTipi;
            if (ObjeDonustur.KentBool(BvkGenelParametre.CtvDosyaNoOrtakmi) == true) { mBolumTipi = 1; mBeyanTipi = 0; }
            if (ObjeDonustur.KentBool(BvkGenelParametre.ReklamDosyaNoOrtakmi) == true) { mBolumTipi = 1; mBeyanTipi = 0; }
            if (ObjeDonustur.KentBool(BvkGenelParametre.KiraDosyaNoOrtakmi) == true) { mBolumTipi = 1; mBeyanTipi = 0; }
            if (ObjeDonustur.KentBool(BvkGenelParametre.GenelDosyaNoOrtakmi) == true) { mBolumTipi = 1; mBeyanTipi = 0; }
            // Nothing from the cancel call goes into the reply; a success returns just the Sicil.
            new BvkSicilDosyaNoCI().Iptal(pType.BolgeId,mBolumTipi,mBeyanTipi, rType.Sicil.Id, pType.ServisKontrol, mLogKodu);

            return rType;
        }
        #endregion
    }
}
