/*
 * Reads and saves the per-period rows of BVKBEYANHESAPKIRA, each tied to a declaration id
 * (BVKBEYANID) and a period number (DONEMI). OkuKey turns a declaration and period pair into a row
 * id and then loads the full row through OkuId, which copies every column onto a
 * BvkBeyanHesapKiraCL. Kayit first checks that the parent declaration exists. It then inserts a
 * starting row through VtDorlezaId when the object is new, writes the fields with GetUpdate, and
 * records a log entry with a before image and an after image. OkuSonDonem and KiraBeyanDonemlerOku
 * return plain DataTables with the latest period and with every period.
 */
using BelmeRo.Lib.Vt;
using BireyKurum.Lib.CLib;
using BireyKurum.WS.CIslem;
using Kent.Common;
using Kira.Lib.CLib;
using System.Collections.Generic;
using System.Data;
using System.Transactions;
using aktarWS = BelmeRo.WS.Vt;
namespace Kira.WS.CIslem
{
    public class BvkBeyanHesapKiraCI
    {
        /// <summary>
        /// Builds an object from the row with the given id. When no row matches, the object comes
        /// back with KayitVarmi false and default values. Because of the ID &gt; 0 filter, an id of
        /// zero or below never finds a row.
        /// </summary>
        public BvkBeyanHesapKiraCL OkuId(long id)
        {
            BvkBeyanHesapKiraCL nesne = new BvkBeyanHesapKiraCL();
            string Select = "Select * FROM BVKBEYANHESAPKIRA WHERE ID > 0 " +
                            "AND ID = " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dt = null;
            dt = aktarWS.VtIslem.ExecuteReader(Select);
            if (dt.Rows.Count > 0)
            {
                // The filter is on the id, so at most one row is expected. Each pass writes into
                // the same object, so if several rows came back, the last row's values would
                // remain.
                for (int i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    nesne.KayitVarmi = true;

                    // Each assignment is an expression, and its value is handed to SetDegisenler.
                    // This sets the property and registers it in the same step.
                    nesne.SetDegisenler(nesne.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    nesne.SetDegisenler(nesne.BeyanId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKBEYANID"]));
                    nesne.SetDegisenler(nesne.Donemi = ObjeDonustur.KentDbInt(dt.Rows[i]["DONEMI"]));
                    nesne.SetDegisenler(nesne.Matrah = ObjeDonustur.KentDbDecimal(dt.Rows[i]["MATRAH"]));
                    nesne.SetDegisenler(nesne.Yili = ObjeDonustur.KentDbInt(dt.Rows[i]["YILI"]));
                    nesne.SetDegisenler(nesne.GelecekDonemArtisOrani = ObjeDonustur.KentDbDecimal(dt.Rows[i]["GELECEKDONEMARTISORANI"]));
                    nesne.SetDegisenler(nesne.Aciklama = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA"]));
                    nesne.SetDegisenler(nesne.VergiKalemId = ObjeDonustur.KentDbLong(dt.Rows[i]["SBTVERGIKALEMIID"]));
                    nesne.SetDegisenler(nesne.TahakkukTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["TAHAKKUKTARIHI"]));
                    nesne.SetDegisenler(nesne.IlkVadeTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKVTTARIHI"]));
                    nesne.SetDegisenler(nesne.Tahakkukmatrah = ObjeDonustur.KentDbDecimal(dt.Rows[i]["TAHAKKUKMATRAH"]));
                    nesne.SetDegisenler(nesne.Pesinat = ObjeDonustur.KentDbDecimal(dt.Rows[i]["PESINAT"]));
                    nesne.SetDegisenler(nesne.Tutar = ObjeDonustur.KentDbDecimal(dt.Rows[i]["TUTAR"]));
                    nesne.SetDegisenler(nesne.Carpan = ObjeDonustur.KentDbInt(dt.Rows[i]["CARPAN"]));
                    nesne.SetDegisenler(nesne.Bolen = ObjeDonustur.KentDbInt(dt.Rows[i]["BOLEN"]));
                    nesne.SetDegisenler(nesne.Taksitsayisi = ObjeDonustur.KentDbInt(dt.Rows[i]["TAKSITSAYISI"]));
                    nesne.SetDegisenler(nesne.Taksitay = ObjeDonustur.KentDbInt(dt.Rows[i]["TAKSITAY"]));
                    nesne.SetDegisenler(nesne.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    nesne.SetDegisenler(nesne.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    nesne.SetDegisenler(nesne.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    nesne.SetDegisenler(nesne.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    nesne.SetDegisenler(nesne.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
            }
            return nesne;
        }

        /// <summary>
        /// Finds the id for a declaration and period pair and reloads that row through OkuId. When
        /// nothing matches, it returns an empty object with KayitVarmi false.
        /// </summary>
        public BvkBeyanHesapKiraCL OkuKey(long beyanId, int donemi)
        {
            BvkBeyanHesapKiraCL nesne = new BvkBeyanHesapKiraCL();
            string Select = "Select ID FROM BVKBEYANHESAPKIRA WHERE ID > 0 " +
                            " AND BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(beyanId) +
                            " AND DONEMI = " + SqlVtIslem.SqlKolonEkle(donemi);


            DataTable dt = null;
            dt = aktarWS.VtIslem.ExecuteReader(Select);
            if (dt.Rows.Count > 0)
            {

                for (int i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    // Each matching id replaces nesne, so the row read last is the one returned.
                    nesne = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                }
            }
            return nesne;
        }

        /// <summary>
        /// Girilen nesenin son donemini okur
        /// </summary>
        /// <returns></returns>
        public DataTable OkuSonDonem(long beyanId)
        {
            // NVL turns the MAX of an empty set into 0. A declaration with no periods therefore
            // gives one row with SONDONEM 0 and SONYILI 0. The two maxima are taken separately, so
            // SONYILI is the largest year overall and not necessarily the year of the largest
            // period.
            string Select = @"SELECT  NVL(MAX(DONEMI),0) AS SONDONEM, NVL(MAX(YILI),0) AS SONYILI FROM BVKBEYANHESAPKIRA WHERE ID > 0
                           " + "AND BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(beyanId);
            DataTable dt = null;
            dt = aktarWS.VtIslem.ExecuteReader(Select);


            return dt;
        }
        public DataTable KiraBeyanDonemlerOku(long paramBeyanId)
        {
            DataTable dt = new DataTable();
            string Select = "";
            // Returns every period row of the declaration, newest period first. Unlike the other
            // reads, this query has no ID > 0 filter.
            Select += " SELECT * FROM BVKBEYANHESAPKIRA ";
            Select += " WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(paramBeyanId);
            Select += " ORDER BY DONEMI DESC";

            dt = aktarWS.VtIslem.ExecuteReader(Select);
            dt.TableName = "KIRADONEM";
            return dt;
        }
        /// <summary>
        /// When a check fails, it returns a fresh object whose SonucAciklama holds the reason. On
        /// success it returns the caller's own object with id, period and audit fields filled in
        /// and KayitEdildimi true.
        /// </summary>
        public BvkBeyanHesapKiraCL Kayit(BvkBeyanHesapKiraCL pIslem, BelmeRo.Lib.CIstek.ServisIstek pIstek)
        {
            BvkBeyanHesapKiraCL nesne = new BvkBeyanHesapKiraCL();
            BvkBeyanCL beyan = new BvkBeyanCI().OkuId(pIslem.BeyanId);
            if (!beyan.KayitVarmi)
            {
                nesne.SonucAciklama = "Beyan tanımlı değil(BvkBeyanHesapKiraCI_Kayit)";
                return nesne;
            }
            // Only negative values are rejected, so a Matrah or Yili of zero passes these checks.
            if (ObjeDonustur.KentDecimal(pIslem.Matrah) < 0)
            {
                nesne.SonucAciklama = "Matrah tanımlı değil(BvkBeyanHesapKiraCI_Kayit)";
                return nesne;
            }
            if (ObjeDonustur.KentInt(pIslem.Yili) < 0)
            {
                nesne.SonucAciklama = "Dönem yılı tanımlı değil(BvkBeyanHesapKiraCI_Kayit)";
                return nesne;
            }

            string Update = "";
            string LogOnceKaydi = "";
            string LogSonrakiKaydi = "";
            nesne = new BvkBeyanHesapKiraCL();
            bool Eklenmedurumu = false;
            long paramOncekiId = pIslem.Id;
            int logislemturu = (int)aktarWS.VtIslemTur.Update;
            LogOnceKaydi = "";


            // A positive id that matches a stored row makes this an update. That row's GetLog text
            // is kept as the "before" image of the log entry.
            if (paramOncekiId > 0)
            {
                nesne = new BvkBeyanHesapKiraCI().OkuId(paramOncekiId);
                Eklenmedurumu = nesne.KayitVarmi;
                if (nesne.KayitVarmi) LogOnceKaydi = nesne.GetLog();
            }
            nesne = new BvkBeyanHesapKiraCL();
            // From here nesne refers to pIslem itself, so the audit fields below are written onto
            // the caller's object.
            nesne = pIslem;
            nesne.SetDegisenler(nesne.LinkId = pIstek.LinkNo);
            nesne.SetDegisenler(nesne.SonKayitKullaniciId = pIstek.KullaniciId);
            nesne.SetDegisenler(nesne.SonKayitTarihi = pIstek.SistemTarih);
            nesne.KayitEdildimi = false;
            // The first-record user and date are removed from the change list, so the later update
            // does not overwrite them. They are set only in the insert below.
            nesne.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            nesne.SetDegisenlerBosalt("ILKKAYITTARIHI");

            // The insert runs only when no stored row was found and the id is exactly 0. A
            // positive id that matches no row skips the insert and goes straight to the update.
            if (!Eklenmedurumu && paramOncekiId == 0)
            {
                aktarWS.KentIdReturn kenId = new aktarWS.KentIdReturn();
                // BVKBEYANID and DONEMI are passed as the key columns and the rest as data
                // columns, with IdArttirKeyArttir.
                kenId = aktarWS.VtIslem.VtDorlezaId("BVKBEYANHESAPKIRA",
                   new aktarWS.KentColumn() { ColAd = "ID", ColValue = 0 }, aktarWS.KentIdIslemTuru.IdArttirKeyArttir,
                   new List<aktarWS.KentColumn>
                   {
                        new aktarWS.KentColumn() {ColAd = "BVKBEYANID", ColValue = nesne.BeyanId},
                      new aktarWS.KentColumn() {ColAd = "DONEMI", ColValue = nesne.Donemi}
                   }
                   ,
                   new List<aktarWS.KentColumn>
                   {
                      new aktarWS.KentColumn() {ColAd = "MATRAH", ColValue = nesne.Matrah},
                      new aktarWS.KentColumn() {ColAd = "YILI", ColValue = nesne.Yili},
                      new aktarWS.KentColumn() {ColAd = "GELECEKDONEMARTISORANI", ColValue = nesne.GelecekDonemArtisOrani},
                        new aktarWS.KentColumn() {ColAd = "ACIKLAMA", ColValue = nesne.Aciklama},
                        new aktarWS.KentColumn() {ColAd = "ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId},
                       new aktarWS.KentColumn() {ColAd = "ILKKAYITTARIHI", ColValue = pIstek.SistemTarih}
                   }
                   );
                nesne.SetDegisenler(nesne.Id = kenId.PkValue);
                // The period written back comes from UiValue, so the caller's Donemi is replaced
                // by the value VtDorlezaId returns.
                nesne.SetDegisenler(nesne.Donemi = ObjeDonustur.KentInt(kenId.UiValue));
                logislemturu = (int)aktarWS.VtIslemTur.Insert;
            }

            // This runs after the optional insert, so in both paths the GetUpdate statement is
            // executed against a row the earlier steps have just created or found.
            Update = nesne.GetUpdate();
            aktarWS.VtIslem.ExecuteNonQuery(Update);

            // The "after" image is taken once the update has run. For an insert, the "before"
            // image stays empty and the log operation is Insert.
            LogSonrakiKaydi = nesne.GetLog();

            nesne.KayitEdildimi = true;
            aktarWS.Log log = new aktarWS.Log();
            log.KentNesneId = pIstek.KentNesneId;
            log.LinkId = pIstek.LinkNo;
            log.Tablo = nesne.TabloAdi;
            log.TabloKayitId = nesne.Id;
            log.Islem = (aktarWS.VtIslemTur)logislemturu;
            log.VeriOncekiKayit = LogOnceKaydi;
            log.VeriSonrakiKayit = LogSonrakiKaydi;
            log.LogYaz();
            return nesne;
        }
    }
}
