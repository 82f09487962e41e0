/*
 * Serves the rental module's reports and lookups as service methods. Each method first passes the
 * caller's request or control object to ServisIstekIslemCI.IstekKontrol, ahead of any data access.
 * The accrual, collection and declaration list methods hand their KiraTahakkukListesiSorguKriteri
 * to the matching KiraRaporlarCI method and return its DataTable unchanged. The lookup methods
 * read one record by Kodu through a CI class and return it in a newly built reply. MenkulRapor and
 * GayriMenkulRapor assemble Oracle-style SQL text from the request fields, run it through
 * VtIslem.ExecuteReader, and return the rows as a table named RAPOR inside a new
 * MenkulRaporlariType.
 */
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using BireyKurum.Lib.CInterface;
using BireyKurum.WS.CIslem;
using Kent.Common;
using Kira.Lib.CInterface;
using Kira.Lib.CLib;
using Kira.WS.CIslem;
using Kira.WS.CRapor;
using Numarataj.Lib.CInterface;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.WS.CIslem;
using System.Data;
using System.Linq;
namespace Kira.WS.KiraServis
{
    /// <summary>
    /// Holds no fields, so each call builds its result from its own argument and what the CI
    /// classes and database return.
    /// </summary>
    public class KiraRaporlarSV : IKiraRaporlarSV
    {
        /// <summary>
        /// The request in kriter.Istek is checked first, and then the whole criteria object is
        /// passed to the data layer; this class adds no filtering of its own.
        /// </summary>
        public DataTable TahakkukListesi(KiraTahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);

            return KiraRaporlarCI.TahakkukListesi(kriter);
        }

        /// <summary>
        /// Takes the same criteria type as TahakkukListesi, and only the KiraRaporlarCI method
        /// differs; the same holds for the list methods that follow.
        /// </summary>
        public DataTable TahakkukIptalListesi(KiraTahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);

            return KiraRaporlarCI.TahakkukIptalListesi(kriter);
        }

        /// <summary>
        /// Checks the request the same way, then returns the
        /// KiraRaporlarCI.TahakkukTahsilatBakiyeListesi rows.
        /// </summary>
        public DataTable TahakkukTahsilatBakiyeListesi(KiraTahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);

            return KiraRaporlarCI.TahakkukTahsilatBakiyeListesi(kriter);
        }

        /// <summary>
        /// Collection list; same check-then-delegate sequence.
        /// </summary>
        public DataTable TahsilatListesi(KiraTahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);

            return KiraRaporlarCI.TahsilatListesi(kriter);
        }

        /// <summary>
        /// Debt list built from the same criteria; same check-then-delegate sequence.
        /// </summary>
        public DataTable TahakkukBorcListesi(KiraTahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);

            return KiraRaporlarCI.TahakkukBorcListesi(kriter);
        }

        /// <summary>
        /// Declaration list; same check-then-delegate sequence.
        /// </summary>
        public DataTable BeyanListesi(KiraTahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);

            return KiraRaporlarCI.BeyanListesi(kriter);
        }

        /// <summary>
        /// Only Kodu of the incoming Sicil is used. The reply is a new BvkSicilType whose Sicil
        /// member is the record read by that code, and its other members are left as the
        /// constructor sets them.
        /// </summary>
        public BvkSicilType SicilOkuKey(BvkSicilType ParamType) 
        {
            ServisIstekIslemCI.IstekKontrol(ParamType.ServisKontrol);

            BvkSicilType mBvkSicilType = new BvkSicilType();

            mBvkSicilType.Sicil = new BvkSicilCI().OkuKey(ParamType.Sicil.Kodu);
            // Called on the record that was just loaded, so it acts on the read values before they
            // are placed in the reply.
            mBvkSicilType.Sicil.SetDegisenlerBosalt();

            return mBvkSicilType;
        }
        /// <summary>
        /// Returns the SbtVergiKalemiCL itself rather than a wrapper, unlike SicilOkuKey; the local
        /// wrapper only carries the value to the return.
        /// </summary>
        public SbtVergiKalemiCL VergiKalemiOkuKey(SbtVergiKalemiType ParamType)
        {
            ServisIstekIslemCI.IstekKontrol(ParamType.ServisKontrol);

            SbtVergiKalemiType mSbtVergiKalemiType = new SbtVergiKalemiType();

            // Looks the tax item up by the Kodu of ParamType.VergiKalemi; nothing else from the
            // argument is read.
            mSbtVergiKalemiType.VergiKalemi = new SbtVergiKalemiCI().OkuKey(ParamType.VergiKalemi.Kodu);            

            return mSbtVergiKalemiType.VergiKalemi;
        }

        /// <summary>
        /// Fills only BolgeListe in the reply, from SbtBolgeCI.Liste called with the fixed
        /// arguments 1, 0 and an empty string.
        /// </summary>
        public MenkulRaporlariType MenkulSabitYukleme(MenkulRaporlariType pType)
        {
            MenkulRaporlariType mType = new MenkulRaporlariType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);            
            mType.BolgeListe = new SbtBolgeCI().Liste(1,0,"");
            return mType;
        }

        /// <summary>
        /// Reads a rental group by pType.GrupCl.Kodu; the reply carries only GrupCl.
        /// </summary>
        public MenkulRaporlariType MenkulGrupOkuKey(MenkulRaporlariType pType)
        {
            MenkulRaporlariType mType = new MenkulRaporlariType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            mType.GrupCl = new KiraGrupTanimiCI().OkuKey(pType.GrupCl.Kodu);
            return mType;
        }

        /// <summary>
        /// Reads a movable item by pType.MenkulCl.Kodu; the reply carries only MenkulCl.
        /// </summary>
        public MenkulRaporlariType MenkulOkuKey(MenkulRaporlariType pType)
        {
            MenkulRaporlariType mType = new MenkulRaporlariType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            mType.MenkulCl = new KiraMenkulTanimiCI().OkuKey(pType.MenkulCl.Kodu);
            return mType;
        }

        /// <summary>
        /// Builds a shared filter string, strAra, from the region and the group and item code
        /// ranges. RaporlandirmaSekli 1 to 5 then selects one query, and each case appends its own
        /// filters to strAra before splicing it after the query's first WHERE condition.
        /// </summary>
        public MenkulRaporlariType MenkulRapor(MenkulRaporlariType pType)
        {
            MenkulRaporlariType mType = new MenkulRaporlariType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string strSql = "";
            string strAra = "";
            // A filter is added only when its field is above zero, so 0 means no limit. For
            // example, BslMenkulGrupKodu 3 with BtsMenkulGrupKodu 0 yields only KGT.KODU>=3. Each
            // piece starts with " AND " because it follows a WHERE that already holds one
            // condition.
            if (pType.BolgeId>0)  strAra += " AND KB.SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(pType.BolgeId) + "";
            if (pType.BslMenkulGrupKodu > 0) strAra += " AND KGT.KODU>=" + SqlVtIslem.SqlKolonEkle(pType.BslMenkulGrupKodu) + "";
            if (pType.BtsMenkulGrupKodu > 0) strAra += " AND KGT.KODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsMenkulGrupKodu) + "";
            if (pType.BslMenkulKodu > 0) strAra += " AND KMT.KODU>=" + SqlVtIslem.SqlKolonEkle(pType.BslMenkulKodu) + "";
            if (pType.BtsMenkulKodu > 0) strAra += " AND KMT.KODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsMenkulKodu) + "";
            // The common filters must be complete before this point, because each case appends to
            // strAra and then reads it while building strSql.
            switch (pType.RaporlandirmaSekli)
            {
                // Case 1 lists item status, optionally narrowed by the year and month of the
                // contract end date.
                case 1:
                    // Year and month are compared as numbers taken from TO_CHAR. For example, Ay 3
                    // matches end dates whose month part is '03', because TO_NUMBER('03') is 3.
                    if (pType.Yili > 0) strAra += " AND TO_NUMBER(TO_CHAR(BDK.SOZLESMEBITISTARIHI,'YYYY'))=" + SqlVtIslem.SqlKolonEkle(pType.Yili) + "";
                    if (pType.Ay > 0) strAra += " AND TO_NUMBER(TO_CHAR(BDK.SOZLESMEBITISTARIHI,'MM'))=" + SqlVtIslem.SqlKolonEkle(pType.Ay) + "";

                    // ANA parses FN_MENKULDURUMU(ID) for each item. The first character becomes
                    // DURUM. The first non-dot run from position 2 becomes SICILID, or 0 when
                    // absent. The second dot-separated run becomes BVKBEYANID. A value "D12.345"
                    // would give 'D', 12 and 345. Items whose result has no first character are
                    // dropped. Statuses H, X, K and P show sicil code 0, a fixed message and an
                    // empty father name; D and B show the holder's code, name and father name. The
                    // KB subquery adds the address fields.
                    strSql = @"SELECT KGT.KODU GRUPKODU,KMT.KODU MENKULKODU,KGT.ADI GRUPADI,KMT.ADI MENKULADI,
                                KB.SICILBEYANSIRA,KB.MAHALLEADI,KB.CSBMADI,KB.BINADISKAPINO,
                                CASE 
                                    WHEN ANA.DURUM='H' OR ANA.DURUM='X' OR ANA.DURUM='K' OR ANA.DURUM='P' THEN 0
                                    WHEN ANA.DURUM='D' OR ANA.DURUM='B' THEN S.KODU
                                    END SICILKODU,
                                CASE 
                                    WHEN ANA.DURUM='H' THEN 'HIÇ BEYAN VERILMEMISTIR!'
                                    WHEN ANA.DURUM='X' THEN 'HATALI BEYAN VERILMISTIR!(SOZ.BTS.TRH.BOS)'
                                    WHEN ANA.DURUM='K' THEN 'SÖZLEŞMESİ BİTMEMİŞ FAKAT PASİF BEYAN'
                                    WHEN ANA.DURUM='P' THEN 'SÖZLEŞMESİ BİTMİŞ VE PASİF BEYAN'
                                    WHEN ANA.DURUM='D' OR ANA.DURUM='B'  THEN S.ADI||' '||S.SOYADI
                                    END ADISOYADI,
                                CASE 
                                    WHEN ANA.DURUM='H' OR ANA.DURUM='X' OR ANA.DURUM='K' OR ANA.DURUM='P' THEN ''
                                    WHEN ANA.DURUM='D' OR ANA.DURUM='B' THEN S.BABAADI
                                    END BABAADI,
                                BDK.SOZLESMEBITISTARIHI

                                FROM (SELECT ID,KIRAGRUPTANIMIID,SUBSTR(FN_MENKULDURUMU(ID), 1,1) DURUM,NVL(TO_NUMBER(REGEXP_SUBSTR(FN_MENKULDURUMU(ID), '[^.]+', 2, 1)),0) SICILID,
                                        TO_NUMBER(REGEXP_SUBSTR(FN_MENKULDURUMU(ID), '[^.]+', 1, 2)) BVKBEYANID

                                        FROM KIRAMENKULTANIMI

                                        WHERE SUBSTR(FN_MENKULDURUMU(ID), 1,1) IS NOT NULL) ANA 
                                LEFT JOIN KIRAMENKULTANIMI KMT ON ANA.ID=KMT.ID
                                LEFT JOIN KIRAGRUPTANIMI KGT ON ANA.KIRAGRUPTANIMIID=KGT.ID
                                LEFT JOIN BVKSICIL S ON ANA.SICILID=S.ID
                                LEFT JOIN BVKBEYANDETAYKIRA BDK ON BDK.BVKBEYANID=ANA.BVKBEYANID
                                LEFT JOIN (SELECT B.ID BVKBEYANID,B.SBTBOLGEID,B.SICILBEYANSIRA, N.MAHALLEADI,N.CSBMADI,N.BINADISKAPINO
                                            FROM BVKBEYAN B
                                            LEFT JOIN V_NUMBAGIMSIZ N ON B.NUMBAGIMSIZBOLUMID=N.BAGIMSIZBOLUMID) KB ON KB.BVKBEYANID=ANA.BVKBEYANID

                                WHERE ANA.ID>0 " + strAra + @"

                                ORDER BY KGT.KODU, KMT.KODU";

                    break;
                // Case 2 lists full or empty status, with the contract end date bounded by
                // whichever of BslTarih and BtsTarih ObjeDonustur.KentIsDate accepts.
                case 2:

                    if (ObjeDonustur.KentIsDate(pType.BslTarih)) strAra += " AND BDK.SOZLESMEBITISTARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslTarih) + "";
                    if (ObjeDonustur.KentIsDate(pType.BtsTarih)) strAra += " AND BDK.SOZLESMEBITISTARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsTarih) + "";
                    // BeyanRaporTipi 2, 3, 4 and 5 keep only status B, D, H and X respectively.
                    // Any other value adds no status condition.
                    if (pType.BeyanRaporTipi == 2) strAra += " AND ANA.DURUM='B'";
                    if (pType.BeyanRaporTipi == 3) strAra += " AND ANA.DURUM='D'";
                    if (pType.BeyanRaporTipi == 4) strAra += " AND ANA.DURUM='H'";
                    if (pType.BeyanRaporTipi == 5) strAra += " AND ANA.DURUM='X'";

                    // Uses the same ANA parsing as case 1. MENKULDURUMU is 'DOLU' only for D and
                    // 'BOŞ' for H, B, X, K and P, and the contract start and end dates are added.
                    // Here KB is BVKBEYAN itself, so the region filter reads its SBTBOLGEID
                    // directly.
                    strSql = @"SELECT KGT.KODU GRUPKODU,KGT.ADI GRUPADI,KMT.KODU MENKULKODU,KMT.ADI MENKULADI,
                                CASE 
                                    WHEN ANA.DURUM='H' OR ANA.DURUM='X' OR ANA.DURUM='K' OR ANA.DURUM='P' THEN 0
                                    WHEN ANA.DURUM='D' OR ANA.DURUM='B' THEN S.KODU
                                    END SICILKODU,
                                CASE 
                                    WHEN ANA.DURUM='H' THEN 'HIÇ BEYAN VERILMEMISTIR!'
                                    WHEN ANA.DURUM='X' THEN 'HATALI BEYAN VERILMISTIR!(SOZ.BTS.TRH.BOS)'
                                    WHEN ANA.DURUM='K' THEN 'SÖZLEŞMESİ BİTMEMİŞ FAKAT PASİF BEYAN'
                                    WHEN ANA.DURUM='P' THEN 'SÖZLEŞMESİ BİTMİŞ VE PASİF BEYAN'
                                    WHEN ANA.DURUM='D' OR ANA.DURUM='B'  THEN S.ADI||' '||S.SOYADI
                                    END ADISOYADI,
                                CASE 
                                    WHEN ANA.DURUM='H' OR ANA.DURUM='B' OR ANA.DURUM='X' OR ANA.DURUM='K' OR ANA.DURUM='P' THEN 'BOŞ'
                                    WHEN ANA.DURUM='D' THEN 'DOLU'
                                    END MENKULDURUMU,
                                    BDK.SOZLESMEBASLAMATARIHI,BDK.SOZLESMEBITISTARIHI
    
                                FROM (SELECT ID,KIRAGRUPTANIMIID,SUBSTR(FN_MENKULDURUMU(ID), 1,1) DURUM,NVL(TO_NUMBER(REGEXP_SUBSTR(FN_MENKULDURUMU(ID), '[^.]+', 2, 1)),0) SICILID,
                                        TO_NUMBER(REGEXP_SUBSTR(FN_MENKULDURUMU(ID), '[^.]+', 1, 2)) BVKBEYANID

                                        FROM KIRAMENKULTANIMI

                                        WHERE SUBSTR(FN_MENKULDURUMU(ID), 1,1) IS NOT NULL) ANA 
                                LEFT JOIN KIRAMENKULTANIMI KMT ON ANA.ID=KMT.ID
                                LEFT JOIN KIRAGRUPTANIMI KGT ON ANA.KIRAGRUPTANIMIID=KGT.ID
                                LEFT JOIN BVKSICIL S ON ANA.SICILID=S.ID
                                LEFT JOIN BVKBEYANDETAYKIRA BDK ON BDK.BVKBEYANID=ANA.BVKBEYANID
                                LEFT JOIN BVKBEYAN KB ON KB.ID=ANA.BVKBEYANID

                                WHERE ANA.ID>0 " + strAra + @"

                                ORDER BY KGT.KODU,KMT.KODU";
                    break;

                // Case 3 parses FN_YILAGOREMENKULDURUMU with pType.Yili, spliced into each of its
                // four calls. It keeps only rows whose parsed BVKBEYANID is above 0 and adds
                // MATRAH from BVKBEYANHESAPKIRA. Only the common filters apply.
                case 3:

                    strSql = @"SELECT KGT.KODU GRUPKODU,KGT.ADI GRUPADI,KMT.KODU MENKULKODU, KMT.ADI MENKULADI,S.KODU SICILKODU,S.ADI||' '||S.SOYADI ADISOYADI,KB.SICILBEYANSIRA
                                , BHK.MATRAH

                                FROM (SELECT ID,KIRAGRUPTANIMIID,SUBSTR(FN_YILAGOREMENKULDURUMU(ID," + SqlVtIslem.SqlKolonEkle(pType.Yili) + "), 1,1) DURUM,NVL(TO_NUMBER(REGEXP_SUBSTR(FN_YILAGOREMENKULDURUMU(ID," + SqlVtIslem.SqlKolonEkle(pType.Yili) + "), '[^.]+', 2, 1)),0) SICILID,TO_NUMBER(REGEXP_SUBSTR(FN_YILAGOREMENKULDURUMU(ID," + SqlVtIslem.SqlKolonEkle(pType.Yili) + @"), '[^.]+', 1, 2)) BVKBEYANID

                                        FROM KIRAMENKULTANIMI

                                        WHERE SUBSTR(FN_YILAGOREMENKULDURUMU(ID," + SqlVtIslem.SqlKolonEkle(pType.Yili) + @"), 1,1) IS NOT NULL) ANA 
                                LEFT JOIN KIRAMENKULTANIMI KMT ON ANA.ID=KMT.ID
                                LEFT JOIN KIRAGRUPTANIMI KGT ON ANA.KIRAGRUPTANIMIID=KGT.ID
                                LEFT JOIN BVKSICIL S ON ANA.SICILID=S.ID
                                LEFT JOIN BVKBEYANDETAYKIRA BDK ON BDK.BVKBEYANID=ANA.BVKBEYANID
                                LEFT JOIN BVKBEYANHESAPKIRA BHK ON BHK.BVKBEYANID=ANA.BVKBEYANID
                                LEFT JOIN BVKBEYAN KB ON KB.ID=ANA.BVKBEYANID

                                WHERE ANA.BVKBEYANID>0 " + strAra + @"
                                
                                ORDER BY KGT.KODU ,KMT.KODU";
                    break;

                // Case 4 sums TUTAR, KDV and TOPLAM from V_BVKTAHAKKUKDETAY. Yili and Ay narrow
                // the due date VADETARIHI, while BslTarih and BtsTarih bound TAHAKKUKTARIHI.
                case 4:
                    if (pType.Yili > 0) strAra += " AND TO_NUMBER(TO_CHAR(TD.VADETARIHI,'YYYY'))=" + SqlVtIslem.SqlKolonEkle(pType.Yili) + "";
                    if (pType.Ay > 0) strAra += " AND TO_NUMBER(TO_CHAR(TD.VADETARIHI,'MM'))=" + SqlVtIslem.SqlKolonEkle(pType.Ay) + "";

                    if (ObjeDonustur.KentIsDate(pType.BslTarih)) strAra += " AND TD.TAHAKKUKTARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslTarih) + "";
                    if (ObjeDonustur.KentIsDate(pType.BtsTarih)) strAra += " AND TD.TAHAKKUKTARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsTarih) + "";

                    // BHK is joined on both the declaration id and TD.BEYANALTSIRA=BHK.DONEMI, so
                    // each accrual row takes the year of its own period. Because BHK.YILI is a
                    // grouping column, totals split per year. Rows are ordered by sicil code, then
                    // declaration sequence.
                    strSql = @"SELECT S.KODU SICILKODU,S.ADI||' '||S.SOYADI ADISOYADI,KMT.KODU MENKULKODU, KMT.ADI MENKULADI,BHK.YILI,KB.SICILBEYANSIRA,
                                SUM(TD.TUTAR) TUTAR,SUM(TD.KDV) KDV,SUM(TD.TOPLAM) TOPLAM

                                FROM (SELECT ID,KIRAGRUPTANIMIID,SUBSTR(FN_YILAGOREMENKULDURUMU(ID," + SqlVtIslem.SqlKolonEkle(pType.Yili) + "), 1,1) DURUM,NVL(TO_NUMBER(REGEXP_SUBSTR(FN_YILAGOREMENKULDURUMU(ID," + SqlVtIslem.SqlKolonEkle(pType.Yili) + "), '[^.]+', 2, 1)),0) SICILID,TO_NUMBER(REGEXP_SUBSTR(FN_YILAGOREMENKULDURUMU(ID," + SqlVtIslem.SqlKolonEkle(pType.Yili) + @"), '[^.]+', 1, 2)) BVKBEYANID

                                        FROM KIRAMENKULTANIMI

                                        WHERE SUBSTR(FN_YILAGOREMENKULDURUMU(ID," + SqlVtIslem.SqlKolonEkle(pType.Yili) + @"), 1,1) IS NOT NULL) ANA 
                                LEFT JOIN KIRAMENKULTANIMI KMT ON ANA.ID=KMT.ID
                                LEFT JOIN KIRAGRUPTANIMI KGT ON ANA.KIRAGRUPTANIMIID=KGT.ID
                                LEFT JOIN BVKSICIL S ON ANA.SICILID=S.ID
                                LEFT JOIN BVKBEYANDETAYKIRA BDK ON BDK.BVKBEYANID=ANA.BVKBEYANID
                                LEFT JOIN BVKBEYAN KB ON KB.ID=ANA.BVKBEYANID
                                LEFT JOIN V_BVKTAHAKKUKDETAY TD ON TD.BVKBEYANID=ANA.BVKBEYANID 
                                LEFT JOIN BVKBEYANHESAPKIRA BHK ON BHK.BVKBEYANID=ANA.BVKBEYANID and TD.BEYANALTSIRA=BHK.DONEMI

                                WHERE ANA.BVKBEYANID>0 --ANA.DURUM='D'
                             " + strAra + @"
                                
                                GROUP BY S.KODU,S.ADI||' '||S.SOYADI ,KMT.KODU, KMT.ADI,BHK.YILI,KB.SICILBEYANSIRA
                                ORDER BY S.KODU, KB.SICILBEYANSIRA";

                    break;

                // Case 5 narrows by BHK.YILI when Yili is above zero. It lists holder, item,
                // address, council date and number, and MATRAH, ordered by sicil code and then
                // declaration sequence.
                case 5:

                    if (pType.Yili > 0) strAra += " AND BHK.YILI=" + SqlVtIslem.SqlKolonEkle(pType.Yili) + "";

                    strSql = @"SELECT S.KODU SICILKODU,S.ADI||' '||S.SOYADI ADISOYADI,KMT.ADI MENKULADI, KB.SICILBEYANSIRA,KB.MAHALLEADI, KB.CSBMADI, KB.BINADISKAPINO,
                                BDK.ENCUMENTARIHI,BDK.ENCUMENNO,BHK.MATRAH

                                FROM (SELECT ID,KIRAGRUPTANIMIID,SUBSTR(FN_YILAGOREMENKULDURUMU(ID," + SqlVtIslem.SqlKolonEkle(pType.Yili) + "), 1,1) DURUM,NVL(TO_NUMBER(REGEXP_SUBSTR(FN_YILAGOREMENKULDURUMU(ID," + SqlVtIslem.SqlKolonEkle(pType.Yili) + "), '[^.]+', 2, 1)),0) SICILID,TO_NUMBER(REGEXP_SUBSTR(FN_YILAGOREMENKULDURUMU(ID," + SqlVtIslem.SqlKolonEkle(pType.Yili) + @"), '[^.]+', 1, 2)) BVKBEYANID

                                        FROM KIRAMENKULTANIMI

                                        WHERE SUBSTR(FN_YILAGOREMENKULDURUMU(ID," + SqlVtIslem.SqlKolonEkle(pType.Yili) + @"), 1,1) IS NOT NULL) ANA 
                                LEFT JOIN KIRAMENKULTANIMI KMT ON ANA.ID=KMT.ID
                                LEFT JOIN KIRAGRUPTANIMI KGT ON ANA.KIRAGRUPTANIMIID=KGT.ID
                                LEFT JOIN BVKSICIL S ON ANA.SICILID=S.ID
                                LEFT JOIN BVKBEYANDETAYKIRA BDK ON BDK.BVKBEYANID=ANA.BVKBEYANID
                                LEFT JOIN BVKBEYANHESAPKIRA BHK ON BHK.BVKBEYANID=ANA.BVKBEYANID
                                LEFT JOIN (SELECT B.ID BVKBEYANID,B.SBTBOLGEID,B.SICILBEYANSIRA, N.MAHALLEADI,N.CSBMADI,N.BINADISKAPINO
                                            FROM BVKBEYAN B
                                            LEFT JOIN V_NUMBAGIMSIZ N ON B.NUMBAGIMSIZBOLUMID=N.BAGIMSIZBOLUMID) KB ON KB.BVKBEYANID=ANA.BVKBEYANID

                                WHERE ANA.BVKBEYANID>0 " + strAra + @"
                                 
                                
                                ORDER BY S.KODU, KB.SICILBEYANSIRA";

                    break;                
            }
            DataTable rDataTable = new DataTable();
            // Runs whichever query the switch placed in strSql.
            rDataTable = VtIslem.ExecuteReader(strSql);
            // The table is named RAPOR before being added to the reply's Data tables; callers find
            // the report rows under this name.
            rDataTable.TableName = "RAPOR";

            mType.Data.Tables.Add(rDataTable);

            return mType;
        }

        /// <summary>
        /// TABLO sums accrual totals for each open V_KIRABEYAN declaration with a positive sicil
        /// code, over four years: TUTAR1 for Yili, TUTAR2 for Yili-1, TUTAR3 for Yili-2 and TUTAR4
        /// for Yili-3. Tax item id 103 is left out of every sum. The outer query then attaches
        /// declaration, address and area details.
        /// </summary>
        public MenkulRaporlariType GayriMenkulRapor(MenkulRaporlariType pType)
        {
            MenkulRaporlariType mType = new MenkulRaporlariType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string strSql = "";
            string strKiraVergiKalemId = "";
            // With SadeceKira equal to 1, the sums are further limited to the tax items listed for
            // the kira declaration type. Any other value leaves every item except 103 in the sums.
            if (pType.SadeceKira == 1)
            {
                GelirBeyanTipleri mBeyanKira = new GelirBeyanTipleri();
                DataTable rTable = new KiraBeyanTahakkukCI().KiraTahakkukEkleVergiKalemiListe(mBeyanKira.BeyanTipi_Kira);
               // The item IDs are joined with commas into an IN list. For example, rows with ID 5
               // and 7 give "5,7".
               strKiraVergiKalemId=string.Join(",", rTable.AsEnumerable().Select(row => (ObjeDonustur.KentString( row["ID"]))));

                            // Each of Y1 to Y4 sums NVL(T.TOPLAM,0) per declaration over one
                            // year's BVKBEYANHESAPKIRA periods, matching accrual rows by
                            // BEYANALTSIRA=DONEMI. The offset is subtracted before KentLong
                            // converts it, so Yili 10 gives K.YILI 10, 9, 8 and 7.
                            strSql = @"WITH TABLO AS (

                      SELECT SICILKODU,KIRAMENKULTANIMIID,Y1.TOPLAM TUTAR1,Y2.TOPLAM TUTAR2,Y3.TOPLAM TUTAR3,Y4.TOPLAM TUTAR4
                    FROM V_KIRABEYAN B 
                    LEFT JOIN (SELECT K.BVKBEYANID, SUM(NVL(T.TOPLAM,0)) TOPLAM  FROM BVKBEYANHESAPKIRA K INNER JOIN V_BVKTAHAKKUKDETAY T ON T.BVKBEYANID=K.BVKBEYANID  AND T.BEYANALTSIRA=K.DONEMI
                               WHERE T.SBTVERGIKALEMIID!=103  AND K.YILI=" + Kent.Common.ObjeDonustur.KentLong(pType.Yili).ToString() +"AND  T.SBTVERGIKALEMIID IN ( " + strKiraVergiKalemId + ") GROUP BY K.BVKBEYANID ) Y1 ON B.BVKBEYANID=Y1.BVKBEYANID " +
                   @"LEFT JOIN (SELECT K.BVKBEYANID, SUM(NVL(T.TOPLAM,0)) TOPLAM  FROM BVKBEYANHESAPKIRA K INNER JOIN V_BVKTAHAKKUKDETAY T ON T.BVKBEYANID=K.BVKBEYANID  AND T.BEYANALTSIRA=K.DONEMI
                               WHERE T.SBTVERGIKALEMIID!=103  AND K.YILI=" + Kent.Common.ObjeDonustur.KentLong(pType.Yili - 1).ToString() + "AND  T.SBTVERGIKALEMIID IN ( " + strKiraVergiKalemId + ")  GROUP BY K.BVKBEYANID) Y2 ON B.BVKBEYANID=Y2.BVKBEYANID " +
                       @"LEFT JOIN (SELECT K.BVKBEYANID, SUM(NVL(T.TOPLAM,0)) TOPLAM  FROM BVKBEYANHESAPKIRA K INNER JOIN V_BVKTAHAKKUKDETAY T ON T.BVKBEYANID=K.BVKBEYANID  AND T.BEYANALTSIRA=K.DONEMI
                               WHERE T.SBTVERGIKALEMIID!=103  AND K.YILI=" + Kent.Common.ObjeDonustur.KentLong(pType.Yili - 2).ToString() + "AND  T.SBTVERGIKALEMIID IN ( " + strKiraVergiKalemId + ")  GROUP BY K.BVKBEYANID ) Y3 ON B.BVKBEYANID=Y3.BVKBEYANID " +
                   @"LEFT JOIN (SELECT K.BVKBEYANID, SUM(NVL(T.TOPLAM,0)) TOPLAM  FROM BVKBEYANHESAPKIRA K INNER JOIN V_BVKTAHAKKUKDETAY T ON T.BVKBEYANID=K.BVKBEYANID  AND T.BEYANALTSIRA=K.DONEMI
                               WHERE T.SBTVERGIKALEMIID!=103  AND K.YILI= " + Kent.Common.ObjeDonustur.KentLong(pType.Yili - 3).ToString() + "AND  T.SBTVERGIKALEMIID IN ( " + strKiraVergiKalemId + ")  GROUP BY K.BVKBEYANID ) Y4 ON B.BVKBEYANID=Y4.BVKBEYANID " +
                   @"WHERE B.BEYANKAPANMISMI=0 AND b.SICILKODU>0 ";
            }
            else 
            {
                // Builds the same four-year sums without the kira tax item restriction.
                strSql = @"WITH TABLO AS (

                      SELECT SICILKODU,KIRAMENKULTANIMIID,Y1.TOPLAM TUTAR1,Y2.TOPLAM TUTAR2,Y3.TOPLAM TUTAR3,Y4.TOPLAM TUTAR4
                    FROM V_KIRABEYAN B 
                    LEFT JOIN (SELECT K.BVKBEYANID, SUM(NVL(T.TOPLAM,0)) TOPLAM  FROM BVKBEYANHESAPKIRA K INNER JOIN V_BVKTAHAKKUKDETAY T ON T.BVKBEYANID=K.BVKBEYANID  AND T.BEYANALTSIRA=K.DONEMI
                               WHERE T.SBTVERGIKALEMIID!=103  AND K.YILI=" + Kent.Common.ObjeDonustur.KentLong(pType.Yili).ToString() +" GROUP BY K.BVKBEYANID ) Y1 ON B.BVKBEYANID=Y1.BVKBEYANID " +
                   @"LEFT JOIN (SELECT K.BVKBEYANID, SUM(NVL(T.TOPLAM,0)) TOPLAM  FROM BVKBEYANHESAPKIRA K INNER JOIN V_BVKTAHAKKUKDETAY T ON T.BVKBEYANID=K.BVKBEYANID  AND T.BEYANALTSIRA=K.DONEMI
                               WHERE T.SBTVERGIKALEMIID!=103  AND K.YILI=" + Kent.Common.ObjeDonustur.KentLong(pType.Yili - 1).ToString() + " GROUP BY K.BVKBEYANID) Y2 ON B.BVKBEYANID=Y2.BVKBEYANID " +
                       @"LEFT JOIN (SELECT K.BVKBEYANID, SUM(NVL(T.TOPLAM,0)) TOPLAM  FROM BVKBEYANHESAPKIRA K INNER JOIN V_BVKTAHAKKUKDETAY T ON T.BVKBEYANID=K.BVKBEYANID  AND T.BEYANALTSIRA=K.DONEMI
                               WHERE T.SBTVERGIKALEMIID!=103  AND K.YILI=" + Kent.Common.ObjeDonustur.KentLong(pType.Yili - 2).ToString() + " GROUP BY K.BVKBEYANID ) Y3 ON B.BVKBEYANID=Y3.BVKBEYANID " +
                   @"LEFT JOIN (SELECT K.BVKBEYANID, SUM(NVL(T.TOPLAM,0)) TOPLAM  FROM BVKBEYANHESAPKIRA K INNER JOIN V_BVKTAHAKKUKDETAY T ON T.BVKBEYANID=K.BVKBEYANID  AND T.BEYANALTSIRA=K.DONEMI
                               WHERE T.SBTVERGIKALEMIID!=103  AND K.YILI= " + Kent.Common.ObjeDonustur.KentLong(pType.Yili - 3).ToString()  + " GROUP BY K.BVKBEYANID ) Y4 ON B.BVKBEYANID=Y4.BVKBEYANID " +
                   @"WHERE B.BEYANKAPANMISMI=0 AND b.SICILKODU>0 ";
            }
            // The sicil range bounds are appended to TABLO's inner WHERE, so they must stay before
            // the GROUP BY that closes the CTE. A value of 0 means no bound.
            if (pType.BslSicilKodu > 0) strSql += " AND B.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu) + "";
            if (pType.BtsSicilKodu > 0) strSql += " AND B.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu) + "";
            // TABLO groups by sicil, item and the four totals, so declarations of one pair with
            // identical totals fold into a single row. The outer query joins the V_KIRABEYAN row
            // whose BVKBEYANID equals FN_KIRAMENKULSON for each pair, sums each year with NVL so
            // that missing years show 0, and sets FALIYETALANI to BAGIMSIZDISTANDISAALAN when
            // BINAEMLAKTURU is 1 and to BINAARSAALANI otherwise.
            strSql += @"    GROUP BY  B.SICILKODU,KIRAMENKULTANIMIID,Y1.TOPLAM,Y2.TOPLAM,Y3.TOPLAM,Y4.TOPLAM)
                    SELECT T.SICILKODU,B.KIRAMENKULTANIMIKODU,B.SICILADI||' '|| B.SICILSOYADI ADISOYADI,B.KIRAFALIYETTURUADI ,B.BEYANADRES,N.BINAADA||'-'||N.BINAPARSEL ADAPARSEL,
                    CASE WHEN N.BINAEMLAKTURU=1 THEN N.BAGIMSIZDISTANDISAALAN ELSE N.BINAARSAALANI END FALIYETALANI, SUM(NVL(T.TUTAR1,0)) TUTAR1,SUM(NVL(T.TUTAR2,0))TUTAR2,
                    SUM(NVL(T.TUTAR3,0)) TUTAR3,SUM(NVL(T.TUTAR4,0)) TUTAR4 ,FN_KIRASURESI(B.BVKBEYANID) KIRASURESI
                    FROM TABLO T
                    INNER JOIN V_KIRABEYAN B ON B.BVKBEYANID=FN_KIRAMENKULSON(T.SICILKODU,T.KIRAMENKULTANIMIID)
                    INNER JOIN V_NUMBAGIMSIZ N ON  B.NUMBAGIMSIZBOLUMID=N.BAGIMSIZBOLUMID
                    WHERE B.BEYANKAPANMISMI=0 AND T.SICILKODU>0";
            // Every non-aggregated column must appear here, including BINAEMLAKTURU, BINAARSAALANI
            // and BVKBEYANID, which feed the CASE and FN_KIRASURESI. Without one of them, Oracle
            // rejects the GROUP BY.
            strSql += @" GROUP BY  T.SICILKODU,B.KIRAMENKULTANIMIKODU,T.KIRAMENKULTANIMIID,B.SICILADI,B.SICILSOYADI,B.KIRAFALIYETTURUADI,B.BEYANADRES,N.BINAADA,N.BINAPARSEL,
                        N.BAGIMSIZDISTANDISAALAN,B.BVKBEYANID,N.BINAEMLAKTURU,N.BINAARSAALANI    ";
            // BeyanRaporTipi 1 sorts by sicil code and then item code, and 2 sorts by address. Any
            // other value appends no ORDER BY, so row order is not fixed.
            if (pType.BeyanRaporTipi == 1) strSql += @" ORDER BY  T.SICILKODU,B.KIRAMENKULTANIMIKODU";
            if (pType.BeyanRaporTipi == 2) strSql += @" ORDER BY  B.BEYANADRES";

            DataTable rDataTable = new DataTable();
            // Runs the assembled query; the rows are returned under the table name RAPOR, as in
            // MenkulRapor.
            rDataTable = VtIslem.ExecuteReader(strSql);
            rDataTable.TableName = "RAPOR";
            mType.Data.Tables.Add(rDataTable);

            return mType;
        }
    }
}
