/*
 * Serves search and lookup calls over registry records in BVKSICIL, address hierarchy lists, and
 * type-9 declarations with their covered items. Every method first passes the request's
 * ServisKontrol to IstekKontrol, then fills a new response object rather than the request. The
 * address lists form a chain: each one takes the id of an item chosen from the previous list (il,
 * ilçe, bucak, köy, mahalle, csbm, bina) and delegates to a Num*CI class. SicilListesi and
 * SicilOku attach each registry's count of type-9 declarations. ReklamBeyanListesi lists those
 * declarations with a per-declaration count of BVKBEYANKAPSAMREKLAM rows, and ReklamKapsamListesi
 * returns those rows for one declaration.
 */
using System;
using System.ServiceModel;

using System.Data;
using Kent;
using Kent.Common;

using Reklam.Lib.CInterface;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Numarataj.WS.CIslem;

namespace Reklam.WS.ReklamServis
{
    public class WebReklamSV : IWebReklamSV
    {
        /// <summary>
        /// Sicil Arama Listesini döner
        /// </summary>
        /// <param name="pType">Sicil Arama Type</param>
        /// <returns>Sicil Liste Tipi</returns>
        public SicilAramaType SicilListesi(SicilAramaType pType)
        {
            SicilAramaType vType = new SicilAramaType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string SQL = "";
            // REKLAMBEYANADET is selected as a constant 0 only to reserve a column in the result
            // table; the loop after the query overwrites it for each row. Each optional filter
            // below is appended only when its field is positive or non-empty, so a request with no
            // filters returns every row with ID > 0.
            SQL = "SELECT ID,KODU,ADI,SOYADI,UNVANI,TCKIMLIKNO,VERGINO,BABAADI,FN_BVKSICILADRES(ID) AS SICILADRES, 0 AS REKLAMBEYANADET FROM BVKSICIL WHERE ID > 0 ";
            // A zero or negative TCKimlikNo adds no condition, which makes 0 mean "not given".
            if (pType.TCKimlikNo > 0) SQL = SQL + " AND TCKIMLIKNO = " + SqlVtIslem.SqlKolonEkle(pType.TCKimlikNo);
            // With the null-conditional Length, a null Adi gives null > 0, which is false, so a
            // null name is treated like an empty one; KentString converts the text before it is
            // wrapped in percent signs.
            if (pType.Adi?.Length > 0) SQL = SQL + " AND (ADI LIKE " + SqlVtIslem.SqlKolonEkle("%" + ObjeDonustur.KentString(pType.Adi) + "%");
            // When Adi is given, Firma is joined with OR inside the parentheses opened with the
            // Adi filter, so either name may match while the other filters still apply.
            if (pType.Adi?.Length > 0)
            {
                // Firma is matched against the ADI column as well, not UNVANI. For example, with
                // Adi "Ali" and Firma "Kaya" the clause becomes AND (ADI LIKE … OR ADI LIKE …)
                // with the patterns %Ali% and %Kaya%. With Adi alone, the parenthesis holds a
                // single condition and is still closed here.
                if (pType.Firma?.Length > 0) SQL = SQL + " OR ADI LIKE " + SqlVtIslem.SqlKolonEkle("%" + ObjeDonustur.KentString(pType.Firma) + "%");
                SQL = SQL + ")";
            }
            else
            {
                // Without Adi, no parenthesis was opened, so Firma becomes a plain AND filter on
                // ADI.
                if (pType.Firma?.Length > 0) SQL = SQL + " AND ADI LIKE " + SqlVtIslem.SqlKolonEkle("%" + ObjeDonustur.KentString(pType.Firma) + "%");
            }

            if (pType.Soyadi?.Length > 0) SQL = SQL + " AND SOYADI LIKE " + SqlVtIslem.SqlKolonEkle("%" + ObjeDonustur.KentString(pType.Soyadi) + "%");
            if (pType.Unvani?.Length > 0) SQL = SQL + " AND UNVANI LIKE " + SqlVtIslem.SqlKolonEkle("%" + ObjeDonustur.KentString(pType.Unvani) + "%");
            if (pType.VergiNo > 0) SQL = SQL + " AND VERGINO = '" + SqlVtIslem.SqlKolonEkle(pType.VergiNo) + "'";
            if (pType.SicilNo > 0) SQL = SQL + " AND KODU = '" + SqlVtIslem.SqlKolonEkle(pType.SicilNo) + "'";

            // Rows are sorted by first name and then by surname.
            SQL = SQL + " ORDER BY ADI, SOYADI";
            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(SQL);
            dt.TableName = "SICILLISTESI";

            // One COUNT query runs for each returned row. SQL is reused because the list query has
            // already run. The count is written into the placeholder column, so the table must be
            // filled before this loop.
            foreach (DataRow dr in dt.Rows)
            { 
                long SicilId = ObjeDonustur.KentLong(dr["ID"]);
                SQL = @"SELECT COUNT(ID) AS ADET
                         FROM BVKBEYAN
                         WHERE ID > 0
                               AND BEYANTIPI = 9
                               AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(SicilId);
                // KentInt turns the scalar result into an int before it replaces the placeholder
                // 0.
                int ReklamBeyanAdet = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(SQL));
                dr["REKLAMBEYANADET"] = ReklamBeyanAdet;
            }

            // Named SICILLISTESI so the caller can find the table inside Data.
            vType.Data.Tables.Add(dt);
           

            return vType;
        }


        /// <summary>
        /// İl Arama Listesini döner
        /// </summary>
        /// <param name="pType">Il Arama Type</param>
        /// <returns>Il Liste Tipi</returns>
        public IlAramaType IlListesi(IlAramaType pType)
        {
            IlAramaType vType = new IlAramaType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            NumIlCI isCI = new NumIlCI();
            // The province list takes no parent id and is the first step of the address chain.
            DataTable dt = isCI.MobilIlDoldur();
            dt.TableName = "ILLISTESI";
            vType.Data.Tables.Add(dt);

            return vType;
        }

        /// <summary>
        /// İlçe Arama Listesini döner
        /// </summary>
        /// <param name="pType">İlçe Arama TİpleYİ Type</param>
        /// <returns>İlçeListesi Tipi</returns>
        public IlceAramaType IlceListesi(IlceAramaType pType)
        {
            IlceAramaType vType = new IlceAramaType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            NumIlceCI isCI = new NumIlceCI();
            // The district list is filtered by the IlId taken from the province list.
            DataTable dt = isCI.MobilIlceDoldur(pType.IlId);
            dt.TableName = "ILCELISTESI";
            vType.Data.Tables.Add(dt);

            return vType;
        }

        /// <summary>
        /// Bucak Arama Listesini döner
        /// </summary>
        /// <param name="pType">Bucak Arama TİpleYİ Type</param>
        /// <returns>Bucak Listesi Tipi</returns>
        public BucakAramaType BucakListesi(BucakAramaType pType)
        {
            BucakAramaType vType = new BucakAramaType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            NumBucakCI isCI = new NumBucakCI();
            DataTable dt = isCI.MobilBucakDoldur(pType.IlceId);
            dt.TableName = "BUCAKLISTESI";
            vType.Data.Tables.Add(dt);

            return vType;
        }

        /// <summary>
        /// Koy Arama Listesini döner
        /// </summary>
        /// <param name="pType">Koy Arama TİpleYİ Type</param>
        /// <returns>Koy Listesi Tipi</returns>
        public KoyAramaType KoyListesi(KoyAramaType pType)
        {
            KoyAramaType vType = new KoyAramaType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            NumKoyCI isCI = new NumKoyCI();
            // Each lower level repeats the same pattern: the parent id from the previous list is
            // passed in, and the table gets a fixed name the caller looks up.
            DataTable dt = isCI.MobilKoyDoldur(pType.BucakId);
            dt.TableName = "KOYLISTESI";
            vType.Data.Tables.Add(dt);

            return vType;
        }

        /// <summary>
        /// Mahalle Arama Listesini döner
        /// </summary>
        /// <param name="pType">Mahalle Arama TİpleYİ Type</param>
        /// <returns>Mahalle Listesi Tipi</returns>
        public MahalleAramaType MahalleListesi(MahalleAramaType pType)
        {
            MahalleAramaType vType = new MahalleAramaType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            NumMahalleCI isCI = new NumMahalleCI();
            DataTable dt = isCI.MobilMahalleDoldur(pType.KoyId);
            dt.TableName = "MAHALLELISTESI";
            vType.Data.Tables.Add(dt);

            return vType;
        }

        /// <summary>
        /// Csbm Arama Listesini döner
        /// </summary>
        /// <param name="pType">Csbm Arama TİpleYİ Type</param>
        /// <returns>Csbm Listesi Tipi</returns>
        public CsbmAramaType CsbmListesi(CsbmAramaType pType)
        {
            CsbmAramaType vType = new CsbmAramaType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            NumCsbmCI isCI = new NumCsbmCI();
            // The method is called MobilCsmbDoldur on NumCsbmCI and is given the MahalleId.
            DataTable dt = isCI.MobilCsmbDoldur(pType.MahalleId);
            dt.TableName = "CSBMLISTESI";
            vType.Data.Tables.Add(dt);

            return vType;
        }

        /// <summary>
        /// Bina Arama Listesini döner
        /// </summary>
        /// <param name="pType">Bina Arama TİpleYİ Type</param>
        /// <returns>Bina Listesi Tipi</returns>
        public BinaAramaType BinaListesi(BinaAramaType pType)
        {
            BinaAramaType vType = new BinaAramaType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            NumBinaCI isCI = new NumBinaCI();
            DataTable dt = isCI.MobilBinaDoldur(pType.CsbmId);
            dt.TableName = "BINALISTESI";
            vType.Data.Tables.Add(dt);

            return vType;
        }

        /// <summary>
        /// Bagimsiz Arama Listesini döner
        /// </summary>
        /// <param name="pType">Bagimsiz Arama TİpleYİ Type</param>
        /// <returns>Bagimsiz Listesi Tipi</returns>
        public BagimsizBolumAramaType BagimsizBolumListesi(BagimsizBolumAramaType pType)
        {
            BagimsizBolumAramaType vType = new BagimsizBolumAramaType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            NumBagimsizBolumCI isCI = new NumBagimsizBolumCI();
            // The BinaId from the building list selects the independent units; this is the last
            // level of the chain.
            DataTable dt = isCI.MobilBagimsizDoldur(pType.BinaId);
            dt.TableName = "BAGIMSIZBOLUMLISTESI";
            vType.Data.Tables.Add(dt);

            return vType;
        }

        /// <summary>
        /// Tek bir sicil dosyası döner
        /// </summary>
        /// <param name="pType">WebSicilType</param>
        /// <returns>WebSicilType</returns>
        public WebSicilType SicilOku(WebSicilType pType)
        {
            WebSicilType vType = new WebSicilType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string SQL = "";
            SQL = @"SELECT ID,KODU,ADI,SOYADI,UNVANI,TCKIMLIKNO,VERGINO,BABAADI,DOGUMTARIHI,
                            FN_BVKSICILADRES(ID) AS SICILADRES
                     FROM BVKSICIL
                     WHERE ID = " + SqlVtIslem.SqlKolonEkle(pType.SicilId);
            DataTable dt = new DataTable();

            dt = VtIslem.ExecuteReader(SQL);
            // When no row matches, Sicil is returned as constructed and none of its fields,
            // KayitVarmi included, are set here, so callers should test KayitVarmi before reading
            // the rest.
            if (dt.Rows.Count > 0)
            {
                vType.Sicil.SicilId = ObjeDonustur.KentLong(dt.Rows[0]["ID"]);
                // KODU, TCKIMLIKNO and VERGINO are read as long values through KentLong, while the
                // name fields go through KentString.
                vType.Sicil.Kodu = ObjeDonustur.KentLong(dt.Rows[0]["KODU"]);
                vType.Sicil.Adi = ObjeDonustur.KentString(dt.Rows[0]["ADI"]);
                vType.Sicil.Soyadi = ObjeDonustur.KentString(dt.Rows[0]["SOYADI"]);
                vType.Sicil.Unvani = ObjeDonustur.KentString(dt.Rows[0]["UNVANI"]);
                vType.Sicil.TCKimlikNo = ObjeDonustur.KentLong(dt.Rows[0]["TCKIMLIKNO"]);
                vType.Sicil.VergiNo = ObjeDonustur.KentLong(dt.Rows[0]["VERGINO"]);
                vType.Sicil.BabaAdi = ObjeDonustur.KentString(dt.Rows[0]["BABAADI"]);
                vType.Sicil.Adres = ObjeDonustur.KentString(dt.Rows[0]["SICILADRES"]);
                vType.Sicil.DogumTarihi = ObjeDonustur.KentDate(dt.Rows[0]["DOGUMTARIHI"]);
                vType.Sicil.KayitVarmi = true;
                // The declaration count uses the id just read back and the same query that
                // SicilListesi runs for each row.
                SQL = @"SELECT COUNT(ID) AS ADET
                         FROM BVKBEYAN
                         WHERE ID > 0
                               AND BEYANTIPI = 9
                               AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(vType.Sicil.SicilId);
                vType.Sicil.ReklamBeyanAdet = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(SQL));

            }

            return vType;
        }

        /// <summary>
        /// Reklam beyan listesi döndürür
        /// </summary>
        /// <param name="pType">ReklamBeyanType</param>
        /// <returns>ReklamBeyanType</returns>
        public ReklamBeyanType ReklamBeyanListesi(ReklamBeyanType pType)
        {
            ReklamBeyanType vType = new ReklamBeyanType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Only the case where both ids are exactly zero is rejected here: HataAciklama is set
            // and no table is added to Data. A negative id passes this check but adds no filter
            // below.
            if ((pType.SicilId == 0) && (pType.BagimsizBolumId == 0))
            {
                vType.HataAciklama = "Sicil veya Adres olmak zorundadır";
                return vType;
            }

            string SQL = "";
            // REKLAMSIRAADET is a placeholder 0 that the loop below fills for each declaration.
            SQL = @"SELECT BVKBEYANID, SBTBOLGEID, BEYANTARIHI, ACIKLAMA,
                            BVKSICILID, SICILKODU, SICILADI, SICILSOYADI, SICILFIRMAYETKILISI,
                            TCKIMLIKNO, VERGIDAIRESI, VERGINO,
                            BEYANKAPANMISMI, BEYANKAPANISTARIHI, KAPANISNEDENI,
                            BINAID, BINANO, BINAKPSKODU, BAGBOLUMID, BAGBOLUMKPSKODU, ADRESNO, BEYANADRES,
                            0 AS REKLAMSIRAADET
                     FROM V_BVKBEYANADRES
                     WHERE BVKBEYANID > 0
                           AND BEYANTIPI = 9 ";
            // When both ids are positive, both conditions apply, so a declaration must match the
            // registry and the independent unit together.
            if (pType.SicilId > 0) SQL = SQL + " AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pType.SicilId);
            if (pType.BagimsizBolumId > 0) SQL = SQL + " AND BAGBOLUMID = " + SqlVtIslem.SqlKolonEkle(pType.BagimsizBolumId);
            // BEYANSIRA orders the declarations within the same ADRESNO; it is used only for
            // sorting and is not among the selected columns.
            SQL = SQL + @" ORDER BY ADRESNO, BEYANSIRA ";

            DataTable dt = new DataTable();

            dt = VtIslem.ExecuteReader(SQL);
            dt.TableName = "BEYANLISTESI";

            // Runs one COUNT query on BVKBEYANKAPSAMREKLAM for each declaration, which is the same
            // table ReklamKapsamListesi lists for a single BeyanId.
            foreach (DataRow dr in dt.Rows)
            {
                long BvkBeyanId = ObjeDonustur.KentLong(dr["BVKBEYANID"]);
                SQL = @"SELECT COUNT(BVKBEYANID) AS ADET
                         FROM BVKBEYANKAPSAMREKLAM
                         WHERE ID > 0
                               AND BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(BvkBeyanId);
                int ReklamSiraAdet = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(SQL));
                dr["REKLAMSIRAADET"] = ReklamSiraAdet;
            }

            vType.Data.Tables.Add(dt);

            return vType;
        }

        /// <summary>
        /// Reklam kapsamı ve reklam miktarı listesi listesi döndürür
        /// </summary>
        /// <param name="pType">ReklamKapsamType</param>
        /// <returns>ReklamKapsamType</returns>
        public ReklamKapsamType ReklamKapsamListesi(ReklamKapsamType pType)
        {
            ReklamKapsamType vType = new ReklamKapsamType();


            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            BireyKurum.WS.CIslem.BvkBeyanCI beyanCI = new BireyKurum.WS.CIslem.BvkBeyanCI();
            // OkuId loads the declaration by BeyanId. If KayitVarmi is false, the method returns
            // an error text without running the item query.
            BireyKurum.Lib.CLib.BvkBeyanCL beyanCL = beyanCI.OkuId(pType.BeyanId);
            if (!beyanCL.KayitVarmi)
            {
                vType.HataAciklama = "Reklamın beyanı tanımlı değil";
                return vType;
            }


            string SQL = "";
            // The join to SBTVERGIKALEMI supplies V.ADI, the tax item name that
            // ReklamVergiKalemiListeSV also lists. A row whose SBTVERGIKALEMIID has no match there
            // is left out of the result.
            SQL = @"SELECT K.ID, K.REKLAMSIRA, V.ADI, K.EBAT1, K.EBAT2, K.TOPLAMALAN,
                            K.YON, K.ADET, K.BEYANTARIHI, K.BASLAMATARIHI, K.ASILISTARIHI, K.BITISTARIHI,
                            K.ACIKLAMA
                     FROM BVKBEYANKAPSAMREKLAM K, SBTVERGIKALEMI V
                     WHERE K.BVKBEYANID > 0
                           AND K.SBTVERGIKALEMIID = V.ID
                           AND K.BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(pType.BeyanId) + @"
                     ORDER BY K.REKLAMSIRA";

            DataTable dt = new DataTable();

            dt = VtIslem.ExecuteReader(SQL);
            // Named REKLAMLISTESI so the caller can find the table inside Data.
            dt.TableName = "REKLAMLISTESI";
            vType.Data.Tables.Add(dt);

            return vType;
        }

    }
}
