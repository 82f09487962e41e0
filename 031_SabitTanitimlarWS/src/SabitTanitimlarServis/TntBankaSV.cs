/*
 * Serves bank records with one method per operation rather than a command string. OkuId and OkuKey
 * read a single bank, Kayit and Iptal change one, and BankaList returns the list. Every method
 * checks the caller with IstekKontrol first and builds its answer in a new SbtBankaType. Kayit and
 * Iptal also append ListeTable(0) to the answer's Data set, so one call returns both the changed
 * record and a current bank table.
 */
using System.Data;
using Kent.Common;
using BelmeRo.WS.CIslem;
using SabitTanitimlar.WS.CIslem;
using SabitTanitimlar.Lib.CInterface;


namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    /// <summary>
    /// TntBankaSV için Açıklama özeti
    /// </summary>
    public class TntBankaSV : ITntBankaSV
    {
        //Seçili Bankayı Okur

        public SbtBankaType OkuId(SbtBankaType pType)
        {
            SbtBankaType temSPType = new SbtBankaType();
            //-----------Kimlik Kontrolleri------------------------
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //-----------------------------------------------------
            temSPType.Banka = (new SbtBankaCI()).OkuId(pType.Banka.Id);
            return (temSPType);
        }

        public SbtBankaType OkuKey(SbtBankaType pType)
        {
            SbtBankaType temSPType = new SbtBankaType();
            //-----------Kimlik Kontrolleri------------------------
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //-----------------------------------------------------
            temSPType.Banka = (new SbtBankaCI()).OkuKey(pType.Banka.Kodu);
            return (temSPType);
        }

        public SbtBankaType Kayit(SbtBankaType pType)
        {
            string logIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            // Kayit and Iptal stamp a tick-based log number on the incoming bank before the
            // identity check; the read methods do not.
            pType.Banka.LogIslemNo = logIslemNo;
            SbtBankaType temSPType = new SbtBankaType();

            //-----------Kimlik Kontrolleri------------------------
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //-----------------------------------------------------

            temSPType.Banka = (new SbtBankaCI()).Kayit(pType.Banka, pType.ServisKontrol);
            // The list is fetched after Kayit returns, through a second SbtBankaCI instance, so
            // the table reflects the save. The argument 0 is the same one BankaList passes.
            DataTable temDT = (new SbtBankaCI()).ListeTable(0);
            temSPType.Data.Tables.Add(temDT);
            return (temSPType);
        }

        public SbtBankaType Iptal(SbtBankaType pType)
        {
            string logIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            pType.Banka.LogIslemNo = logIslemNo;
            SbtBankaType temSPType = new SbtBankaType();

            //-----------Kimlik Kontrolleri------------------------
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //-----------------------------------------------------

            temSPType.Banka = (new SbtBankaCI()).Iptal(pType.Banka, pType.ServisKontrol);
            // A non-empty SonucAciklama from Iptal sets IslemSonuc to true and copies the text.
            // With an empty one, both stay at their defaults. The bank table is attached in either
            // case.
            if (temSPType.Banka.SonucAciklama.Length > 0)
            {
                temSPType.IslemSonuc = true;
                temSPType.IslemSonucAciklama = temSPType.Banka.SonucAciklama;
            }
            DataTable temDT = (new SbtBankaCI()).ListeTable(0);
            temSPType.Data.Tables.Add(temDT);
            return (temSPType);
            
        }

        public SbtBankaType BankaList(SbtBankaType pType)
        {
            SbtBankaType temSPType = new SbtBankaType();
            //-----------Kimlik Kontrolleri------------------------
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //-----------------------------------------------------
            DataTable temDT = (new SbtBankaCI()).ListeTable(0);
            temSPType.Data.Tables.Add(temDT);
            return (temSPType);
        }

        
    }
}
