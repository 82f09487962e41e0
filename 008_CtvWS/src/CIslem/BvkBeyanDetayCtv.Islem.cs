/*
 * Reads, saves and searches the BVKBEYANDETAYCTV detail row of a declaration, along with related
 * registry lists, by building Oracle SQL strings and running them through VtIslem. OkuId loads the
 * detail row for a declaration id into a BvkBeyanDetayCtvCL. Kayit calls OkuId only to learn
 * whether that row exists, then fills a fresh object from the caller's values and the request's
 * user, link and system date, and writes it with either an update or an insert. The three list
 * methods return DataTables: accrual and collection rows for one declaration, a registry search
 * over estate declaration accounts, and a search by building-owner fields. The text filters in the
 * searches pass through LikeMetni before being placed inside quoted LIKE patterns.
 */
using Ctv.Lib.CLib;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using Kent.Common;
using BelmeRo.WS.Vt;
using System;
using System.Data;
using System.Linq;
using Ctv.Lib.CInterface;



namespace Ctv.WS.CIslem
{
    /// <summary>
    /// Has no fields, so no state carries over between calls, and Kayit can create a throwaway
    /// instance just to call OkuId.
    /// </summary>
    public class BvkBeyanDetayCtvCI 
    {
        /// <summary>
        /// Returns a new object whose KayitVarmi is set to true only when at least one row matched;
        /// with no match, the object is returned exactly as its constructor left it.
        /// </summary>
        public BvkBeyanDetayCtvCL OkuId(long beyanId)
        {
            BvkBeyanDetayCtvCL iDonenDeger = new BvkBeyanDetayCtvCL();
            // The extra BVKBEYANID > 0 condition means an id of zero or less never matches a row.
            string sSql = "Select * FROM BVKBEYANDETAYCTV WHERE BVKBEYANID > 0 AND BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(beyanId);
            DataTable dtSicilBilgi = null;
            dtSicilBilgi = VtIslem.ExecuteReader(sSql);
            if (dtSicilBilgi.Rows.Count > 0)
            {
                // Each pass writes into the same object, so if several rows share the id, the
                // returned values come from the last row read.
                for (long li = 0; li < dtSicilBilgi.Rows.Count; li++)
                {
                    iDonenDeger.KayitVarmi = true;
                    long liDeger; string sDeger; DateTime? tarih; decimal dDeger;
                    // Every property set in this loop is followed by SetDegisenler with the same
                    // value, the pattern Kayit also follows before GetUpdate or GetInsert builds
                    // its SQL.
                    iDonenDeger.BeyanId = liDeger = ObjeDonustur.KentDbLong(dtSicilBilgi.Rows[(int)li]["BVKBEYANID"]); iDonenDeger.SetDegisenler(liDeger);
                    iDonenDeger.FaaliyetTuruId = liDeger = ObjeDonustur.KentDbLong(dtSicilBilgi.Rows[(int)li]["SBTFAALIYETTURUID"]); iDonenDeger.SetDegisenler(liDeger);
                    iDonenDeger.KullanımamacId = liDeger = ObjeDonustur.KentDbLong(dtSicilBilgi.Rows[(int)li]["SBTKULLANIMAMACIID"]); iDonenDeger.SetDegisenler(liDeger);
                    iDonenDeger.EmlaksicilId = liDeger = ObjeDonustur.KentDbLong(dtSicilBilgi.Rows[(int)li]["BVKEMLAKSICILID"]); iDonenDeger.SetDegisenler(liDeger);
                    iDonenDeger.EmlakbeyanId = liDeger = ObjeDonustur.KentDbLong(dtSicilBilgi.Rows[(int)li]["BVKEMLAKBEYANID"]); iDonenDeger.SetDegisenler(liDeger);
                    iDonenDeger.MukellefiyetBaslamaTarihi = tarih = ObjeDonustur.KentDbDate(dtSicilBilgi.Rows[(int)li]["MUKELLEFIYETBASLAMATARIHI"]); iDonenDeger.SetDegisenler(tarih);
                    iDonenDeger.KullanimaBaslamaTarihi = tarih = ObjeDonustur.KentDbDate(dtSicilBilgi.Rows[(int)li]["KULLANIMABASLAMATARIHI"]); iDonenDeger.SetDegisenler(tarih);
                    // KentDbInt's result passes through the long temporary liDeger and is cast
                    // back to int for both the property and the SetDegisenler call.
                    iDonenDeger.OgrenciSayisi = (int)(liDeger = ObjeDonustur.KentDbInt(dtSicilBilgi.Rows[(int)li]["OGRENCISAYISI"])); iDonenDeger.SetDegisenler((int)liDeger);
                    iDonenDeger.YatakKapasitesi = (int)(liDeger = ObjeDonustur.KentDbInt(dtSicilBilgi.Rows[(int)li]["YATAKKAPASITESI"])); iDonenDeger.SetDegisenler((int)liDeger);
                    iDonenDeger.KullanimAlani = (int)(liDeger = ObjeDonustur.KentDbInt(dtSicilBilgi.Rows[(int)li]["KULLANIMALANI"])); iDonenDeger.SetDegisenler((int)liDeger);
                    iDonenDeger.KoltukSayisi = (int)(liDeger = ObjeDonustur.KentDbInt(dtSicilBilgi.Rows[(int)li]["KOLTUKSAYISI"])); iDonenDeger.SetDegisenler((int)liDeger);
                    iDonenDeger.PersonelSayisi = (int)(liDeger = ObjeDonustur.KentDbInt(dtSicilBilgi.Rows[(int)li]["PERSONELSAYISI"])); iDonenDeger.SetDegisenler((int)liDeger);
                    iDonenDeger.Grup = (int)(liDeger = ObjeDonustur.KentDbInt(dtSicilBilgi.Rows[(int)li]["GRUP"])); iDonenDeger.SetDegisenler((int)liDeger);
                    iDonenDeger.Derece = (int)(liDeger = ObjeDonustur.KentDbInt(dtSicilBilgi.Rows[(int)li]["DERECE"])); iDonenDeger.SetDegisenler((int)liDeger);
                    iDonenDeger.HissePay = dDeger = ObjeDonustur.KentDbDecimal(dtSicilBilgi.Rows[(int)li]["HISSEPAY"]); iDonenDeger.SetDegisenler(dDeger);
                    iDonenDeger.HissePayda = dDeger = ObjeDonustur.KentDbDecimal(dtSicilBilgi.Rows[(int)li]["HISSEPAYDA"]); iDonenDeger.SetDegisenler(dDeger);
                    iDonenDeger.MuafiyetId = liDeger = ObjeDonustur.KentDbLong(dtSicilBilgi.Rows[(int)li]["SBTMUAFIYETID"]); iDonenDeger.SetDegisenler(liDeger);
                    iDonenDeger.MuafiyetTutari = dDeger = ObjeDonustur.KentDbDecimal(dtSicilBilgi.Rows[(int)li]["MUAFIYETTUTARI"]); iDonenDeger.SetDegisenler(dDeger);
                    iDonenDeger.Cilt = sDeger = ObjeDonustur.KentDbString(dtSicilBilgi.Rows[(int)li]["CILT"]); iDonenDeger.SetDegisenler(sDeger);
                    iDonenDeger.Sahife = sDeger = ObjeDonustur.KentDbString(dtSicilBilgi.Rows[(int)li]["SAHIFE"]); iDonenDeger.SetDegisenler(sDeger);
                    iDonenDeger.BinaSahibiTcno = liDeger = ObjeDonustur.KentDbLong(dtSicilBilgi.Rows[(int)li]["BINASAHIBITCKIMLIKNO"]); iDonenDeger.SetDegisenler(liDeger);
                    iDonenDeger.BinaSahibiAdi = sDeger = ObjeDonustur.KentDbString(dtSicilBilgi.Rows[(int)li]["BINASAHIBIADI"]); iDonenDeger.SetDegisenler(sDeger);
                    iDonenDeger.BinaSahibiSoyadi = sDeger = ObjeDonustur.KentDbString(dtSicilBilgi.Rows[(int)li]["BINASAHIBISOYADI"]); iDonenDeger.SetDegisenler(sDeger);
                    iDonenDeger.BinaSahibiBabadi = sDeger = ObjeDonustur.KentDbString(dtSicilBilgi.Rows[(int)li]["BINASAHIBIBABAADI"]); iDonenDeger.SetDegisenler(sDeger);
                    iDonenDeger.BinaSahibiAnaadi = sDeger = ObjeDonustur.KentDbString(dtSicilBilgi.Rows[(int)li]["BINASAHIBIANAADI"]); iDonenDeger.SetDegisenler(sDeger);
                    iDonenDeger.BinaSahibiDogumyeri = sDeger = ObjeDonustur.KentDbString(dtSicilBilgi.Rows[(int)li]["BINASAHIBIDOGUMYERI"]); iDonenDeger.SetDegisenler(sDeger);
                    iDonenDeger.BinaSahibiDogumtarihi = tarih = ObjeDonustur.KentDbDate(dtSicilBilgi.Rows[(int)li]["BINASAHIBIDOGUMTARIHI"]); iDonenDeger.SetDegisenler(tarih);
                    iDonenDeger.LogIslemNo = sDeger = ObjeDonustur.KentDbString(dtSicilBilgi.Rows[(int)li]["LOGISLEMNO"]); iDonenDeger.SetDegisenler(sDeger);
                    iDonenDeger.IlkKayitKullaniciId = liDeger = ObjeDonustur.KentDbLong(dtSicilBilgi.Rows[(int)li]["ILKKAYITKULLANICIID"]); iDonenDeger.SetDegisenler(liDeger);
                    iDonenDeger.SonKayitKullaniciId = liDeger = ObjeDonustur.KentDbLong(dtSicilBilgi.Rows[(int)li]["SONKAYITKULLANICIID"]); iDonenDeger.SetDegisenler(liDeger);
                    iDonenDeger.IlkKayitTarihi = tarih = ObjeDonustur.KentDbDate(dtSicilBilgi.Rows[(int)li]["ILKKAYITTARIHI"]); iDonenDeger.SetDegisenler(tarih);
                    iDonenDeger.SonKayitTarihi = tarih = ObjeDonustur.KentDbDate(dtSicilBilgi.Rows[(int)li]["SONKAYITTARIHI"]); iDonenDeger.SetDegisenler(tarih);
                    iDonenDeger.LinkId = liDeger = ObjeDonustur.KentDbLong(dtSicilBilgi.Rows[(int)li]["LINKID"]); iDonenDeger.SetDegisenler(liDeger);
                }
            }
            return iDonenDeger;
        }

        /// <summary>
        /// Upserts the detail row for pIslem.BeyanId. It returns a new object rather than pIslem,
        /// with KayitEdildimi set to true once a statement has run, or with only SonucAciklama set
        /// when the id is missing.
        /// </summary>
        public BvkBeyanDetayCtvCL Kayit(BvkBeyanDetayCtvCL pIslem,
                                                ServisIstek pIstek)
        {
            BvkBeyanDetayCtvCL islem = new BvkBeyanDetayCtvCL();
            // A BeyanId of zero or less stops here, before any database access, and the caller
            // gets only the message.
            if (pIslem.BeyanId <= 0)
            {
                islem.SonucAciklama = "Beyan Id tanımlı değil(Ctv.WS.BvkBeyanDetayCI_Kayit)";
                return islem;
            }
            string UpdateSQL = "";
            bool bUpdate = false;
            //Kayıt var mı yok mu?
            islem = new Ctv.WS.CIslem.BvkBeyanDetayCtvCI().OkuId(pIslem.BeyanId);
            bool bKayitVarmi = islem.KayitVarmi;
            islem = new BvkBeyanDetayCtvCL();
            long iDeger;
            DateTime? tTarihi;

            islem.BeyanId = iDeger = pIslem.BeyanId; islem.SetDegisenler(iDeger);
            // The id fields here and MuafiyetId are copied only when greater than zero, so a zero
            // id is neither assigned to islem nor passed to SetDegisenler; the other fields below
            // are copied unconditionally, including null dates and zero counts.
            if (pIslem.FaaliyetTuruId > 0) { islem.FaaliyetTuruId = iDeger = pIslem.FaaliyetTuruId; islem.SetDegisenler(iDeger); }
            if (pIslem.KullanımamacId > 0) { islem.KullanımamacId = iDeger = pIslem.KullanımamacId; islem.SetDegisenler(iDeger); }
            if (pIslem.EmlaksicilId > 0) { islem.EmlaksicilId = iDeger = pIslem.EmlaksicilId; islem.SetDegisenler(iDeger); }
            if (pIslem.EmlakbeyanId > 0) { islem.EmlakbeyanId = iDeger = pIslem.EmlakbeyanId; islem.SetDegisenler(iDeger); }

            islem.MukellefiyetBaslamaTarihi = tTarihi = pIslem.MukellefiyetBaslamaTarihi; islem.SetDegisenler(tTarihi);
            islem.KullanimaBaslamaTarihi = tTarihi = pIslem.KullanimaBaslamaTarihi; islem.SetDegisenler(tTarihi);

            int iDeger2;
            islem.OgrenciSayisi = iDeger2 = pIslem.OgrenciSayisi; islem.SetDegisenler(iDeger2);
            islem.YatakKapasitesi = iDeger2 = pIslem.YatakKapasitesi; islem.SetDegisenler(iDeger2);
            islem.KullanimAlani = iDeger2 = pIslem.KullanimAlani; islem.SetDegisenler(iDeger2);
            islem.KoltukSayisi = iDeger2 = pIslem.KoltukSayisi; islem.SetDegisenler(iDeger2);
            islem.PersonelSayisi = iDeger2 = pIslem.PersonelSayisi; islem.SetDegisenler(iDeger2);
            islem.Grup = iDeger2 = pIslem.Grup; islem.SetDegisenler(iDeger2);
            islem.Derece = iDeger2 = pIslem.Derece; islem.SetDegisenler(iDeger2);

            decimal iDeger3;
            islem.HissePay = iDeger3 = pIslem.HissePay; islem.SetDegisenler(iDeger3);
            islem.HissePayda = iDeger3 = pIslem.HissePayda; islem.SetDegisenler(iDeger3);
            if (pIslem.MuafiyetId > 0) { islem.MuafiyetId = iDeger = pIslem.MuafiyetId; islem.SetDegisenler(iDeger); }

            islem.MuafiyetTutari = iDeger3 = pIslem.MuafiyetTutari; islem.SetDegisenler(iDeger3);

            string sDeger;
            islem.Cilt = sDeger = pIslem.Cilt; islem.SetDegisenler(sDeger);
            islem.Sahife = sDeger = pIslem.Sahife; islem.SetDegisenler(sDeger);

            islem.BinaSahibiTcno = iDeger = pIslem.BinaSahibiTcno; islem.SetDegisenler(iDeger);
            islem.BinaSahibiAdi = sDeger = pIslem.BinaSahibiAdi; islem.SetDegisenler(sDeger);
            islem.BinaSahibiSoyadi = sDeger = pIslem.BinaSahibiSoyadi; islem.SetDegisenler(sDeger);
            islem.BinaSahibiBabadi = sDeger = pIslem.BinaSahibiBabadi; islem.SetDegisenler(sDeger);
            islem.BinaSahibiAnaadi = sDeger = pIslem.BinaSahibiAnaadi; islem.SetDegisenler(sDeger);
            islem.BinaSahibiDogumyeri = sDeger = pIslem.BinaSahibiDogumyeri; islem.SetDegisenler(sDeger);
            islem.BinaSahibiDogumtarihi = tTarihi = pIslem.BinaSahibiDogumtarihi; islem.SetDegisenler(tTarihi);
            islem.LogIslemNo = sDeger = pIslem.LogIslemNo; islem.SetDegisenler(sDeger);

            // LinkId and the last-saved user and date come from the request, not from pIslem, so
            // any values the caller put in those fields are ignored.
            islem.LinkId = iDeger = pIstek.LinkNo; islem.SetDegisenler(iDeger);
            islem.SonKayitKullaniciId = iDeger = pIstek.KullaniciId; islem.SetDegisenler(iDeger);
            islem.SonKayitTarihi = tTarihi = pIstek.SistemTarih; islem.SetDegisenler(tTarihi);

            islem.KayitEdildimi = false;

            // bUpdate is set only here, so the update branch and the insert branch below exclude
            // each other and exactly one statement runs.
            if (bKayitVarmi) { UpdateSQL = islem.GetUpdate(); bUpdate = true; }

            if (bUpdate)
            {
                VtIslem.ExecuteNonQuery(UpdateSQL);
                // KayitEdildimi turns true only after ExecuteNonQuery has returned, on either
                // path.
                islem.KayitEdildimi = true;
            }
            if (!bKayitVarmi)
            {
                // The first-saved user and date are assigned only on the insert path, so on an
                // update they are not set on islem at all.
                islem.IlkKayitKullaniciId = iDeger = pIstek.KullaniciId; islem.SetDegisenler(iDeger);
                islem.IlkKayitTarihi = tTarihi = pIstek.SistemTarih; islem.SetDegisenler(tTarihi);
                UpdateSQL = islem.GetInsert();
                VtIslem.ExecuteNonQuery(UpdateSQL);
                islem.KayitEdildimi = true;
            }
            return islem;
        }

        /// <summary>
        /// Returns rows from V_BVKTAHAKKUKTAHSILATDETAY for one declaration, named CTVTAHAKKUK.
        /// sVergiler is an optional comma-separated list of tax item ids. It must not be null,
        /// since its Length is read directly.
        /// </summary>
        public DataTable CtvBeyanTahakkukDetayOku(long paramBeyanId, string sVergiler)
        {
            DataTable dt = new DataTable();
            string sql = "";
            sql += " SELECT * FROM V_BVKTAHAKKUKTAHSILATDETAY ";
            sql += " WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(paramBeyanId);
            if (sVergiler.Length > 0)
            {
                // Each piece is trimmed and parsed as a long, and pieces that do not parse are
                // dropped; for example, " 12, x,7" becomes "12,7", so only digits reach the IN
                // list.
                string sIdler = string.Join(",", sVergiler.Split(',')
                    .Select(s => { long id; return long.TryParse(s.Trim(), out id) ? id.ToString() : null; })
                    .Where(s => s != null));
                // If no piece parsed, the list becomes IN (0), which returns only rows whose
                // SBTVERGIKALEMIID is 0, not all rows; an empty sVergiler skips this filter
                // entirely.
                sql += "  AND SBTVERGIKALEMIID IN (" + (sIdler.Length > 0 ? sIdler : "0") + ") ";
            }
            
            // Sorts by due-date year, newest year first, and within a year by VERGIKODU, then due
            // date, then TAHAKKUKNO, all ascending.
            sql += " ORDER BY TO_NUMBER(TO_CHAR( VADETARIHI,'yyyy' ), 9999) DESC, VERGIKODU, VADETARIHI, TAHAKKUKNO";
            dt = VtIslem.ExecuteReader(sql);
            dt.TableName = "CTVTAHAKKUK";
            return dt;
        }

        /// <summary>
        /// Turns null into an empty string and doubles each single quote, so the value stays inside
        /// the quoted LIKE literal it is placed in; for example, O'Neil becomes O''Neil.
        /// </summary>
        private static string LikeMetni(object deger)
        {
            return (ObjeDonustur.KentString(deger) ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Searches registry records (BVKSICIL) joined to their estate declaration accounts. Each
        /// search field adds an AND condition only when it holds a value, and the result table is
        /// named BVKSICIL.
        /// </summary>
        public DataTable SicilListe(CtvEmlakIsyeriAramaType gelenDegiskenler)
        {
            // The join keeps only account rows whose YILI equals FN_EMLAKBEYANSONYILI for that
            // declaration, and only those with KODU > 0 and SBTKULLANIMTURUID < 22. DECODE labels
            // MUKELLEFTIPI values 1 to 4 and yields null for any other value.
            string sSQL = "SELECT E.*, A.*,DECODE(A.MUKELLEFTIPI,1,'Gerçek',2,'Tüzel',3,'Kamu',4,'Plaka') AS MUKELLEFTIPIADI ,(SELECT ADI FROM SBTSICILGRUP WHERE ID=A.SBTSICILGRUPID) AS SBTSICILGRUP\r\n                FROM BVKSICIL A\r\n                INNER JOIN V_EMLAKBEYANHESAP E ON A.ID = E.BVKSICILID AND FN_EMLAKBEYANSONYILI(E.BVKBEYANID) = E.YILI\r\n                WHERE A.KODU > 0 AND E.SBTKULLANIMTURUID < 22";

            if (gelenDegiskenler.raporDegisken.Kodu > 0) { sSQL += " AND A.KODU =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.Kodu); }
            if (gelenDegiskenler.raporDegisken.MukellefTipi > 0) { sSQL += " AND A.MUKELLEFTIPI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.MukellefTipi); }
            if (gelenDegiskenler.raporDegisken.TckimlikNo > 0) { sSQL += " AND A.TCKIMLIKNO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.TckimlikNo); }
            // Only the exact string "0" skips this filter; any other value, including an empty
            // string, adds a VERGINO condition.
            if (gelenDegiskenler.raporDegisken.VergiNo != "0") { sSQL += " AND A.VERGINO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.VergiNo); }
            if (gelenDegiskenler.raporDegisken.DosyaNo > 0)
            {
                // DosyaNo is first resolved to a registry id through BVKSICILDOSYANO rows with
                // BOLUMTIPI=1, and the main query is then limited to that single A.ID.
                string sqlDosya = @"SELECT BVKSICILID FROM BVKSICILDOSYANO WHERE BOLUMTIPI=1 AND DOSYANO=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.DosyaNo);
                long liSicilId = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sqlDosya));
                sSQL += " AND A.ID =" + SqlVtIslem.SqlKolonEkle(liSicilId);
            }
            // The text filters are skipped only on an exact empty string; a null value passes this
            // check and becomes LIKE '%%'.
            if (gelenDegiskenler.raporDegisken.Adi != "") { sSQL += " AND A.ADI LIKE '%" + LikeMetni(gelenDegiskenler.raporDegisken.Adi )+ "%'"; }
            if (gelenDegiskenler.raporDegisken.Soyadi != "") { sSQL += " AND A.SOYADI LIKE '%" + LikeMetni(gelenDegiskenler.raporDegisken.Soyadi )+ "%'"; }
            if (gelenDegiskenler.raporDegisken.Unvani != "") { sSQL += " AND A.UNVANI LIKE '%" + LikeMetni(gelenDegiskenler.raporDegisken.Unvani) + "%'"; }
            if (gelenDegiskenler.raporDegisken.Yetkilisi != "") { sSQL += " AND A.YETKILISI LIKE '%" + LikeMetni(gelenDegiskenler.raporDegisken.Yetkilisi) + "%' "; }
            if (gelenDegiskenler.raporDegisken.BabaAdi != "") { sSQL += " AND A.BABAADI LIKE '%" + LikeMetni(gelenDegiskenler.raporDegisken.BabaAdi )+ "%'"; }
            if (gelenDegiskenler.raporDegisken.AnaAdi != "") { sSQL += " AND A.ANAADI LIKE '%" + LikeMetni(gelenDegiskenler.raporDegisken.AnaAdi) + "%'"; }
            if (gelenDegiskenler.raporDegisken.DogumYeri != "") { sSQL += " AND A.DOGUMYERI LIKE '%" + LikeMetni(gelenDegiskenler.raporDegisken.DogumYeri) + "%' "; }
            if (gelenDegiskenler.raporDegisken.DogumTarih != null) { sSQL += " AND A.DOGUMTARIHI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.DogumTarih); }
            // The two acceptance dates form an inclusive range, and either end can be given alone.
            if (gelenDegiskenler.raporDegisken.BslKabulTarihi !=null) { sSQL += " AND E.KABULTARIHI >=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.BslKabulTarihi); }
            if (gelenDegiskenler.raporDegisken.BtsKabulTarihi != null) { sSQL += " AND E.KABULTARIHI <=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.BtsKabulTarihi); }
            
            if (gelenDegiskenler.raporDegisken.Cinsiyet > 0) { sSQL += " AND A.CINSIYETI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.Cinsiyet); }
            if (gelenDegiskenler.raporDegisken.SbtSicilGrupId > 0) { sSQL += " AND A.SBTSICILGRUPID =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.SbtSicilGrupId); }
            if (gelenDegiskenler.raporDegisken.SubeAdi != "") { sSQL += " AND A.SUBEADI LIKE '%" + LikeMetni(gelenDegiskenler.raporDegisken.SubeAdi) + "%' "; }
            sSQL += " ORDER BY A.ADI";
            DataTable dt = VtIslem.ExecuteReader(sSQL);
            dt.TableName = "BVKSICIL";
            return dt;
        }

        /// <summary>
        /// Searches declarations by the building-owner fields stored on their detail rows; only the
        /// code, identity number, name and birth fields of raporDegisken are used here. The result
        /// table is also named BVKSICIL.
        /// </summary>
        public DataTable BinaSahibiSicilListe(CtvEmlakIsyeriAramaType gelenDegiskenler)
        {
            // The inner join keeps only declarations that have a detail row. The left join to
            // BVKSICIL through BVKEMLAKSICILID still returns rows with no estate registry, with
            // EMLAKKODU null. The KODU column comes from the declaration's own registry, not from
            // E.
            string sSQL = @"SELECT C.BVKBEYANID,B.SICILBEYANSIRA,(SELECT KODU FROM BVKSICIL WHERE ID=  B.BVKSICILID) KODU ,E.KODU EMLAKKODU,
                            FN_BVKBEYANKAPANMISMI (B.ID) AS BEYANKAPANMISMI,C.BINASAHIBITCKIMLIKNO,C.BINASAHIBIADI,C.BINASAHIBISOYADI,
                            C.BINASAHIBIBABAADI,C.BINASAHIBIANAADI,C.BINASAHIBIDOGUMYERI,C.BINASAHIBIDOGUMTARIHI FROM BVKBEYAN B 
                            INNER JOIN BVKBEYANDETAYCTV C ON B.ID=C.BVKBEYANID 
                            LEFT JOIN BVKSICIL E ON C.BVKEMLAKSICILID=E.ID WHERE B.ID>0";

            // This code filter tests E.KODU, so it also drops the rows whose left join found no
            // estate registry.
            if (gelenDegiskenler.raporDegisken.Kodu > 0) { sSQL += " AND E.KODU =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.Kodu); }
            if (gelenDegiskenler.raporDegisken.TckimlikNo > 0) { sSQL += " AND C.BINASAHIBITCKIMLIKNO =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.TckimlikNo); }
            if (gelenDegiskenler.raporDegisken.Adi != "") { sSQL += " AND C.BINASAHIBIADI LIKE '%" + LikeMetni(gelenDegiskenler.raporDegisken.Adi) + "%'"; }
            if (gelenDegiskenler.raporDegisken.Soyadi != "") { sSQL += " AND C.BINASAHIBISOYADI LIKE '%" + LikeMetni(gelenDegiskenler.raporDegisken.Soyadi) + "%'"; }
            if (gelenDegiskenler.raporDegisken.BabaAdi != "") { sSQL += " AND C.BINASAHIBIBABAADI LIKE '%" + LikeMetni(gelenDegiskenler.raporDegisken.BabaAdi) + "%'"; }
            if (gelenDegiskenler.raporDegisken.AnaAdi != "") { sSQL += " AND C.BINASAHIBIANAADI LIKE '%" + LikeMetni(gelenDegiskenler.raporDegisken.AnaAdi) + "%'"; }
            if (gelenDegiskenler.raporDegisken.DogumYeri != "") { sSQL += " AND C.BINASAHIBIDOGUMYERI LIKE '%" + LikeMetni(gelenDegiskenler.raporDegisken.DogumYeri) + "%' "; }
            if (gelenDegiskenler.raporDegisken.DogumTarih != null) { sSQL += " AND C.BINASAHIBIDOGUMTARIHI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.DogumTarih); }
            // Sorts by owner surname, then first name.
            sSQL += " ORDER BY C.BINASAHIBISOYADI,C.BINASAHIBIADI";
            DataTable dt = VtIslem.ExecuteReader(sSQL);
            dt.TableName = "BVKSICIL";
            return dt;
        }
    }
}
