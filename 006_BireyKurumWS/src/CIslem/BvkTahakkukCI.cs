/*
 * Reads and writes three linked tables, BVKTAHAKKUKNO, BVKTAHAKKUKBASLIK and BVKTAHAKKUKDETAY,
 * through VtIslem, building each query by appending values from SqlVtIslem.SqlKolonEkle to a SQL
 * string. The OkuId readers each fill one model object from a row and load related rows as they
 * go: a detail read loads its header and its SbtVergiKalemiCI tax item, and a header read loads
 * its number row and its BvkBeyanCI declaration. The key and lookup readers fetch only IDs and
 * then delegate to the OkuId readers. TahakkukKayit validates its input, takes the next number for
 * a module and year, and inserts a number row, then a header, then the qualifying details, in that
 * order because each later row needs the ID of the one before it. The MAX-based helpers supply the
 * next numbers that TahakkukKayit writes.
 */
using BelmeRo.WS.Vt;
using Kent.Common;
using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CIslem;
using SabitTanitimlar.WS.CIslem;
using BireyKurum.Lib.CLib;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib;


namespace BireyKurum.WS.CIslem
{
    /// <summary>
    /// Declares no fields, so an instance holds no state, and TahakkukKayit can call the MAX
    /// helpers on a fresh instance.
    /// </summary>
    public class BvkTahakkukCI
    {
        #region BvkTahakkukNo 
        /// <summary>
        /// Runs one SELECT * on BVKTAHAKKUKNO by ID and copies every column into a new
        /// BvkTahakkukNoCL, passing each assigned value to SetDegisenler. When no row matches, the
        /// method returns the new instance untouched and does not set KayitVarmi, so callers test
        /// KayitVarmi rather than null.
        /// </summary>
        public BvkTahakkukNoCL TahakkukNoOkuId(long id)
        {

            BvkTahakkukNoCL tahakkukNo = new BvkTahakkukNoCL();

            // The ID > 0 filter lets every later condition begin with AND, and it also drops any
            // row whose ID is zero or negative.
            string sql = "Select * FROM BVKTAHAKKUKNO WHERE ID > 0 ";
            sql += "AND ID = " + SqlVtIslem.SqlKolonEkle(id);

            DataTable tbl = null;

            tbl = VtIslem.ExecuteReader(sql);

            if (tbl.Rows.Count > 0)
            {
                // If more than one row came back, each pass overwrites the same object, so the
                // last row's values are the ones returned.
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    tahakkukNo.KayitVarmi = true;
                    // An assignment expression yields the value it assigns, so the property is set
                    // first and SetDegisenler then receives that same value.
                    tahakkukNo.SetDegisenler(tahakkukNo.Id = ObjeDonustur.KentDbLong(tbl.Rows[i]["ID"]));
                    tahakkukNo.SetDegisenler(tahakkukNo.ModulKodu = ObjeDonustur.KentDbInt(tbl.Rows[i]["MODULKODU"]));
                    tahakkukNo.SetDegisenler(tahakkukNo.Yili = ObjeDonustur.KentDbInt(tbl.Rows[i]["YILI"]));
                    tahakkukNo.SetDegisenler(tahakkukNo.TahakkukNo = ObjeDonustur.KentDbInt(tbl.Rows[i]["TAHAKKUKNO"]));
                    tahakkukNo.SetDegisenler(tahakkukNo.LogIslemNo = ObjeDonustur.KentString(tbl.Rows[i]["LOGISLEMNO"]));
                    tahakkukNo.SetDegisenler(tahakkukNo.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(tbl.Rows[i]["ILKKAYITKULLANICIID"]));
                    tahakkukNo.SetDegisenler(tahakkukNo.SonKayitKullaniciId = ObjeDonustur.KentDbLong(tbl.Rows[i]["SONKAYITKULLANICIID"]));
                    tahakkukNo.SetDegisenler(tahakkukNo.IlkKayitTarihi = ObjeDonustur.KentDbDate(tbl.Rows[i]["ILKKAYITTARIHI"]));
                    tahakkukNo.SetDegisenler(tahakkukNo.SonKayitTarihi = ObjeDonustur.KentDbDate(tbl.Rows[i]["SONKAYITTARIHI"]));
                    tahakkukNo.SetDegisenler(tahakkukNo.LinkId = ObjeDonustur.KentDbLong(tbl.Rows[i]["LINKID"]));
                }
            }

            return tahakkukNo;
        }
        /// <summary>
        /// Resolves module code, year and number to an ID with a narrow SELECT ID, then loads the
        /// full row through TahakkukNoOkuId, so a hit costs two queries. With no match it returns
        /// the fresh empty object; with several matches it returns the last one read.
        /// </summary>
        public BvkTahakkukNoCL TahakkukNoOkuKey(int modulKodu, int yili, long tahakkukNo)
        {

            BvkTahakkukNoCL tahakkukNoCL = new BvkTahakkukNoCL();

            string sql = "Select ID FROM BVKTAHAKKUKNO WHERE ID > 0 ";
            sql += " AND MODULKODU = " + SqlVtIslem.SqlKolonEkle(modulKodu);
            sql += " AND YILI = " + SqlVtIslem.SqlKolonEkle(yili);
            sql += " AND TAHAKKUKNO = " + SqlVtIslem.SqlKolonEkle(tahakkukNo);

            DataTable tbl = null;

            tbl = VtIslem.ExecuteReader(sql);

            if (tbl.Rows.Count > 0)
            {
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    tahakkukNoCL = TahakkukNoOkuId(ObjeDonustur.KentLong(tbl.Rows[i]["ID"]));
                }
            }

            return tahakkukNoCL;
        }
        /// <summary>
        /// Returns the highest TAHAKKUKNO for one module code and year, and TahakkukKayit adds 1 to
        /// it, so numbering runs separately for each module and each year. For example, if a module
        /// and year already hold numbers 1 to 41, this returns 41 and the next row is written as
        /// 42.
        /// </summary>
        public long TahakkukNoSonTahakkukNo(int modulKodu, int yili)
        {

            long durum = 0;

            // MAX over zero matching rows still returns one row, with NOSU NULL, so the result in
            // that case depends on how ObjeDonustur.KentLong converts a database null.
            string sql = "Select MAX(TAHAKKUKNO) AS NOSU FROM BVKTAHAKKUKNO WHERE ID > 0 ";
            sql += " AND MODULKODU = " + SqlVtIslem.SqlKolonEkle(modulKodu);
            sql += " AND YILI = " + SqlVtIslem.SqlKolonEkle(yili);

            DataTable tbl = null;

            tbl = VtIslem.ExecuteReader(sql);

            if (tbl.Rows.Count > 0)
            {
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    durum = ObjeDonustur.KentLong(tbl.Rows[i]["NOSU"]);
                }
            }

            return durum;

        }
        #endregion

        #region  //Tahakkuk Başlık

        /// <summary>
        /// Loads one header row by ID and, for each match, also loads its number row through
        /// TahakkukNoOkuId and its declaration through BvkBeyanCI.OkuId, so one call issues at
        /// least three queries. KayitVarmi marks a found row, and an unmatched ID returns the new
        /// empty object.
        /// </summary>
        public BvkTahakkukBaslikCL TahakkukBaslikOkuId(long id)
        {

            BvkTahakkukBaslikCL tahakkukBaslik = new BvkTahakkukBaslikCL();

            string sql = "Select * FROM BVKTAHAKKUKBASLIK WHERE ID > 0 ";
            sql += "AND ID = " + SqlVtIslem.SqlKolonEkle(id);

            DataTable tbl = null;

            tbl = VtIslem.ExecuteReader(sql);

            if (tbl.Rows.Count > 0)
            {
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    tahakkukBaslik.KayitVarmi = true;
                    tahakkukBaslik.SetDegisenler(tahakkukBaslik.Id = ObjeDonustur.KentDbLong(tbl.Rows[i]["ID"]));
                    tahakkukBaslik.SetDegisenler(tahakkukBaslik.TahakkukNoId = ObjeDonustur.KentDbLong(tbl.Rows[i]["BVKTAHAKKUKNOID"]));
                    // TahakkukNoId must be assigned on the line above before this call, because
                    // the nested read takes it as its key.
                    tahakkukBaslik.SetDegisenler(tahakkukBaslik.TahakkukNo = this.TahakkukNoOkuId(tahakkukBaslik.TahakkukNoId));
                    tahakkukBaslik.SetDegisenler(tahakkukBaslik.BeyanId = ObjeDonustur.KentDbLong(tbl.Rows[i]["BVKBEYANID"]));
                   // Unlike the neighbouring lines, the loaded declaration object is assigned
                   // directly and is not passed to SetDegisenler.
                   tahakkukBaslik.Beyan = new BireyKurum.WS.CIslem.BvkBeyanCI().OkuId(tahakkukBaslik.BeyanId);
                    tahakkukBaslik.SetDegisenler(tahakkukBaslik.TahakkukTarihi = ObjeDonustur.KentDbDate(tbl.Rows[i]["TAHAKKUKTARIHI"]));
                    tahakkukBaslik.SetDegisenler(tahakkukBaslik.IslemTarihi = ObjeDonustur.KentDbDate(tbl.Rows[i]["ISLEMTARIHI"]));
                    tahakkukBaslik.SetDegisenler(tahakkukBaslik.VtTarihi = ObjeDonustur.KentDbDate(tbl.Rows[i]["VTTARIHI"]));
                    tahakkukBaslik.SetDegisenler(tahakkukBaslik.LogIslemNo = ObjeDonustur.KentString(tbl.Rows[i]["LOGISLEMNO"]));
                    tahakkukBaslik.SetDegisenler(tahakkukBaslik.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(tbl.Rows[i]["ILKKAYITKULLANICIID"]));
                    tahakkukBaslik.SetDegisenler(tahakkukBaslik.SonKayitKullaniciId = ObjeDonustur.KentDbLong(tbl.Rows[i]["SONKAYITKULLANICIID"]));
                    tahakkukBaslik.SetDegisenler(tahakkukBaslik.IlkKayitTarihi = ObjeDonustur.KentDbDate(tbl.Rows[i]["ILKKAYITTARIHI"]));
                    tahakkukBaslik.SetDegisenler(tahakkukBaslik.SonKayitTarihi = ObjeDonustur.KentDbDate(tbl.Rows[i]["SONKAYITTARIHI"]));
                    tahakkukBaslik.SetDegisenler(tahakkukBaslik.LinkId = ObjeDonustur.KentDbLong(tbl.Rows[i]["LINKID"]));
                }
            }

            return tahakkukBaslik;
        }
        /// <summary>
        /// Finds the header for a declaration through BVKBEYANID and loads it with
        /// TahakkukBaslikOkuId. If several headers share that declaration, the last row is kept,
        /// and because the query has no ORDER BY, the database decides which row that is.
        /// </summary>
        public BvkTahakkukBaslikCL TahakkukBaslikBeyanOkuId(long id)
        {

            BvkTahakkukBaslikCL tahakkukBaslik = new BvkTahakkukBaslikCL();

            string sql = "Select ID FROM BVKTAHAKKUKBASLIK WHERE ID > 0 ";
            sql += "AND BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(id);

            DataTable tbl = null;

            tbl = VtIslem.ExecuteReader(sql);

            if (tbl.Rows.Count > 0)
            {
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    tahakkukBaslik = TahakkukBaslikOkuId(ObjeDonustur.KentLong(tbl.Rows[i]["ID"]));
                }
            }

            return tahakkukBaslik;
        }
        /// <summary>
        /// Uses the same two-step lookup as the declaration variant, keyed on BVKTAHAKKUKNOID, the
        /// link TahakkukKayit writes from a header to its number row.
        /// </summary>
        public BvkTahakkukBaslikCL TahakkukBaslikTahakkukNoOkuId(long id)
        {

            BvkTahakkukBaslikCL tahakkukBaslik = new BvkTahakkukBaslikCL();

            string sql = "Select ID FROM BVKTAHAKKUKBASLIK WHERE ID > 0 ";
            sql += "AND BVKTAHAKKUKNOID = " + SqlVtIslem.SqlKolonEkle(id);

            DataTable tbl = null;

            tbl = VtIslem.ExecuteReader(sql);

            if (tbl.Rows.Count > 0)
            {
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    tahakkukBaslik = TahakkukBaslikOkuId(ObjeDonustur.KentLong(tbl.Rows[i]["ID"]));
                }
            }

            return tahakkukBaslik;
        }

        #endregion

        #region  //Tahakkuk Detay

        /// <summary>
        /// Loads one detail row by ID together with its header and its tax item, and the header
        /// read in turn loads the number row and the declaration, so one detail read sets off a
        /// chain of queries. Amounts are copied as stored, and nothing here recomputes NetMatrah,
        /// Vergi, Tutar or Toplam from the other columns.
        /// </summary>
        public BvkTahakkukDetayCL TahakkukDetayOkuId(long id)
        {
            BvkTahakkukDetayCL tahakkukDetay = new BvkTahakkukDetayCL();

            string sql = "Select * FROM BVKTAHAKKUKDETAY WHERE ID > 0 ";
            sql += "AND ID = " + SqlVtIslem.SqlKolonEkle(id);


            DataTable tbl = null;

            tbl = VtIslem.ExecuteReader(sql);

            if (tbl.Rows.Count > 0)
            {
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    tahakkukDetay.KayitVarmi = true;
                    tahakkukDetay.SetDegisenler(tahakkukDetay.Id = ObjeDonustur.KentDbLong(tbl.Rows[i]["ID"]));
                    tahakkukDetay.SetDegisenler(tahakkukDetay.TahakkukBaslikId = ObjeDonustur.KentDbLong(tbl.Rows[i]["BVKTAHAKKUKBASLIKID"]));
                    // Because the header is read here, TahakkukDetayList loads the same header,
                    // number row and declaration again for every detail of that header.
                    tahakkukDetay.SetDegisenler(tahakkukDetay.TahakkukBaslik = this.TahakkukBaslikOkuId(tahakkukDetay.TahakkukBaslikId));
                    tahakkukDetay.SetDegisenler(tahakkukDetay.VergiKalemiId = ObjeDonustur.KentDbLong(tbl.Rows[i]["SBTVERGIKALEMIID"]));
                    // Like Beyan in the header read, this is assigned without SetDegisenler, and
                    // it relies on VergiKalemiId having been set on the line above.
                    tahakkukDetay.VergiKalemi = new SbtVergiKalemiCI().OkuId(tahakkukDetay.VergiKalemiId);
                    tahakkukDetay.SetDegisenler(tahakkukDetay.VadeTarihi = ObjeDonustur.KentDbDate(tbl.Rows[i]["VADETARIHI"]));
                    tahakkukDetay.SetDegisenler(tahakkukDetay.TahakkukSira = ObjeDonustur.KentDbLong(tbl.Rows[i]["TAHAKKUKSIRA"]));
                    tahakkukDetay.SetDegisenler(tahakkukDetay.BeyanAltSira = ObjeDonustur.KentDbLong(tbl.Rows[i]["BEYANALTSIRA"]));
                    tahakkukDetay.SetDegisenler(tahakkukDetay.Yili = ObjeDonustur.KentDbInt(tbl.Rows[i]["YILI"]));
                    tahakkukDetay.SetDegisenler(tahakkukDetay.Donem = ObjeDonustur.KentDbInt(tbl.Rows[i]["DONEM"]));
                    tahakkukDetay.SetDegisenler(tahakkukDetay.DonemSira = ObjeDonustur.KentDbInt(tbl.Rows[i]["DONEMSIRA"]));
                    tahakkukDetay.SetDegisenler(tahakkukDetay.TaksitNo = ObjeDonustur.KentDbInt(tbl.Rows[i]["TAKSITNO"]));
                    tahakkukDetay.SetDegisenler(tahakkukDetay.Carpan = ObjeDonustur.KentDbDecimal(tbl.Rows[i]["CARPAN"]));
                    tahakkukDetay.SetDegisenler(tahakkukDetay.Bolen = ObjeDonustur.KentDbDecimal(tbl.Rows[i]["BOLEN"]));
                    tahakkukDetay.SetDegisenler(tahakkukDetay.Matrah = ObjeDonustur.KentDbDecimal(tbl.Rows[i]["MATRAH"]));
                    tahakkukDetay.SetDegisenler(tahakkukDetay.Muafiyet = ObjeDonustur.KentDbDecimal(tbl.Rows[i]["MUAFIYET"]));
                    tahakkukDetay.SetDegisenler(tahakkukDetay.NetMatrah = ObjeDonustur.KentDbDecimal(tbl.Rows[i]["NETMATRAH"]));
                    tahakkukDetay.SetDegisenler(tahakkukDetay.Vergi = ObjeDonustur.KentDbDecimal(tbl.Rows[i]["VERGI"]));
                    tahakkukDetay.SetDegisenler(tahakkukDetay.Tutar = ObjeDonustur.KentDbDecimal(tbl.Rows[i]["TUTAR"]));
                    tahakkukDetay.SetDegisenler(tahakkukDetay.Kdv = ObjeDonustur.KentDbDecimal(tbl.Rows[i]["Kdv"]));
                    tahakkukDetay.SetDegisenler(tahakkukDetay.Toplam = ObjeDonustur.KentDbDecimal(tbl.Rows[i]["TOPLAM"]));
                    tahakkukDetay.SetDegisenler(tahakkukDetay.TahakkukTecilBaslikId = ObjeDonustur.KentDbLong(tbl.Rows[i]["BVKTAHAKKUKTECILBASLIKID"]));
                    tahakkukDetay.SetDegisenler(tahakkukDetay.TahakkukTecilBaslikIdIptGel = ObjeDonustur.KentDbLong(tbl.Rows[i]["BVKTAHAKKUKTECILBASLIKIDIPTGEL"]));
                    tahakkukDetay.SetDegisenler(tahakkukDetay.SuEndexId = ObjeDonustur.KentDbLong(tbl.Rows[i]["SUENDEXID"]));
                    tahakkukDetay.SetDegisenler(tahakkukDetay.LogIslemNo = ObjeDonustur.KentString(tbl.Rows[i]["LOGISLEMNO"]));
                    tahakkukDetay.SetDegisenler(tahakkukDetay.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(tbl.Rows[i]["ILKKAYITKULLANICIID"]));
                    tahakkukDetay.SetDegisenler(tahakkukDetay.SonKayitKullaniciId = ObjeDonustur.KentDbLong(tbl.Rows[i]["SONKAYITKULLANICIID"]));
                    tahakkukDetay.SetDegisenler(tahakkukDetay.IlkKayitTarihi = ObjeDonustur.KentDbDate(tbl.Rows[i]["ILKKAYITTARIHI"]));
                    tahakkukDetay.SetDegisenler(tahakkukDetay.SonKayitTarihi = ObjeDonustur.KentDbDate(tbl.Rows[i]["SONKAYITTARIHI"]));
                    tahakkukDetay.SetDegisenler(tahakkukDetay.LinkId = ObjeDonustur.KentDbLong(tbl.Rows[i]["LINKID"]));
                }
            }

            return tahakkukDetay;
        }
        /// <summary>
        /// Matches a detail on the five columns that TahakkukKayit sends as its first column list
        /// for BVKTAHAKKUKDETAY, then loads the full row through TahakkukDetayOkuId. It returns the
        /// new empty object when nothing matches.
        /// </summary>
        public BvkTahakkukDetayCL TahakkukDetayOkuKey(long tahakkukBaslikId, long vergiKalemiId, DateTime? vadeTarihi, long tahakkukSira, long beyanAltSira)
        {
            BvkTahakkukDetayCL tahakkukDetay = new BvkTahakkukDetayCL();

            string sql = "Select ID FROM BVKTAHAKKUKDETAY WHERE ID > 0  ";

            sql += "AND BVKTAHAKKUKBASLIKID = " + SqlVtIslem.SqlKolonEkle(tahakkukBaslikId);
            sql += " AND SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(vergiKalemiId);
            sql += " AND VADETARIHI = " + SqlVtIslem.SqlKolonEkle(vadeTarihi);
            sql += " AND TAHAKKUKSIRA = " + SqlVtIslem.SqlKolonEkle(tahakkukSira);
            sql += " AND BEYANALTSIRA = " + SqlVtIslem.SqlKolonEkle(beyanAltSira);


            DataTable tbl = null;

            tbl = VtIslem.ExecuteReader(sql);

            if (tbl.Rows.Count > 0)
            {
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    tahakkukDetay = TahakkukDetayOkuId(ObjeDonustur.KentLong(tbl.Rows[i]["ID"]));
                }
            }

            return tahakkukDetay;
        }
        /// <summary>
        /// Returns the highest TAHAKKUKSIRA among details that share header, tax item and due date,
        /// and TahakkukKayit adds 1 to it, so sequence numbers count separately for each such
        /// triple. For example, two details with the same header and tax item but different due
        /// dates each get the next number of their own triple.
        /// </summary>
        public long TahakkukDetaySonSiraNo(long tahakkukBaslikId, long vergiKalemiId, DateTime? vadeTarihi)
        {
            long sonSira = 0;

            // As in TahakkukNoSonTahakkukNo, a group with no rows yields a NULL maximum, and the
            // result then depends on how KentLong converts it.
            string sql = "Select MAX(TAHAKKUKSIRA) AS NOSU FROM BVKTAHAKKUKDETAY WHERE ID > 0  ";

            sql += "AND BVKTAHAKKUKBASLIKID = " + SqlVtIslem.SqlKolonEkle(tahakkukBaslikId);
            sql += " AND SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(vergiKalemiId);
            sql += " AND VADETARIHI = " + SqlVtIslem.SqlKolonEkle(vadeTarihi);

            DataTable tbl = null;

            tbl = VtIslem.ExecuteReader(sql);

            if (tbl.Rows.Count > 0)
            {
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    sonSira = ObjeDonustur.KentLong(tbl.Rows[i]["NOSU"]);
                }
            }

            return sonSira;

        }
        #endregion

        /// <summary>
        /// Returns every detail of one header as fully loaded objects, sorted by due date, and
        /// returns an empty list, never null, when the header has no details. Each ID goes through
        /// TahakkukDetayOkuId, so every element repeats the nested header, number row, declaration
        /// and tax item reads.
        /// </summary>
        public List<BvkTahakkukDetayCL> TahakkukDetayList(long paramTahakkukBaslikId)
        {
            List<BvkTahakkukDetayCL> tahakkukDetay = new List<BvkTahakkukDetayCL>();
            BvkTahakkukDetayCL tahakkukDetayCL = new BvkTahakkukDetayCL();

            string sql = "Select ID ";
            sql += "FROM BVKTAHAKKUKDETAY ";
            sql += "WHERE ID > 0 ";
            sql += "AND BVKTAHAKKUKBASLIKID =  " + SqlVtIslem.SqlKolonEkle(paramTahakkukBaslikId);
            // VADETARIHI is the only sort key, so details with the same due date come back in
            // whatever order the database chooses.
            sql += " ORDER BY VADETARIHI ";

            DataTable tbl = VtIslem.ExecuteReader(sql);
            if (tbl.Rows.Count > 0)
            {
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    tahakkukDetayCL = new BvkTahakkukDetayCL();
                    tahakkukDetayCL = this.TahakkukDetayOkuId(ObjeDonustur.KentLong(tbl.Rows[i]["ID"]));
                    tahakkukDetay.Add(tahakkukDetayCL);
                }
            }

            return tahakkukDetay;
        }

        /// <summary>
        /// Inserts one number row, one header row and the qualifying detail rows for a declaration,
        /// and returns an empty string on success. If a check fails first, it returns an error
        /// message ending with the method name, and no row has been inserted at that point. pDetay
        /// must not be null, since its Count is read on the first line. Each insert goes through
        /// VtIslem.VtDorlezaIdSEQ with the ID column seeded as 0, and the ID returned from one
        /// insert becomes the foreign key of the next table.
        /// </summary>
        public string TahakkukKayit(int pModulKodu,
                                    long pBeyanId,
                                    DateTime? pTahakkukTarihi,
                                    List<BvkTahakkukDetayCL> pDetay,
                                    ServisIstek pIstek)
        {
            // The first detail's LogIslemNo is stamped on every row this call inserts, including
            // the number and header rows. The conditional only guards the index, because an empty
            // list returns at the next check anyway.
            string logIslemNo = pDetay.Count > 0 ? pDetay[0].LogIslemNo : "";
            string retVal = "";

            // An empty detail list is rejected before any lookup or insert, so no number or header
            // row is created for it.
            if (!(pDetay.Count > 0))
            {
                retVal = "Tahakkuk detay kayıtları mevcut değil(BvkTahakkukCI_TahakkukKayit)";
                return retVal;
            }

            // The declaration is loaded only so KayitVarmi can be checked, and none of its data is
            // copied.
            BvkBeyanCL kbbb = new BireyKurum.WS.CIslem.BvkBeyanCI().OkuId(pBeyanId);
            if (!kbbb.KayitVarmi)
            {
                retVal = "Beyan Id nosu tanımlı değil(BvkTahakkukCI_TahakkukKayit)";
                return retVal;
            }

            // The year taken from this date drives the number sequence, so the date has to be
            // validated before KentDateYil reads it.
            if (!ObjeDonustur.KentIsDate(pTahakkukTarihi))
            {
                retVal = "Tahakkuk tarihi tanımlı değil(BvkTahakkukCI_TahakkukKayit)";
                return retVal;
            }

            KentIdReturn retIdCIDr = new KentIdReturn();
            int tahakkukYili = ObjeDonustur.KentDateYil(pTahakkukTarihi);

            BvkTahakkukNoCL tCl = new BvkTahakkukNoCL();
            // The next number is the current maximum for this module and year plus 1, read in a
            // separate query before the insert.
            long tahakkukNo = new BvkTahakkukCI().TahakkukNoSonTahakkukNo(pModulKodu, tahakkukYili) + 1;
            // The first column list carries the module code, the year and the computed number, and
            // the second carries the audit columns from pIstek and the log number. The returned
            // KentIdReturn supplies PkValue as the new row ID and UiValue as the number.
            retIdCIDr = VtIslem.VtDorlezaIdSEQ("BVKTAHAKKUKNO",
                                                                  new KentColumn { ColAd = "ID", ColValue = 0 },
                                                                  KentIdIslemTuru.IdArttirKeyArttir,
                                                                  new List<KentColumn>
                                                                  {
                                                                      new KentColumn {ColAd="MODULKODU",ColValue=pModulKodu},
                                                                      new KentColumn {ColAd="YILI",ColValue=tahakkukYili},
                                                                      new KentColumn {ColAd="TAHAKKUKNO",ColValue=tahakkukNo},
                                                                  },
                                                                  new List<KentColumn>
                                                                  {
                                                                      new KentColumn {ColAd="ILKKAYITKULLANICIID",ColValue=pIstek.KullaniciId},
                                                                      new KentColumn {ColAd="ILKKAYITTARIHI",ColValue=pIstek.SistemTarih},
                                                                      new KentColumn {ColAd="SONKAYITKULLANICIID",ColValue=pIstek.KullaniciId},
                                                                      new KentColumn {ColAd="SONKAYITTARIHI",ColValue=pIstek.SistemTarih},
                                                                      new KentColumn {ColAd="LINKID",ColValue=pIstek.LinkNo},
                                                                      new KentColumn {ColAd="LOGISLEMNO",ColValue=logIslemNo},
                                                                  }
                                                                  );

            // tCl mirrors the inserted number row, and its Id is the value that links the header
            // to that row.
            tCl.SetDegisenler(tCl.Id = retIdCIDr.PkValue);
            tCl.SetDegisenler(tCl.ModulKodu = pModulKodu);
            tCl.SetDegisenler(tCl.Yili = tahakkukYili);
            // The number comes from the UiValue reported by the insert call, not from the local
            // tahakkukNo.
            tCl.SetDegisenler(tCl.TahakkukNo = ObjeDonustur.KentLong(retIdCIDr.UiValue));

            // The header model mirrors the columns sent in the insert below and keeps Id 0 until
            // that insert returns. Yili is set here, although TahakkukBaslikOkuId does not read
            // YILI back.
            BvkTahakkukBaslikCL tBCl = new BvkTahakkukBaslikCL();
            tBCl = new BvkTahakkukBaslikCL();
            tBCl.SetDegisenler(tBCl.Id = 0);
            tBCl.SetDegisenler(tBCl.Yili = tahakkukYili);
            tBCl.SetDegisenler(tBCl.TahakkukNoId = tCl.Id);
            tBCl.SetDegisenler(tBCl.BeyanId = pBeyanId);
            // Three dates are kept apart: TAHAKKUKTARIHI comes from the caller, ISLEMTARIHI from
            // pIstek.Tarih, and VTTARIHI from VtIslem.VtOracleTarih, while the audit columns use
            // pIstek.SistemTarih.
            tBCl.SetDegisenler(tBCl.TahakkukTarihi = ObjeDonustur.KentDate(pTahakkukTarihi));
            tBCl.SetDegisenler(tBCl.IslemTarihi = ObjeDonustur.KentDate(pIstek.Tarih));
            tBCl.SetDegisenler(tBCl.VtTarihi = VtIslem.VtOracleTarih());
            tBCl.SetDegisenler(tBCl.LogIslemNo = logIslemNo);
            tBCl.SetDegisenler(tBCl.LinkId = pIstek.LinkNo);
            tBCl.SetDegisenler(tBCl.IlkKayitKullaniciId = pIstek.KullaniciId);
            tBCl.SetDegisenler(tBCl.IlkKayitTarihi = pIstek.SistemTarih);
            tBCl.SetDegisenler(tBCl.SonKayitKullaniciId = pIstek.KullaniciId);
            tBCl.SetDegisenler(tBCl.SonKayitTarihi = pIstek.SistemTarih);


            // KayitEdildimi stays false until the insert returns and the new ID has been copied
            // in.
            tBCl.KayitEdildimi = false;
            // The header insert passes null for the first column list and uses
            // KentIdIslemTuru.IdArttirKeyYok, unlike the number and detail inserts, which use IdArttirKeyArttir.
            retIdCIDr = VtIslem.VtDorlezaIdSEQ("BVKTAHAKKUKBASLIK",
                                                                new KentColumn { ColAd = "ID", ColValue = 0 },
                                                                KentIdIslemTuru.IdArttirKeyYok,
                                                                null,
                                                                new List<KentColumn>
                                                                  {
                                                                      new KentColumn {ColAd="YILI",ColValue=tahakkukYili},
                                                                      new KentColumn {ColAd="BVKTAHAKKUKNOID",ColValue=tCl.Id},
                                                                      new KentColumn {ColAd="BVKBEYANID",ColValue=pBeyanId},
                                                                      new KentColumn {ColAd="TAHAKKUKTARIHI",ColValue=ObjeDonustur.KentDate(pTahakkukTarihi)},
                                                                      new KentColumn {ColAd="ISLEMTARIHI",ColValue=ObjeDonustur.KentDate(pIstek.Tarih)},
                                                                      new KentColumn {ColAd="VTTARIHI",ColValue=VtIslem.VtOracleTarih()},
                                                                      new KentColumn {ColAd="ILKKAYITKULLANICIID",ColValue=pIstek.KullaniciId},
                                                                      new KentColumn {ColAd="ILKKAYITTARIHI",ColValue=pIstek.SistemTarih},
                                                                      new KentColumn {ColAd="SONKAYITKULLANICIID",ColValue=pIstek.KullaniciId},
                                                                      new KentColumn {ColAd="SONKAYITTARIHI",ColValue=pIstek.SistemTarih},
                                                                      new KentColumn {ColAd="LINKID",ColValue=pIstek.LinkNo},
                                                                      new KentColumn {ColAd="LOGISLEMNO",ColValue=logIslemNo},
                                                                  }
                                                                  );

            // This ID becomes BVKTAHAKKUKBASLIKID for every detail inserted in the loop below.
            tBCl.SetDegisenler(tBCl.Id = retIdCIDr.PkValue);
            tBCl.KayitEdildimi = true;

            BvkTahakkukDetayCL tDetayCl = new BvkTahakkukDetayCL();
            // Only details that pass every condition are inserted, and the others are skipped
            // without any message, so the method can return an empty string even when no detail
            // row was written.
            foreach (BvkTahakkukDetayCL tTahakkukdetayCl in pDetay)
            {
                // A detail qualifies only when its Id is 0, its Toplam is positive, its due date
                // is a valid date, its VergiKalemiId is positive and the header insert produced a
                // positive ID. For example, a detail with Toplam 0 or VergiKalemiId 0 is passed
                // over.
                if (ObjeDonustur.KentLong(tTahakkukdetayCl.Id) == 0 &&
                    ObjeDonustur.KentDecimal(tTahakkukdetayCl.Toplam) > 0 &&
                    ObjeDonustur.KentIsDate(tTahakkukdetayCl.VadeTarihi) &&
                    tBCl.Id > 0 &&
                    tTahakkukdetayCl.VergiKalemiId > 0)
                {
                    tDetayCl = new BvkTahakkukDetayCL();
                    tDetayCl.SetDegisenler(tDetayCl.TahakkukBaslikId = tBCl.Id);
                    tDetayCl.SetDegisenler(tDetayCl.VergiKalemiId = tTahakkukdetayCl.VergiKalemiId);
                    tDetayCl.SetDegisenler(tDetayCl.VadeTarihi = tTahakkukdetayCl.VadeTarihi);
                    tDetayCl.SetDegisenler(tDetayCl.BeyanAltSira = tTahakkukdetayCl.BeyanAltSira);
                    // The sequence is read for each detail after the previous detail's insert, so
                    // details that share header, tax item and due date get consecutive numbers.
                    // For example, if the stored maximum reads as 3, the first such detail gets 4,
                    // and a second one with the same triple then reads 4 and gets 5.
                    Int64 tmpIntveSira = new BvkTahakkukCI().TahakkukDetaySonSiraNo(tDetayCl.TahakkukBaslikId, tDetayCl.VergiKalemiId, tDetayCl.VadeTarihi) + 1;
                    // The first list holds the five columns that TahakkukDetayOkuKey later matches
                    // on. In the second list, BAKIYE starts equal to TOPLAM, and the two
                    // BVKTAHAKKUKTECILBASLIK IDs and SUENDEXID are written as null when they are
                    // zero or negative, so a default 0 on the model is never stored as a link.
                    retIdCIDr = VtIslem.VtDorlezaIdSEQ("BVKTAHAKKUKDETAY",
                                                       new KentColumn { ColAd = "ID", ColValue = 0 },
                                                       KentIdIslemTuru.IdArttirKeyArttir,
                                                       new List<KentColumn>
                                                      {
                                                          new KentColumn {ColAd="BVKTAHAKKUKBASLIKID",ColValue=tBCl.Id},
                                                          new KentColumn {ColAd="SBTVERGIKALEMIID",ColValue=tTahakkukdetayCl.VergiKalemiId},
                                                          new KentColumn {ColAd="VADETARIHI",ColValue=tTahakkukdetayCl.VadeTarihi},
                                                          new KentColumn {ColAd="BEYANALTSIRA",ColValue=tTahakkukdetayCl.BeyanAltSira},
                                                          new KentColumn {ColAd="TAHAKKUKSIRA",ColValue=tmpIntveSira},
                                                      },
                                                       new List<KentColumn>
                                                      {
                                                          new KentColumn {ColAd="YILI",ColValue=tTahakkukdetayCl.Yili},
                                                          new KentColumn {ColAd="DONEM",ColValue=tTahakkukdetayCl.Donem},
                                                          new KentColumn {ColAd="DONEMSIRA",ColValue=tTahakkukdetayCl.DonemSira},
                                                          new KentColumn {ColAd="TAKSITNO",ColValue=tTahakkukdetayCl.TaksitNo},
                                                          new KentColumn {ColAd="CARPAN",ColValue=tTahakkukdetayCl.Carpan},
                                                          new KentColumn {ColAd="BOLEN",ColValue=tTahakkukdetayCl.Bolen},
                                                          new KentColumn {ColAd="MATRAH",ColValue=tTahakkukdetayCl.Matrah},
                                                          new KentColumn {ColAd="MUAFIYET",ColValue=tTahakkukdetayCl.Muafiyet},
                                                          new KentColumn {ColAd="NETMATRAH",ColValue=tTahakkukdetayCl.NetMatrah},
                                                          new KentColumn {ColAd="VERGI",ColValue=tTahakkukdetayCl.Vergi},
                                                          new KentColumn {ColAd="TUTAR",ColValue=tTahakkukdetayCl.Tutar},
                                                          new KentColumn {ColAd="KDV",ColValue=tTahakkukdetayCl.Kdv},
                                                          new KentColumn {ColAd="TOPLAM",ColValue=tTahakkukdetayCl.Toplam},
                                                          new KentColumn {ColAd="BAKIYE",ColValue=tTahakkukdetayCl.Toplam},
                                                          new KentColumn {ColAd="BVKTAHAKKUKTECILBASLIKID",ColValue=tTahakkukdetayCl.TahakkukTecilBaslikId<=0 ? (Int64?)null:tTahakkukdetayCl.TahakkukTecilBaslikId},
                                                          new KentColumn {ColAd="BVKTAHAKKUKTECILBASLIKIDIPTGEL",ColValue=tTahakkukdetayCl.TahakkukTecilBaslikIdIptGel<=0 ? (Int64?)null:tTahakkukdetayCl.TahakkukTecilBaslikIdIptGel},
                                                          new KentColumn {ColAd="SUENDEXID",ColValue=tTahakkukdetayCl.SuEndexId<=0 ? (Int64?)null:tTahakkukdetayCl.SuEndexId},
                                                          new KentColumn {ColAd="ILKKAYITKULLANICIID",ColValue=pIstek.KullaniciId},
                                                          new KentColumn {ColAd="ILKKAYITTARIHI",ColValue=pIstek.SistemTarih},
                                                          new KentColumn {ColAd="SONKAYITKULLANICIID",ColValue=pIstek.KullaniciId},
                                                          new KentColumn {ColAd="SONKAYITTARIHI",ColValue=pIstek.SistemTarih},
                                                          new KentColumn {ColAd="LOGISLEMNO",ColValue=logIslemNo}
                                                      }
                                                       );
                }

            }
            // retVal is still empty here, because only the early checks assign it, so an empty
            // string means every check passed.
            return retVal;
        }

        public string TahakkukBakiyeHesapla(long pBvkTahakkukDetayID)
        {
            string retVal = "";

            return retVal;
        }

    }
}
