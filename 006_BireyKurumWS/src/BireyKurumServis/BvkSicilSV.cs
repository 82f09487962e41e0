/*
 * Implements IBvkSicilSV as request handlers for BVKSICIL records and for the plate, branch,
 * BVKBEYAN, debt, seizure and address data linked to them. Nearly every method first passes the
 * caller's ServisKontrol to ServisIstekIslemCI.IstekKontrol. It then either delegates to the
 * BvkSicilCI, BvkSicilPlakaCI, BvkSicilSubeCI and lookup CI classes or runs SQL through VtIslem.
 * Results go onto a freshly built response object, either in typed fields or as DataTables in its
 * Data set, usually under a fixed table name. Save and cancel calls stamp a tick-based LogIslemNo
 * on the incoming object before the check. TarihKontol writes the BVKGENELPARAMETRE row with ID 1,
 * which SabitYukleme reads back.
 */
using Kent.Common;
using System;
using System.Data;
using Oracle.DataAccess.Client;
using BireyKurum.WS.CIslem;
using BireyKurum.Lib.CLib;
using BelmeRo.WS.Vt;
using BireyKurum.Lib.CInterface;
using BelmeRo.WS.CIslem;
using SabitTanitimlar.WS.CIslem;
using SabitTanitimlar.Lib.CInterface;
using Numarataj.WS.CIslem;
using Kent;
using System.Web;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;
using Numarataj.Lib.CLib;
using Numarataj.Lib.CInterface;
namespace BireyKurum.WS.BireyKurumServis
{
    /// <summary>
    /// Holds no fields, so every call is independent and builds its own CI instances. The result is
    /// always a new object rather than the incoming parameter, except for Islem's null on an
    /// unknown komut.
    /// </summary>
    public class BvkSicilSV : BireyKurum.Lib.CInterface.IBvkSicilSV
    {
        /// <summary>
        /// Dispatches on komut with exact, case-sensitive string comparisons. Any other value falls
        /// through to return null, so callers must handle a null response. Read commands fill
        /// Sicil, and OKUID and OKUKEY add usage and user-name fields. Write commands return
        /// whatever the CI layer hands back.
        /// </summary>
        public BvkSicilType Islem(string komut, BvkSicilType pType)
        {
            // The current tick count as text becomes the log number. The assignment expression
            // writes it onto pType.Sicil and also passes the same value to SetDegisenler. This
            // happens for every komut, reads included, and before IstekKontrol runs.
            string LogIslemNo = ObjeDonustur.KentString((DateTime.Now).Ticks);
            pType.Sicil.SetDegisenler(pType.Sicil.LogIslemNo = LogIslemNo);
            BvkSicilType BvkSicilType = new BvkSicilType();

            // Every branch below runs only after this call returns, so no sicil data is read or
            // written before the request check.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            if (komut == "OKUID")
            {

                BvkSicilType.Sicil = new BvkSicilCI().OkuId(pType.Sicil.Id);
                string SQLCumle = "";
                // The query selects the matched column itself. When a BVKBEYAN row points at this
                // sicil, the scalar is the sicil's own id, for example 42 for sicil 42, and that
                // becomes sicilKulanildimi. It tests presence, not a count.
                SQLCumle = "SELECT BVKSICILID FROM BVKBEYAN WHERE BVKSICILID=" + BvkSicilType.Sicil.Id.ToString();
                BvkSicilType.sicilKulanildimi = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(SQLCumle));

                // A creator id of zero or less skips the SERVISKULLANICI lookup and leaves the
                // name as an empty string. The last-saving user below follows the same rule.
                if (BvkSicilType.Sicil.IlkKayitKullaniciId > 0)
                {
                    SQLCumle = "SELECT ADI FROM SERVISKULLANICI WHERE ID=" + BvkSicilType.Sicil.IlkKayitKullaniciId.ToString();
                    BvkSicilType.sIlkKaydedenKullanici = ObjeDonustur.KentString(VtIslem.ExecuteScalar(SQLCumle));
                }
                else
                    BvkSicilType.sIlkKaydedenKullanici = "";

                if (BvkSicilType.Sicil.SonKayitKullaniciId > 0)
                {
                    SQLCumle = "SELECT ADI FROM SERVISKULLANICI WHERE ID=" + BvkSicilType.Sicil.SonKayitKullaniciId.ToString();
                    BvkSicilType.sSonKaydedenKullanici = ObjeDonustur.KentString(VtIslem.ExecuteScalar(SQLCumle));
                }
                else
                    BvkSicilType.sSonKaydedenKullanici = "";

                return BvkSicilType;
            }
            else if (komut == "OKUKEY")
            {
                // Enriches the record exactly as OKUID does, but finds the sicil by Kodu. The
                // usage and user queries then use the Id of the record found, not anything taken
                // from pType.
                BvkSicilType.Sicil = new BvkSicilCI().OkuKey(pType.Sicil.Kodu);

                string SQLCumle = "";
                SQLCumle = "SELECT BVKSICILID FROM BVKBEYAN WHERE BVKSICILID=" + BvkSicilType.Sicil.Id.ToString();
                BvkSicilType.sicilKulanildimi = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(SQLCumle));
                if (BvkSicilType.Sicil.IlkKayitKullaniciId > 0)
                {
                    SQLCumle = "SELECT ADI FROM SERVISKULLANICI WHERE ID=" + BvkSicilType.Sicil.IlkKayitKullaniciId.ToString();
                    BvkSicilType.sIlkKaydedenKullanici = ObjeDonustur.KentString(VtIslem.ExecuteScalar(SQLCumle));
                }
                else
                    BvkSicilType.sIlkKaydedenKullanici = "";

                if (BvkSicilType.Sicil.SonKayitKullaniciId > 0)
                {
                    SQLCumle = "SELECT ADI FROM SERVISKULLANICI WHERE ID=" + BvkSicilType.Sicil.SonKayitKullaniciId.ToString();
                    BvkSicilType.sSonKaydedenKullanici = ObjeDonustur.KentString(VtIslem.ExecuteScalar(SQLCumle));
                }
                else
                    BvkSicilType.sSonKaydedenKullanici = "";

                return BvkSicilType;
            }
            else if (komut == "TCNOKEY")
            {
                // Returns only the record found by TcKimlikNo, without the usage flag or user
                // names that OKUID and OKUKEY add.
                BvkSicilType.Sicil = new BvkSicilCI().TcNoKey(pType.Sicil.TcKimlikNo);
                return BvkSicilType;
            }
            else if (komut == "SONKOD")
            {
                // Writes onto the Sicil that the new BvkSicilType already holds, so it relies on
                // the constructor creating one. Only Kodu is filled, from OkuSonKod for
                // MukelefTipi cast to int.
                BvkSicilType.Sicil.Kodu = new BvkSicilCI().OkuSonKod((int)pType.Sicil.MukelefTipi);
                return BvkSicilType;
            }
            else if (komut == "KAYIT")
            {
                // A Kodu of zero or less is refused without calling Kayit. IslemSonuc is set to
                // true with the explanation text, and Sicil stays as the constructor left it.
                // Clients recognise this outcome through those two fields.
                if (pType.Sicil.Kodu<=0)
                {
                    BvkSicilType.IslemSonuc = true;
                    BvkSicilType.IslemSonucAciklama = "Sicil Kodu tanımlı değil";
                    return BvkSicilType;
                }
                else
                {
                    // Kayit receives the log-stamped pType.Sicil and the ServisKontrol, and the
                    // record it returns becomes the response's Sicil.
                    BvkSicilType.Sicil = new BvkSicilCI().Kayit(pType.Sicil, pType.ServisKontrol);
                    return BvkSicilType;
                }
            }
            else if (komut == "SICILKODUDEGISTIR")
            {
                // Any PER_SICIL row whose BVKSICILID equals this sicil's Id blocks the code
                // change. Only the row count is used; no column value is read.
                string SQLCumle = "SELECT ID FROM PER_SICIL WHERE  BVKSICILID=" + SqlVtIslem.SqlKolonEkle(pType.Sicil.Id);
                DataTable SicilDT = VtIslem.ExecuteReader(SQLCumle);

                if (SicilDT.Rows.Count > 0)
                {
                    BvkSicilType.IslemSonuc = true;
                    BvkSicilType.IslemSonucAciklama = "Bu sicil personel sicili birleştiremezsiniz.!";
                    return BvkSicilType;
                }
                else
                {
                    // Reached only when no PER_SICIL row links to the sicil. aramaKodu goes to
                    // SicilKoduDegistirme together with the sicil and ServisKontrol.
                    BvkSicilType.Sicil = new BvkSicilCI().SicilKoduDegistirme(pType.Sicil, pType.aramaKodu, pType.ServisKontrol);

                    return BvkSicilType;
                }
            }
            else if (komut == "IPTAL")
            {
                BvkSicilType.Sicil = new BvkSicilCI().Iptal(pType.Sicil, pType.ServisKontrol);
                return BvkSicilType;
            }
            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON" || komut == "YENIKAYITSON")
            {
                // The navigation komut itself is passed on with the current Kodu and aramaTuru, so
                // KayitKonumlan decides which record comes back for each of the five commands.
                BvkSicilType.Sicil = new BvkSicilCI().KayitKonumlan(komut, pType.Sicil.Kodu, pType.aramaTuru);
                return BvkSicilType;
            }

            return null;
        }
        /// <summary>
        /// The list methods share one shape: check the request, get a DataTable from the CI layer,
        /// and add it to the response's Data. This relies on the response constructor having
        /// already created Data.
        /// </summary>
        public RaporBvkSicilType SicilListe(BireyKurum.Lib.CLib.RaporBvkSicilType paramIslem)
        {
            RaporBvkSicilType Rapor = new RaporBvkSicilType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            DataTable RaporDT = new BvkSicilCI().SicilListe(paramIslem);
            Rapor.Data.Tables.Add(RaporDT);
            return Rapor;
        }
        /// <summary>
        /// Takes and returns BvkSicilType rather than a report type, but otherwise follows the same
        /// check, fetch and add pattern, handing the whole pType to the CI call.
        /// </summary>
        public BvkSicilType GuzergahPlakaListe(BvkSicilType pType)
        {
            BvkSicilType Rapor = new BvkSicilType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            DataTable RaporDT = new BvkSicilCI().GuzergahPlakaListe(pType);
            Rapor.Data.Tables.Add(RaporDT);
            return Rapor;
        }
        public RaporBvkSicilType PlakaSicilListe(BireyKurum.Lib.CLib.RaporBvkSicilType paramIslem)
        {
            RaporBvkSicilType Rapor = new RaporBvkSicilType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Hands the whole report parameter object to BvkSicilCI.PalakaSicilListe and adds the
            // single table it returns.
            DataTable RaporDT = new BvkSicilCI().PalakaSicilListe(paramIslem);
            Rapor.Data.Tables.Add(RaporDT);
            return Rapor;
        }
        /// <summary>
        /// Returns the detail rows from BorcOku plus one grand total in SicilToplamBorc, and the
        /// two are computed separately. The table comes from pType as BorcOku reads it; the total
        /// comes only from aramaKodu and aramaSonOdemeTarihi.
        /// </summary>
        public BvkSicilType SicilBorcDurumuListe(BvkSicilType pType)
        {

            BvkSicilType Rapor = new BvkSicilType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            DataTable RaporDT = new BvkSicilCI().BorcOku(pType);
            Rapor.Data.Tables.Add(RaporDT);
            string SQLCumle = "";
            // Adds the sum of BORCTOPLAM to the sum of FN_GECIKMEHESAP, evaluated per detail row
            // at the requested date. For example, two rows of 100 and 50 with function results 5
            // and 0 give 155. SUM skips NULL results, but with no matching rows both sums are
            // NULL, and so is their total.
            SQLCumle = @"SELECT  SUM(V.BORCTOPLAM) + SUM(FN_GECIKMEHESAP( V.BVKTAHAKKUKDETAYID, " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateString(pType.aramaSonOdemeTarihi))+ @" )) TOPLAM

                            FROM V_BVKBORC V 

                            WHERE V.SICILKODU =" + SqlVtIslem.SqlKolonEkle(pType.aramaKodu);
            // The scalar passes through KentDecimal, so a sicil with no V_BVKBORC rows gets
            // whatever KentDecimal returns for a NULL total.
            Rapor.SicilToplamBorc = ObjeDonustur.KentDecimal(VtIslem.ExecuteScalar(SQLCumle));
            return Rapor;
        }


        /// <summary>
        /// Reads open debt rows from tables in the omis schema for the sicil number in aramaKodu,
        /// running its own SQL instead of going through a CI class.
        /// </summary>
        public BvkSicilType SicilBorcDurumuOmisListe(BvkSicilType pType)
        {
            BvkSicilType Rapor = new BvkSicilType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // This empty table is added first, so Data ends up with two tables. The query rows are
            // in the second one, under the name BORC.
            DataTable RaporDT = new DataTable();
            Rapor.Data.Tables.Add(RaporDT);
            // Inner joins drop glr_borc rows that lack a beyan, tarife or beyan turu match. Only
            // rows with no referans_borc_id and a positive kalan are kept, ordered by
            // son_odeme_tarihi.
            string SQLCumle = "SELECT  b.beyan_yili,bt.aciklama BeyanTuru ,tt.aciklama vergiadi,be.BEYAN_SIRA_NO,\r\n" +
 "                            b.tahakkuk_tarihi,  b.son_odeme_tarihi  ,b.tutar, b.kalan \r\n"+
 "                            FROM omis.scl_mukellef m\r\n"+
 "                            INNER JOIN  omis.glr_borc b on m.id=b.mukellef_id \r\n"+
 "                            INNER JOIN  omis.GLR_BEYAN be on be.id=b.beyan_id\r\n"+
 "                            INNER JOIN omis.glr_tarife tt on b.tarife_id=tt.id\r\n"+
 "                            INNER JOIN omis.glr_beyan_turu bt on b.beyan_turu_id=bt.id\r\n"+
 "\r\n"+
 "                  WHERE  b.referans_borc_id is  null  and b.kalan>0 and  m.sicil_no =" + SqlVtIslem.SqlKolonEkle(pType.aramaKodu) + " ORDER BY  b.son_odeme_tarihi";

            RaporDT = VtIslem.ExecuteReader(SQLCumle);
            RaporDT.TableName = "BORC";
            Rapor.Data.Tables.Add(RaporDT);
            return Rapor;
        }

        /// <summary>
        /// Returns matches in the typed Liste field rather than as a DataTable, searching by
        /// aramaTuru, aramaKodu and aramaAdi.
        /// </summary>
        public BvkSicilType Liste(BvkSicilType pType)
        {
            BvkSicilType Def = new BvkSicilType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            Def.Liste = new BvkSicilCI().Liste(pType.aramaTuru, pType.aramaKodu, pType.aramaAdi);

            return Def;
        }

        /// <summary>
        /// Gathers three results: the caller's KurumYetki looked up by KullaniciId, the
        /// BVKGENELPARAMETRE row with ID 1 as a raw table named NUMPARAMETRE, and GenelParametre
        /// from BvkGenelParametreCI.Oku.
        /// </summary>
        public BvkSicilType SabitYukleme(BvkSicilType paramIslem)
        {

            BvkSicilType SbtYuk = new BvkSicilType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            SbtYuk.KurumYetki = new BireyKurumYetkiCI().OkuKey(paramIslem.ServisKontrol.KullaniciId);
            // TarihKontol updates this same row, so the KONTROL and TARIHI values returned here
            // reflect the last TarihKontol call.
            string SQLCumle = "Select * FROM BVKGENELPARAMETRE WHERE ID = 1";
            DataTable DT = null;
            DT = VtIslem.ExecuteReader(SQLCumle);
            DT.TableName = "NUMPARAMETRE";
            SbtYuk.Data.Tables.Add(DT);
            SbtYuk.GenelParametre = new BvkGenelParametreCI().Oku();
            return SbtYuk;
        }
        public BvkSicilType SabitYuklemeBorcDurumu(BvkSicilType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            BvkSicilType SbtYuk = new BvkSicilType();
            VtIslem Vt = new VtIslem();
            DataTable Dt = new BvkGenelParametreCI().Kontol();

            // Starts at 0 and becomes 1 only when VtTabloVarmi reports a GUZERGAHPLAKA table, so
            // the flag is always 0 or 1.
            SbtYuk.GuzergahPlakaVarMi = 0;
            if (Vt.VtTabloVarmi("", "GUZERGAHPLAKA"))
            {
                SbtYuk.GuzergahPlakaVarMi = 1;
            }
            return SbtYuk;
        }
        public NumIlType IlListe(NumIlType paramIslem)
        {
            NumIlType Ilce = new NumIlType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Passes the caller's KPS code and name to NumIlCI.IlDoldur and adds the single table
            // it returns.
            DataTable DT = new NumIlCI().IlDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi);
            Ilce.Data.Tables.Add(DT);
            return Ilce;
        }
        public NumIlceType IlceListe(NumIlceType paramIslem)
        {
            NumIlceType Ilce = new NumIlceType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Passes aramaIlId along with aramaTur, aramaKpsKodu and aramaAdi; IlceDoldur decides
            // how they combine.
            DataTable DT = new NumIlceCI().IlceDoldur(paramIslem.aramaTur, paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaIlId);
            Ilce.Data.Tables.Add(DT);
            return Ilce;
        }
        public SbtUyrukType UyrukListe(SbtUyrukType paramIslem)
        {
            SbtUyrukType Uyruk = new SbtUyrukType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Uses the aramaTuru, aramaKodu and aramaAdi search fields, as the sicil group and
            // professional chamber lookups below also do.
            DataTable DT = new SbtUyrukCI().UyrukDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            Uyruk.Data.Tables.Add(DT);
            return Uyruk;
        }
        public SbtSicilGrupType SicilGrupListe(SbtSicilGrupType paramIslem)
        {
            SbtSicilGrupType SicilGrup = new SbtSicilGrupType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            DataTable DT = new SbtSicilGrupCI().SicilGrupDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            SicilGrup.Data.Tables.Add(DT);
            return SicilGrup;
        }
        public SbtMeslekOdaType MeslekOdasiListe(SbtMeslekOdaType paramIslem)
        {
            SbtMeslekOdaType MeslekOdasi = new SbtMeslekOdaType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            DataTable DT = new SbtMeslekOdaCI().MeslekOdasiDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            MeslekOdasi.Data.Tables.Add(DT);
            return MeslekOdasi;
        }
        public long TcNoKontrol(BvkSicilType paramIslem)
        {
            long TcNoKontrol = 0;
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Returns the long from BvkSicilCI.TcNoKontrol for aramaTuru, aramaID and
            // aramaTcKimlikNo unchanged. The initial 0 is always overwritten.
            TcNoKontrol = new BvkSicilCI().TcNoKontrol(paramIslem.aramaTuru, paramIslem.aramaID, paramIslem.aramaTcKimlikNo);
            return TcNoKontrol;
        }
        public long VergiNoKontrol(BvkSicilType paramIslem)
        {
            long VergiNoKontrol = 0;
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Follows the TcNoKontrol pattern, passing aramaVergiNo to vergiNoKontrol and
            // returning its result as is.
            VergiNoKontrol = new BvkSicilCI().vergiNoKontrol(paramIslem.aramaTuru, paramIslem.aramaID, paramIslem.aramaVergiNo);
            return VergiNoKontrol;
        }
        /// <summary>
        /// Takes only the address number, so there is no ServisKontrol to pass to IstekKontrol. The
        /// NumBagimsizBolumCL built first is replaced by the lookup result.
        /// </summary>
        public NumBagimsizBolumCL AdresNoOku(long paramAdresNo)
        {
            NumBagimsizBolumCL NumBagimsizBolum = new NumBagimsizBolumCL();

            NumBagimsizBolum = new NumBagimsizBolumCI().AdresNoOku(paramAdresNo);
            return NumBagimsizBolum;
        }
        public NumIlceType IlceOkukskey(NumIlceType pType)
        {
            NumIlceType Ilce = new NumIlceType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Fills İlceBilgi from il_il_ulke_OkuKey, looked up by the KPS code and name.
            Ilce.İlceBilgi = new NumIlceCI().il_il_ulke_OkuKey(pType.aramaKpsKodu, pType.aramaAdi);
            return Ilce;
        }
        /// <summary>
        /// Stamps LogIslemNo on SicilPlaka before the request check, as Islem does for Sicil, then
        /// returns the plate record that Kayit hands back.
        /// </summary>
        public BvkSicilPlakaType PlakaKayit(BvkSicilPlakaType pType)
        {
            string LogIslemNo = ObjeDonustur.KentString((DateTime.Now).Ticks);
            pType.SicilPlaka.SetDegisenler(pType.SicilPlaka.LogIslemNo = LogIslemNo);
            BvkSicilPlakaType BvkSicilPlakaType = new BvkSicilPlakaType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            BvkSicilPlakaType.SicilPlaka = new BvkSicilPlakaCI().Kayit(pType.SicilPlaka, pType.ServisKontrol);
            return BvkSicilPlakaType;
        }
        public BvkSicilPlakaType PlakaIptal(BvkSicilPlakaType pType)
        {
            // Uses the same tick-based stamp as PlakaKayit before BvkSicilPlakaCI.Iptal receives
            // the plate.
            string LogIslemNo = ObjeDonustur.KentString((DateTime.Now).Ticks);
            pType.SicilPlaka.SetDegisenler(pType.SicilPlaka.LogIslemNo = LogIslemNo);
            BvkSicilPlakaType BvkSicilPlakaType = new BvkSicilPlakaType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            BvkSicilPlakaType.SicilPlaka = new BvkSicilPlakaCI().Iptal(pType.SicilPlaka, pType.ServisKontrol);
            return BvkSicilPlakaType;
        }
        public BvkSicilPlakaType PlakaOkuKey(BvkSicilPlakaType pType)
        {
            BvkSicilPlakaType BvkSicilPlakaType = new BvkSicilPlakaType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Looks the plate up by the sicil id plus the three plate parts Plaka1, Plaka2 and
            // Plaka3, all taken from the incoming SicilPlaka.
            BvkSicilPlakaType.SicilPlaka = new BvkSicilPlakaCI().OkuKey(pType.SicilPlaka.BvkScilId, pType.SicilPlaka.Plaka1, pType.SicilPlaka.Plaka2, pType.SicilPlaka.Plaka3);
            return BvkSicilPlakaType;
        }
        public BvkSicilPlakaType PlakaOkuId(BvkSicilPlakaType pType)
        {
            BvkSicilPlakaType BvkSicilPlakaType = new BvkSicilPlakaType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            BvkSicilPlakaType.SicilPlaka = new BvkSicilPlakaCI().OkuId(pType.SicilPlaka.Id);
            return BvkSicilPlakaType;
        }
        public BvkSicilPlakaType SicilPlakaListe(BvkSicilPlakaType paramIslem)
        {
            BvkSicilPlakaType SbtMahalle = new BvkSicilPlakaType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Fills the table from SicilPlakaDoldur using only SicilPlaka.BvkScilId, even though
            // the variable is named SbtMahalle.
            DataTable DT = new BvkSicilPlakaCI().SicilPlakaDoldur(paramIslem.SicilPlaka.BvkScilId);
            SbtMahalle.Data.Tables.Add(DT);
            return SbtMahalle;
        }
        public BvkSicilType HacizListesi(BvkSicilType paramIslem)
        {
            BvkSicilType Uyruk = new BvkSicilType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Returns every column of BVKTEBHACIZDETAY and of the BVKTEBHACIZBASLIK row it joins
            // through BVKTEBHACIZBASLIKID. Only detail rows whose BVKTAHAKKUKDETAYID equals
            // aramaID are included, in a table named HACIZLISTESI.
            string SQLCumle = @"SELECT  *  FROM BVKTEBHACIZDETAY D 
                 INNER JOIN BVKTEBHACIZBASLIK B ON D.BVKTEBHACIZBASLIKID=B.ID
                 WHERE  BVKTAHAKKUKDETAYID=" + SqlVtIslem.SqlKolonEkle(paramIslem.aramaID);
            DataTable DT = VtIslem.ExecuteReader(SQLCumle);
            DT.TableName = "HACIZLISTESI";
            Uyruk.Data.Tables.Add(DT);
            return Uyruk;
        }
        /// <summary>
        /// Picks the source by raporDegisken.BolumTipi. Zero reads BVKSICIL and matches the sicil's
        /// own address. Any other value reads V_BVKBEYAN rows of that BolumTipi and matches the
        /// beyan's address. Both branches add one table named ADRESTENSICIL.
        /// </summary>
        public RaporBvkSicilType SicilAdrestenAramaListe(BireyKurum.Lib.CLib.RaporBvkSicilType pType)
        {
            RaporBvkSicilType DT = new RaporBvkSicilType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string SQLCumle = "";
            if (pType.raporDegisken.BolumTipi == 0)
            {
                // DECODE labels MUKELLEFTIPI values 1 to 4 and yields NULL for any other value.
                // The correlated subquery fetches the SBTSICILGRUP name for each row.
                SQLCumle = @"SELECT S.*,DECODE(S.MUKELLEFTIPI,1,'Gerçek',2,'Tüzel',3,'Kamu',4,'Plaka') AS MUKELLEFTIPIADI ,
                                (SELECT ADI FROM SBTSICILGRUP WHERE ID=S.SBTSICILGRUPID) AS SBTSICILGRUP
                            FROM BVKSICIL S
                            LEFT JOIN V_NUMADRES N ON N.NUMBAGIMSIZBOLUMID=S.NUMBAGIMSIZBOLUMID

                            WHERE S.NUMBAGIMSIZBOLUMID IS NOT NULL";

                // Each address filter is added only when its id is positive, so MahalleId 5 with
                // the others 0 adds just the NUMMAHALLEID condition. The filters test columns of
                // the left-joined V_NUMADRES, so any active filter drops rows with no address
                // match.
                if (pType.raporDegisken.MahalleId > 0)
                    SQLCumle += @" AND N.NUMMAHALLEID	=" + SqlVtIslem.SqlKolonEkle(pType.raporDegisken.MahalleId);
                if (pType.raporDegisken.SokakId > 0)
                    SQLCumle += @" AND N.NUMCSBMID=" + SqlVtIslem.SqlKolonEkle(pType.raporDegisken.SokakId);
                if (pType.raporDegisken.BinaId > 0)
                    SQLCumle += @" AND N.NUMBINAID=" + SqlVtIslem.SqlKolonEkle(pType.raporDegisken.BinaId);
                if (pType.raporDegisken.BagimsizBolumId > 0)
                    SQLCumle += @" AND N.NUMBAGIMSIZBOLUMID=" + SqlVtIslem.SqlKolonEkle(pType.raporDegisken.BagimsizBolumId);
                SQLCumle += @" ORDER BY S.KODU";
                DataTable BilgiIsyeri = new DataTable();
                BilgiIsyeri = VtIslem.ExecuteReader(SQLCumle);
                BilgiIsyeri.TableName = "ADRESTENSICIL";
                DT.Data.Tables.Add(BilgiIsyeri);

            }
            else
            {
                // Starts from V_BVKBEYAN, so a sicil with several matching beyan rows appears once
                // per row. The test on S.NUMBAGIMSIZBOLUMID also drops beyan rows with no BVKSICIL
                // match, while the address itself is joined through B.NUMBAGIMSIZBOLUMID.
                SQLCumle = @"SELECT S.*,DECODE(S.MUKELLEFTIPI,1,'Gerçek',2,'Tüzel',3,'Kamu',4,'Plaka') AS MUKELLEFTIPIADI ,
                                (SELECT ADI FROM SBTSICILGRUP WHERE ID=S.SBTSICILGRUPID) AS SBTSICILGRUP
                            FROM V_BVKBEYAN B
                            LEFT JOIN BVKSICIL S ON S.ID=B.BVKSICILID
                            LEFT JOIN V_NUMADRES N ON N.NUMBAGIMSIZBOLUMID=B.NUMBAGIMSIZBOLUMID

                            WHERE S.NUMBAGIMSIZBOLUMID IS NOT NULL
                            AND B.BOLUMTIPI=" + SqlVtIslem.SqlKolonEkle(pType.raporDegisken.BolumTipi);

                // The same positive-only filters as the first branch, again applied to the
                // left-joined V_NUMADRES columns.
                if (pType.raporDegisken.MahalleId > 0)
                    SQLCumle += @" AND N.NUMMAHALLEID	=" + SqlVtIslem.SqlKolonEkle(pType.raporDegisken.MahalleId);
                if (pType.raporDegisken.SokakId > 0)
                    SQLCumle += @" AND N.NUMCSBMID=" + SqlVtIslem.SqlKolonEkle(pType.raporDegisken.SokakId);
                if (pType.raporDegisken.BinaId > 0)
                    SQLCumle += @" AND N.NUMBINAID=" + SqlVtIslem.SqlKolonEkle(pType.raporDegisken.BinaId);
                if (pType.raporDegisken.BagimsizBolumId > 0)
                    SQLCumle += @" AND N.NUMBAGIMSIZBOLUMID=" + SqlVtIslem.SqlKolonEkle(pType.raporDegisken.BagimsizBolumId);
                SQLCumle += @" ORDER BY S.KODU";

                DataTable BilgiIsyeri = new DataTable();
                BilgiIsyeri = VtIslem.ExecuteReader(SQLCumle);
                BilgiIsyeri.TableName = "ADRESTENSICIL";
                DT.Data.Tables.Add(BilgiIsyeri);
            }
            return DT;
        }
        public BireyKurum.Lib.CInterface.BvkSicilType MahalleDoldur(BireyKurum.Lib.CInterface.BvkSicilType pType)
        {
            BireyKurum.Lib.CInterface.BvkSicilType BilgiGrup = new BireyKurum.Lib.CInterface.BvkSicilType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string SQLCumle = "";

            // Uses nothing from pType except ServisKontrol. Mahalles are limited to the NUMKOYID
            // stored in the NUMGENELPARAMETRE row with ID 1.
            SQLCumle = @"SELECT ID MAHALLEID,ADI MAHALLEADI
                        FROM NUMMAHALLE
                        WHERE NUMKOYID=(SELECT NUMKOYID FROM NUMGENELPARAMETRE WHERE ID=1)";
           
            SQLCumle += @" ORDER BY MAHALLEADI";

            DataTable BilgiIsyeri = new DataTable();
            BilgiIsyeri = VtIslem.ExecuteReader(SQLCumle);
            BilgiIsyeri.TableName = "MAHALLE";
            BilgiGrup.Data.Tables.Add(BilgiIsyeri);
            return BilgiGrup;
        }
        public BireyKurum.Lib.CInterface.BvkSicilType SokakDoldur(BireyKurum.Lib.CInterface.BvkSicilType pType)
        {
            BireyKurum.Lib.CInterface.BvkSicilType BilgiGrup = new BireyKurum.Lib.CInterface.BvkSicilType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string SQLCumle = "";

            // Filters NUMCSBM by pType.MahalleId. The ids it returns as SOKAKID are the NUMCSBM
            // ids that BinaDoldur compares with NUMCSBMID.
            SQLCumle = @"SELECT ID SOKAKID,ADI SOKAKADI
                        FROM NUMCSBM
                        WHERE NUMMAHALLEID = " + SqlVtIslem.SqlKolonEkle(pType.MahalleId) + @"
                        ORDER BY SOKAKADI";

            DataTable BilgiIsyeri = new DataTable();
            BilgiIsyeri = VtIslem.ExecuteReader(SQLCumle);
            BilgiIsyeri.TableName = "SOKAK";
            BilgiGrup.Data.Tables.Add(BilgiIsyeri);
            return BilgiGrup;
        }
        public BireyKurum.Lib.CInterface.BvkSicilType BinaDoldur(BireyKurum.Lib.CInterface.BvkSicilType pType)
        {
            BireyKurum.Lib.CInterface.BvkSicilType BilgiGrup = new BireyKurum.Lib.CInterface.BvkSicilType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string SQLCumle = "";

            // Building names come from SITEADI, aliased BINAADI and sorted by that alias. The
            // BINAID values are what DaireDoldur compares with NUMBINAID.
            SQLCumle = @"SELECT ID BINAID,SITEADI BINAADI
                        FROM NUMBINA
                        WHERE NUMCSBMID = " + SqlVtIslem.SqlKolonEkle(pType.SokakId) + @"
                        ORDER BY BINAADI";

            DataTable BilgiIsyeri = new DataTable();
            BilgiIsyeri = VtIslem.ExecuteReader(SQLCumle);
            BilgiIsyeri.TableName = "BINA";
            BilgiGrup.Data.Tables.Add(BilgiIsyeri);
            return BilgiGrup;
        }
        public BireyKurum.Lib.CInterface.BvkSicilType DaireDoldur(BireyKurum.Lib.CInterface.BvkSicilType pType)
        {
            BireyKurum.Lib.CInterface.BvkSicilType BilgiGrup = new BireyKurum.Lib.CInterface.BvkSicilType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string SQLCumle = "";

            // Returns each NUMBAGIMSIZBOLUM id with its ICKAPINO as DAIRENO, for the building in
            // pType.BinaId.
            SQLCumle = @"SELECT ID NUMBAGIMSIZBOLUMID,ICKAPINO DAIRENO
                        FROM NUMBAGIMSIZBOLUM
                        WHERE NUMBINAID = " + SqlVtIslem.SqlKolonEkle(pType.BinaId) + @"
                        ORDER BY DAIRENO";

            DataTable BilgiIsyeri = new DataTable();
            BilgiIsyeri = VtIslem.ExecuteReader(SQLCumle);
            BilgiIsyeri.TableName = "DAIRENO";
            BilgiGrup.Data.Tables.Add(BilgiIsyeri);
            return BilgiGrup;
        }
        public BireyKurum.Lib.CInterface.BvkSicilType SubeKayit(BireyKurum.Lib.CInterface.BvkSicilType pType)
        {
            string LogIslemNo = ObjeDonustur.KentString((DateTime.Now).Ticks);
            // Stamps LogIslemNo on SicilSubeCL before the request check, as the plate and sicil
            // save paths do, and SubeIptal does the same below.
            pType.SicilSubeCL.SetDegisenler(pType.SicilSubeCL.LogIslemNo = LogIslemNo);
            BireyKurum.Lib.CInterface.BvkSicilType BilgiGrup = new BireyKurum.Lib.CInterface.BvkSicilType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            BilgiGrup.SicilSubeCL = new BvkSicilSubeCI().Kayit(pType.SicilSubeCL, pType.ServisKontrol);

            return BilgiGrup;
        }
        public BireyKurum.Lib.CInterface.BvkSicilType SubeIptal(BireyKurum.Lib.CInterface.BvkSicilType pType)
        {
            string LogIslemNo = ObjeDonustur.KentString((DateTime.Now).Ticks);
            pType.SicilSubeCL.SetDegisenler(pType.SicilSubeCL.LogIslemNo = LogIslemNo);
            BireyKurum.Lib.CInterface.BvkSicilType BilgiGrup = new BireyKurum.Lib.CInterface.BvkSicilType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            BilgiGrup.SicilSubeCL = new BvkSicilSubeCI().Iptal(pType.SicilSubeCL, pType.ServisKontrol);
            return BilgiGrup;
        }
        public BireyKurum.Lib.CInterface.BvkSicilType SubeKoduOku(BireyKurum.Lib.CInterface.BvkSicilType pType)
        {
            BireyKurum.Lib.CInterface.BvkSicilType BilgiGrup = new BireyKurum.Lib.CInterface.BvkSicilType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Reads one branch keyed by the sicil id BvkScilId and the branch Kodu, both taken
            // from the incoming SicilSubeCL.
            BilgiGrup.SicilSubeCL = new BvkSicilSubeCI().OkuKey(pType.SicilSubeCL.BvkScilId, pType.SicilSubeCL.Kodu);
            return BilgiGrup;
        }
        public BireyKurum.Lib.CInterface.BvkSicilType SubeTable(BireyKurum.Lib.CInterface.BvkSicilType pType)
        {
            BireyKurum.Lib.CInterface.BvkSicilType BilgiGrup = new BireyKurum.Lib.CInterface.BvkSicilType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Only the sicil id comes from the caller; the other three SubeTable arguments are
            // fixed at 0 and empty strings.
            DataTable BilgiIsyeri = new BvkSicilSubeCI().SubeTable(pType.SicilSubeCL.BvkScilId, 0, "", "");
            BilgiGrup.Data.Tables.Add(BilgiIsyeri);
            return BilgiGrup;
        }
       /// <summary>
       /// Writes a date into the BVKGENELPARAMETRE row with ID 1 and resets its KONTROL to 0. It
       /// returns an empty response, with nothing read back.
       /// </summary>
       public BireyKurum.Lib.CInterface.BvkSicilType TarihKontol(BireyKurum.Lib.CInterface.BvkSicilType  pType)
        {
            BireyKurum.Lib.CInterface.BvkSicilType BilgiGrup = new BireyKurum.Lib.CInterface.BvkSicilType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            DateTime Tarih=System.DateTime.Now;
            // Reads aramaKodu as a month count. A positive value moves the date that many months
            // ahead, and AddMonths clamps to the month's last day when the same day does not
            // exist. Zero or negative values keep the current moment.
            if (ObjeDonustur.KentInt(pType.aramaKodu) > 0)
            {
                Tarih = System.DateTime.Now.AddMonths(ObjeDonustur.KentInt(pType.aramaKodu));
            }

            // The update runs on every call, so even without a positive aramaKodu, TARIHI is reset
            // to now and KONTROL to 0 for SabitYukleme to read.
            VtIslem.ExecuteNonQuery("UPDATE BVKGENELPARAMETRE SET KONTROL = 0,TARIHI=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDate(Tarih)) + " WHERE ID = 1");

            return BilgiGrup;
        }
    }
}
