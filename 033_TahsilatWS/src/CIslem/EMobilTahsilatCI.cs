/*
 * Reads and writes rows of the EMOBSICILBORCSORGU table, where each row holds one debt line
 * returned by a mobile debt query for a sicil. BelSoftSicilBorcOku asks TahsilatIslemiCI.BorcOku
 * for the debts and sorts them. For each debt it inserts a row holding only the sicil id, kurum
 * code and işlem number, then fills in every other column with an UPDATE keyed by the new id.
 * SicilBorcSorguOkuId reads one such row back by id and adds the sicil code through BvkSicilCI.
 * HataAciklama turns numeric error codes into Turkish messages.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Transactions;
using Kent.Common;
using DIRECTORY = System.IO.Directory;
using PATH = System.IO.Path;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib;
using BelmeRo.WS;
using BvkSicil = BireyKurum.Lib.CLib.BvkSicilCL;
using BireyKurum.Lib.CLib;
using BireyKurum.WS.CIslem;
using Tahsilat.Lib.CLib;
using Tahsilat.Lib.EMobil.Lib;

namespace Tahsilat.WS.CIslem
{
    /// <summary>
    /// The class has no fields, so each call works only with the helper objects and tables it
    /// creates itself.
    /// </summary>
    public class EMobilTahsilatCI
    {
        /// <summary>
        /// KayitVarMi is set to true only when a row with this id is found; otherwise the object is
        /// returned as freshly constructed, so callers should check that flag before trusting the
        /// other properties.
        /// </summary>
        public EMobilSicilBorcSorguCL SicilBorcSorguOkuId(long pId)
        {
            EMobilSicilBorcSorguCL mCL = new EMobilSicilBorcSorguCL();
            string sql = "";
            sql = "Select * FROM EMOBSICILBORCSORGU ";
            // Together with the ID filter below, this means a pId of zero or less never matches a
            // row.
            sql += " WHERE ID > 0";
            // The id is formatted by SqlKolonEkle and concatenated into the SQL text rather than
            // passed as a parameter.
            sql += " AND ID = " + pId.SqlKolonEkle();
            DataTable dt = null;

            dt = VtIslem.ExecuteReader(sql);

            // Only the first row is read, since ID is expected to pick out a single stored debt
            // line.
            if (dt.Rows.Count > 0)
            {
                mCL.KayitVarMi = true;
                mCL.Id = dt.Rows[0]["ID"].KentDbLong();
                mCL.SicilId = dt.Rows[0]["BVKSICILID"].KentDbLong();
                mCL.KurumKodu = dt.Rows[0]["KURUMKODU"].KentDbLong();
                mCL.IslemNo = dt.Rows[0]["ISLEMNO"].KentDbString();
                mCL.BeyanId = dt.Rows[0]["BEYANID"].KentDbLong();
                mCL.BeyanSira = dt.Rows[0]["BEYANSIRA"].KentDbInt();
                mCL.SicilBeyanSira = dt.Rows[0]["SICILBEYANSIRA"].KentDbInt();

                mCL.BolumTipi = dt.Rows[0]["BOLUMTIPI"].KentDbInt();
                mCL.BolumTipiAdi = dt.Rows[0]["BOLUMTIPIADI"].KentDbString();

                mCL.BeyanTipi = dt.Rows[0]["BEYANTIPI"].KentDbInt();
                mCL.BeyanTipiAdi = dt.Rows[0]["BEYANTIPIADI"].KentDbString();

                // Column names here are the stored ones written by BelSoftSicilBorcOku's UPDATE,
                // not the BorcOku result names such as BORCTUTAR or BEYANADRES.
                mCL.TahakkukDetayId = dt.Rows[0]["BVKTAHAKKUKDETAYID"].KentDbLong();
                mCL.VadeYili = dt.Rows[0]["VADEYILI"].KentDbInt();
                mCL.VadeTarihi = dt.Rows[0]["VADETARIHI"].KentDbDate();
                mCL.SorguTarihi = dt.Rows[0]["SORGUTARIHI"].KentDbDate();
                mCL.Aciklama = dt.Rows[0]["ACIKLAMA"].KentDbString();
                mCL.VergiAdi = dt.Rows[0]["VERGIADI"].KentDbString();
                mCL.BeyanAdresi = dt.Rows[0]["BEYANADRESI"].KentDbString();
                mCL.Tutar = dt.Rows[0]["TUTAR"].KentDbDecimal();
                mCL.Kdv = dt.Rows[0]["KDV"].KentDbDecimal();
                mCL.Toplam = dt.Rows[0]["TOPLAM"].KentDbDecimal();
                mCL.Gecikme = dt.Rows[0]["GECIKME"].KentDbDecimal();
                mCL.HesaplananGecikme = dt.Rows[0]["HESAPLANANGECIKME"].KentDbDecimal();
                mCL.SonucToplam = dt.Rows[0]["SONUCTOPLAM"].KentDbDecimal();
                mCL.AboneKodu = dt.Rows[0]["ABONEKODU"].KentDbLong();
                mCL.SuEndexId = dt.Rows[0]["SUENDEXID"].KentDbLong();

                mCL.VergiKalemiId = dt.Rows[0]["SBTVERGIKALEMIID"].KentDbLong();
                mCL.TaksitNo = dt.Rows[0]["TAKSITNO"].KentDbInt();
                mCL.EmlakBorcSekli = dt.Rows[0]["EMLAKBORCSEKLI"].KentDbInt();


                mCL.IndirimVarmi = dt.Rows[0]["INDIRIMVAR"].KentDbInt();
                mCL.IndirimOncesiTutar = dt.Rows[0]["INDIRIMONCESITUTAR"].KentDbDecimal();
                mCL.IndirimOncesiKdv = dt.Rows[0]["INDIRIMONCESIKDV"].KentDbDecimal();
                mCL.IndirimOncesiToplam = dt.Rows[0]["INDIRIMONCESITOPLAM"].KentDbDecimal();

                // SicilKodu is not a column of this table; it is fetched with a separate read of
                // the sicil by the stored BVKSICILID, so every successful lookup costs two
                // queries.
                BvkSicilCL sicilCL = new BvkSicilCI().OkuId(mCL.SicilId);
                mCL.SicilKodu = ObjeDonustur.KentLong(sicilCL.Kodu);


            }
            return mCL;
        }


        /// <summary>
        /// Returns an empty string when every debt row was stored, or a short fixed error text at
        /// the first failing step; the exception details are dropped. pSicilKodu and pAboneKodu
        /// drive the debt query, while pSicilId, pKurumKodu and pIslemNo are only written to the
        /// stored rows. No transaction is opened in this method, so rows already inserted for
        /// earlier debts stay in the table when a later row fails.
        /// </summary>
        public string BelSoftSicilBorcOku(long pSicilKodu,long pSicilId, long pAboneKodu, long pVezneId, long pKurumKodu, string pIslemNo, DateTime pSorguTarihi)
        {



            TahsilatBorcOkumaKriterleri kriterCL = new TahsilatBorcOkumaKriterleri();
            // IslemTuru starts at 1 and is switched to 2 below whenever a positive abone code is
            // given, so the abone code takes precedence over the sicil code. pSorguTarihi is
            // passed to BorcOku as OdemeTarihi.
            kriterCL.IslemTuru=1;
            kriterCL.SicilKodu = pSicilKodu;
            kriterCL.AboneKodu = pAboneKodu;
            kriterCL.VezneId = pVezneId;
            kriterCL.OdemeTarihi = pSorguTarihi;
            if (pAboneKodu > 0) kriterCL.IslemTuru=2;

            DataTable dtBorc = new DataTable();
            try
            {
                TahsilatIslemiCI islemiCI = new TahsilatIslemiCI();
                dtBorc = islemiCI.BorcOku(kriterCL);

                // Stored rows get increasing ids in this order: due date first, then bölüm type,
                // beyan type, sicil beyan order, installment, beyan id and vergi code. ToTable is
                // needed because iterating dtBorc.Rows ignores the DefaultView sort.
                dtBorc.DefaultView.Sort = "VADETARIHI ASC, BOLUMTIPI ASC, BEYANTIPI ASC, SICILBEYANSIRA ASC, TAKSITNO ASC, BVKBEYANID ASC, VERGIKODU ASC";
                dtBorc = dtBorc.DefaultView.ToTable();

            }
            catch (Exception ex)
            {
                // Any exception from BorcOku or from the sort, for example a sort column missing
                // from the result, ends the method here before anything is written.
                return "Borc Hesaplama Hatası";
            }
            string sql = "";

            // Each debt goes through four guarded steps in order: copy fields, build the address
            // text, insert a row, then update it. The first failing step returns and stops the
            // loop.
            foreach (DataRow rTabloSatir in dtBorc.Rows)
            {
                int pBolumTipi = 0;
                string pBolumTipiAdi = "";
                int pBeyanTipi = 0;
                string pBeyanTipiAdi = "";
                long pTahakkukDetayId = 0;
                int pVadeYili = 0;
                DateTime? pVadeTarihi = null;
                string pAciklama = "";
                string pVergiAdi = "";
                string pBeyanAdresi = "";
                decimal pTutar = 0;
                decimal pKdv = 0;
                decimal pToplam = 0;
                decimal pGecikme = 0;
                decimal pHesaplananGecikme = 0; decimal pSonucToplam = 0;
                long pBeyanId = 0;
                long pBorcAboneKodu = 0;
                long pSuEndexId = 0;
                int pBeyanSira = 0;
                int pSicilBeyanSira = 0;
                long pVergiKalemiId = 0;
                int pTaksitNo = 0;
                int pEmlakBorcSekli = 0;
                int pIndirimVarmi = 0;
                decimal pIndirimOncesiTutar = 0;
                decimal pIndirimOncesiKdv = 0;
                decimal pIndirimOncesiToplam = 0;

                string pBeyanAdresMahDisIcKapi = "";


                try
                {
                    //Tahakkuk Kalem
                    pBolumTipi = rTabloSatir["BOLUMTIPI"].KentInt();
                    // EK_ columns are read alongside the base ones, and several result names
                    // differ from the stored names, for example BORCTUTAR becomes TUTAR and
                    // AboneKodu becomes ABONEKODU. A missing column throws and returns "Borc Atama
                    // Hatası".
                    pBolumTipiAdi = rTabloSatir["EK_BOLUMTIPIADI"].KentString();
                    pBeyanTipi = rTabloSatir["BEYANTIPI"].KentInt();
                    pBeyanTipiAdi = rTabloSatir["EK_BEYANTIPIADI"].KentString();
                    pTahakkukDetayId = rTabloSatir["BVKTAHAKKUKDETAYID"].KentLong();
                    pVadeYili = rTabloSatir["VADEYILI"].KentInt();
                    pVadeTarihi = rTabloSatir["VADETARIHI"].KentDate();
                    pAciklama = rTabloSatir["EK_ACIKLAMA"].KentString();
                    pVergiAdi = rTabloSatir["VERGIADI"].KentString();
                    pBeyanAdresi = rTabloSatir["BEYANADRES"].KentString();
                    pTutar = rTabloSatir["BORCTUTAR"].KentDecimal();
                    pKdv = rTabloSatir["BORCKDV"].KentDecimal();
                    pToplam = rTabloSatir["BORCTOPLAM"].KentDecimal();
                    pGecikme = rTabloSatir["GECIKME"].KentDecimal();
                    pHesaplananGecikme = rTabloSatir["EK_HESAPLANANGECIKME"].KentDecimal();
                    pSonucToplam = rTabloSatir["EK_SONUCTOPLAM"].KentDecimal();
                    pBeyanId = rTabloSatir["BVKBEYANID"].KentLong();
                    pBorcAboneKodu = rTabloSatir["AboneKodu"].KentLong();
                    pSuEndexId = rTabloSatir["SUENDEXID"].KentLong();
                    pBeyanSira = rTabloSatir["BEYANSIRA"].KentInt();
                    pSicilBeyanSira = rTabloSatir["SICILBEYANSIRA"].KentInt();
                    pVergiKalemiId = rTabloSatir["SBTVERGIKALEMIID"].KentLong();
                    pTaksitNo = rTabloSatir["TAKSITNO"].KentInt();
                    pEmlakBorcSekli = rTabloSatir["EMLAKBORCSEKLI"].KentInt();

                    pIndirimVarmi = rTabloSatir["EK_INDIRIMVAR"].KentInt();
                    pIndirimOncesiTutar = rTabloSatir["EK_INDIRIMONCESITUTAR"].KentDecimal();
                    pIndirimOncesiKdv = rTabloSatir["EK_INDIRIMONCESIKDV"].KentDecimal();
                    pIndirimOncesiToplam = rTabloSatir["EK_INDIRIMONCESITOPLAM"].KentDecimal();


                }
                catch (Exception ex)
                {
                    return "Borc Atama Hatası";
                }


                try
                {
                    // The address text is built only for rows with a positive NUMBAGIMSIZBOLUMID.
                    // Otherwise, or when the join finds nothing, it stays an empty string.
                    long pNumBagimsizBolumId = rTabloSatir["NUMBAGIMSIZBOLUMID"].KentLong();

                    if (pNumBagimsizBolumId > 0)
                    {
                        // The join walks from bağımsız bölüm to bina, to csbm and to mahalle, so
                        // the mahalle name and both door numbers come back in one row.
                        sql = "SELECT M.ADI, BI.DISKAPINO, BB.ICKAPINO FROM NUMBAGIMSIZBOLUM BB";
                        sql += "                         INNER JOIN NUMBINA BI ON BB.NUMBINAID=BI.ID";
                        sql += "                        INNER JOIN NUMCSBM C ON BI.NUMCSBMID=C.ID";
                        sql += "                        INNER JOIN NUMMAHALLE M ON C.NUMMAHALLEID=M.ID";
                        sql += "                        WHERE BB.ID = " + pNumBagimsizBolumId.SqlKolonEkle();
                        DataTable dtAdr = VtIslem.ExecuteReader(sql);

                        if (dtAdr.Rows.Count > 0)
                        {
                            // Blank door numbers are skipped. For example, ADI "Merkez", DISKAPINO
                            // "12" and an empty ICKAPINO give "Merkez Mah.  Dış Kapı No: 12", with
                            // two spaces between the parts.
                            pBeyanAdresMahDisIcKapi = dtAdr.Rows[0]["ADI"].KentDbString() + " Mah.";
                            if (dtAdr.Rows[0]["DISKAPINO"].KentDbString().Trim().Length > 0)
                                pBeyanAdresMahDisIcKapi += "  Dış Kapı No: " + dtAdr.Rows[0]["DISKAPINO"].KentDbString();

                            if (dtAdr.Rows[0]["ICKAPINO"].KentDbString().Trim().Length > 0)
                                pBeyanAdresMahDisIcKapi += "  İç Kapı No: " + dtAdr.Rows[0]["ICKAPINO"].KentDbString();
                        }





                    }



                }
                catch (Exception ex)
                {
                    return "Borc Adres Hatası";
                }


                // BorcId carries the key of the row inserted for this debt into the UPDATE below.
                long BorcId = 0;
                try
                {      //tabloya kaydet

                    // Only these three columns are set by the insert; every remaining column,
                    // including these three again, is written by the UPDATE that follows.
                    List<KentColumn> kolonlar = new List<KentColumn>();
                    kolonlar.Add(new KentColumn() { ColAd = "BVKSICILID", ColValue = pSicilId });
                    kolonlar.Add(new KentColumn() { ColAd = "KURUMKODU", ColValue = pKurumKodu });
                    kolonlar.Add(new KentColumn() { ColAd = "ISLEMNO", ColValue = pIslemNo });



                    KentIdReturn idr = new KentIdReturn();
                    // VtDorlezaId receives the ID key column and KentIdIslemTuru.IdArttirKeyYok
                    // and returns the new row's key in PkValue. How that key is chosen is handled
                    // inside VtIslem.
                    idr = VtIslem.VtDorlezaId("EMOBSICILBORCSORGU", new KentColumn() { ColAd = "ID", ColValue = 1 }, KentIdIslemTuru.IdArttirKeyYok, null, kolonlar);

                    BorcId = idr.PkValue;


                }
                catch (Exception ex)
                {

                    // If the insert fails, no row exists for this debt, and rows stored for
                    // earlier debts remain.
                    return "Borç Ekleme Hatası";
                }

                // If this UPDATE fails, the row just inserted stays with only the sicil id, kurum
                // code and işlem number filled.
                try
                {

                    sql = "";
                    sql += " UPDATE EMOBSICILBORCSORGU SET ";
                    sql += " BVKSICILID = " + pSicilId.SqlKolonEkle() + ",";
                    sql += " KURUMKODU = " + pKurumKodu.SqlKolonEkle() + ",";
                    sql += " ISLEMNO = " + pIslemNo.SqlKolonEkle() + ",";
                    sql += " BEYANID = " + pBeyanId.SqlKolonEkle() + ",";
                    sql += " BEYANSIRA = " + pBeyanSira.SqlKolonEkle() + ",";
                    sql += " SICILBEYANSIRA = " + pSicilBeyanSira.SqlKolonEkle() + ",";

                    sql += " ABONEKODU = " + pBorcAboneKodu.SqlKolonEkle() + ",";
                    sql += " SUENDEXID = " + pSuEndexId.SqlKolonEkle() + ",";

                    sql += " BOLUMTIPI = " + pBolumTipi.SqlKolonEkle() + ",";
                    sql += " BOLUMTIPIADI = " + pBolumTipiAdi.SqlKolonEkle() + ",";
                    sql += " BEYANTIPI = " + pBeyanTipi.SqlKolonEkle() + ",";
                    sql += " BEYANTIPIADI = " + pBeyanTipiAdi.SqlKolonEkle() + ",";
                    sql += " BVKTAHAKKUKDETAYID = " + pTahakkukDetayId.SqlKolonEkle() + ",";
                    sql += " VADEYILI = " + pVadeYili.SqlKolonEkle() + ",";
                    sql += " VADETARIHI = " + pVadeTarihi.SqlKolonEkle() + ",";
                    sql += " SORGUTARIHI = " + pSorguTarihi.SqlKolonEkle() + ",";
                    sql += " ACIKLAMA = " + pAciklama.SqlKolonEkle() + ",";
                    sql += " VERGIADI = " + pVergiAdi.SqlKolonEkle() + ",";
                    sql += " BEYANADRESI = " + pBeyanAdresi.SqlKolonEkle() + ",";

                    // This column receives the mahalle and door text built above and is empty when
                    // no bağımsız bölüm was linked.
                    sql += " BEYANMAHDISICKAPIADRES = " + pBeyanAdresMahDisIcKapi.SqlKolonEkle() + ",";

                    sql += " TUTAR = " + pTutar.SqlKolonEkle() + ",";
                    sql += " KDV = " + pKdv.SqlKolonEkle() + ",";
                    sql += " TOPLAM = " + pToplam.SqlKolonEkle() + ",";
                    sql += " GECIKME = " + pGecikme.SqlKolonEkle() + ",";
                    sql += " HESAPLANANGECIKME = " + pHesaplananGecikme.SqlKolonEkle() + ",";
                    sql += " SONUCTOPLAM = " + pSonucToplam.SqlKolonEkle() + ",";

                    sql += " SBTVERGIKALEMIID = " + pVergiKalemiId.SqlKolonEkle() + ",";

                    sql += " TAKSITNO = " + pTaksitNo.SqlKolonEkle() + ",";
                    sql += " EMLAKBORCSEKLI = " + pEmlakBorcSekli.SqlKolonEkle() + ",";

                    sql += " INDIRIMVAR = " + pIndirimVarmi.SqlKolonEkle() + ",";
                    sql += " INDIRIMONCESITUTAR = " + pIndirimOncesiTutar.SqlKolonEkle() + ",";
                    sql += " INDIRIMONCESIKDV = " + pIndirimOncesiKdv.SqlKolonEkle() + ",";
                    // The last assignment has no trailing comma, because the WHERE clause follows
                    // directly.
                    sql += " INDIRIMONCESITOPLAM = " + pIndirimOncesiToplam.SqlKolonEkle();


                    // The filter uses only the id from this iteration's insert, so each UPDATE
                    // touches exactly the row created for the current debt.
                    sql += " WHERE ID = " + BorcId.SqlKolonEkle();

                    VtIslem.ExecuteNonQuery(sql);
                }
                catch (Exception ex)
                {
                    return "Borç Güncelleme Hatası";

                }












            }



            // An empty string is also returned when BorcOku yields no rows, so success does not
            // mean any row was stored.
            return "";



        }




        /// <summary>
        /// Each code is checked by its own if statement, and any code not listed returns an empty
        /// string. For example, 15035 returns the borcId mismatch message. Codes 15035 to 15041
        /// describe values sent by the kurum that do not match the earlier query, 15051 to 15057
        /// describe cancellations, and 15099 and 15300 share the same text.
        /// </summary>
        public static string HataAciklama(int pHataKodu)
        {
            string a = "";

            if (pHataKodu == 15001) a = "Sistem giriş hatası";
            if (pHataKodu == 15002) a = "Veri düzenleme hatası";
            if (pHataKodu == 15003) a = "Kayıt hatası";
            if (pHataKodu == 15004) a = "İptal hatası";


            if (pHataKodu == 15005) a = "EksprezVezne Kayıt hatası";
            if (pHataKodu == 15006) a = "Tahakkuk Kayıt hatası";
            if (pHataKodu == 15007) a = "BvkMobilBeyanCL Kayıt hatası";
            if (pHataKodu == 15008) a = "BvkMobilTahakkukCL Kayıt hatası";
            if (pHataKodu == 15009) a = "BvkBeyanCL Kayıt hatası";

            if (pHataKodu == 15011) a = "Sicil tanımlı değil";
            if (pHataKodu == 15012) a = "Vezne tanımlı değil";
            if (pHataKodu == 15013) a = "Kullanıcı tanımlı değil";
            if (pHataKodu == 15014) a = "Vergi Kodu tanımlı değil";

            if (pHataKodu == 15021) a = "Vezne makbuz seri tanımlı değil";
            if (pHataKodu == 15022) a = "Vezne ödeme şekli tanımlı değil";

            if (pHataKodu == 15023) a = "Tahakkuk yapma yetkiniz yok";
            if (pHataKodu == 15024) a = "Tahsilat yapma yetkiniz yok";

            if (pHataKodu == 15031) a = "Kurumun gönderdiği işlem no geçersiz";
            if (pHataKodu == 15032) a = "Kurumun gönderdiği tahsilat referans no geçersiz";
            if (pHataKodu == 15033) a = "Kurumun gönderdiği tahsilat tarihi geçersiz";
            if (pHataKodu == 15034) a = "Kurumun gönderdiği tahsilat borç detayları geçersiz/Borç seçilmemiş";

            if (pHataKodu == 15035) a = "Kurumun gönderdiği borcId geçersiz(sorgu işlemleri uyuşmuyor)";
            if (pHataKodu == 15036) a = "Kurumun gönderdiği kurum kodu geçersiz(sorgu işlemleri uyuşmuyor)";
            if (pHataKodu == 15037) a = "Kurumun gönderdiği işlemnosu geçersiz(sorgu işlemleri uyuşmuyor)";
            if (pHataKodu == 15038) a = "Kurumun gönderdiği sicil kodu geçersiz(sorgu işlemleri uyuşmuyor)";
            if (pHataKodu == 15039) a = "Kurumun gönderdiği tahakkukdetayId geçersiz(sorgu işlemleri uyuşmuyor)";
            if (pHataKodu == 15040) a = "Kurumun gönderdiği tutarlar farklı,Borc-Gecikme-Toplam(sorgu işlemleri uyuşmuyor)";
            if (pHataKodu == 15041) a = "Kurumun gönderdiği tahilat tarihi geçersiz(sorgu işlemleri uyuşmuyor)";
            if (pHataKodu == 15049) a = "Tahsilat hatası";

            if (pHataKodu == 15051) a = "Kurumun gönderdiği iptal tarihi geçersiz";
            if (pHataKodu == 15052) a = "Kurumun gönderdiği iptal nedeni geçersiz";
            if (pHataKodu == 15053) a = "Kurumun gönderdiği makbuz Yıl/no geçersiz";

            if (pHataKodu == 15054) a = "İptal aynı gün içinde olmalıdır";
            if (pHataKodu == 15055) a = "İptal edilecek makbuz sistemde tanımlı değil";
            if (pHataKodu == 15056) a = "ReferansNo/IslemNo kurum kayıtları ile uyuşmuyor";
            if (pHataKodu == 15057) a = "Kurum kayıtlarındaki makbuz bilgisi iptal tarihi ile uyuşmuyor";

            if (pHataKodu == 15061) a = "Rapor kıstasları hatalı";
            if (pHataKodu == 15062) a = "Rapor veri hatalı";


            if (pHataKodu == 15071) a = "Banka doğrulama geçersiz";
            if (pHataKodu == 15072) a = "Makbuz tanımlı değil";
            if (pHataKodu == 15073) a = "Makbuz Yılı/Nosu tanımlı değil";
            if (pHataKodu == 15074) a = "Banka tahsilat mesaj geçersiz";




            if (pHataKodu == 15081) a = "Abone tanımlı değil";



            //Serbest
            if (pHataKodu == 15099) a = "Serbest-Namuel açıklama";

            //Serbest
            if (pHataKodu == 15300) a = "Serbest-Namuel açıklama";





            // Because the checks are independent and each code appears only once, at most one
            // message is ever assigned.
            return a;
        }


    }




    
}
