/*
 * Serves collection reports for cash desks (vezne). Most reports come in pairs. The "Oku" method
 * resolves a vezne code and returns its name or record. The companion method builds the report
 * table, through `TahsilatRaporlariCI` or its own SQL, into the result's `Data`. Every method
 * first passes the request's service-control block to `ServisIstekIslemCI.IstekKontrol`, then
 * builds a new result object. An unknown vezne sets `IslemSonuc` to true with an explanatory
 * message and returns without data.
 */
using System.Data;
using BelmeRo.WS.CIslem;
using BelmeRo.Lib.Vt;
using Tahsilat.Lib.CInterface;
using Tahsilat.Lib.CLib;
using Tahsilat.WS.CIslem;
using Tahsilat.WS.CRapor;
namespace Tahsilat.WS.TahsilatServis
{
    public class TahsilatRaporlariSV : ITahsilatRaporlariSV
    {
        #region ---- Vezne Tahsilat Listesi

        /// <summary>
        /// Looks up only the vezne name, for the report header. No report rows are read here.
        /// </summary>
        public VezneTahsilatListesiType VezneOkuTahsilatListesi(VezneTahsilatListesiType pType)
        {
            VezneTahsilatListesiType r = new VezneTahsilatListesiType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            
            TahsilatVezneCL _VezneCL = new TahsilatVezneCI().OkuKey(pType.VezneKodu);
            
            if (_VezneCL.KayitVarmi == false)
            {
                r.IslemSonuc = true;
                r.IslemSonucAciklama = "Vezne kodu tanımsız..(TahsilatRaporlariSV.Svc_VezneOkuTahsilatListesi)";
                return r;
            }
            else
            {
                r.VezneAdi = _VezneCL.Adi;
            }

            return r;
        }

        /// <summary>
        /// Does not check the vezne code. All filters in `pType` go as they are to
        /// `TahsilatRaporlariCI.VezneTahsilatListesi`, and its table is added to `r.Data`.
        /// </summary>
        public VezneTahsilatListesiType VezneTahsilatListesi(VezneTahsilatListesiType pType)
        {
            VezneTahsilatListesiType r = new VezneTahsilatListesiType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            TahsilatRaporlariCI _TahsilatRaporlariCI = new TahsilatRaporlariCI();

            DataTable dt = _TahsilatRaporlariCI.VezneTahsilatListesi(pType);

            r.Data.Tables.Add(dt);

            return r;
        }
        #endregion


        #region ---- Vezne Tahsilat Irsaliye

        /// <summary>
        /// Unlike `VezneOkuTahsilatListesi`, returns the whole vezne record in `r.Vezne` rather
        /// than just its name.
        /// </summary>
        public VezneTahsilatIrsaliyeType VezneOkuTahsilatIrsaliye(VezneTahsilatIrsaliyeType pType)
        {
            VezneTahsilatIrsaliyeType r = new VezneTahsilatIrsaliyeType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            r.Vezne = new TahsilatVezneCI().OkuKey(pType.VezneKodu);

            if (r.Vezne.KayitVarmi == false)
            {
                r.IslemSonuc = true;
                r.IslemSonucAciklama = "Vezne kodu tanımsız..(TahsilatRaporlariSV.Svc_VezneOkuTahsilatIrsaliye)";
                return r;
            }

            return r;
        }

        public VezneTahsilatIrsaliyeType VezneTahsilatIrsaliye(VezneTahsilatIrsaliyeType pType)
        {
            VezneTahsilatIrsaliyeType r = new VezneTahsilatIrsaliyeType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            r.Vezne = new TahsilatVezneCI().OkuKey(pType.VezneKodu);

            if (r.Vezne.KayitVarmi == false)
            {
                r.IslemSonuc = true;
                r.IslemSonucAciklama = "Vezne kodu tanımsız..(TahsilatRaporlariSV.Svc_VezneTahsilatIrsaliye)";
                return r;
            }

            // The general collection parameter record is read with key (1, 0), the same key
            // `TahsilatMakbuzBasimiSV` uses. It is returned alongside the report table.
            r.GenelParametre = new TahsilatGenelParametreCI().OkuKey(1,0);

            TahsilatRaporlariCI _TahsilatRaporlariCI = new TahsilatRaporlariCI();

            DataTable dt = _TahsilatRaporlariCI.VezneTahsilatIrsaliye(pType);

            r.Data.Tables.Add(dt);

            return r;
        }
        #endregion


        #region ---- Vezne Tahsilat Irsaliye Icmal

        public VezneTahsilatIrsaliyeIcmalType VezneOkuTahsilatIrsaliyeIcmal(VezneTahsilatIrsaliyeIcmalType pType)
        {
            VezneTahsilatIrsaliyeIcmalType r = new VezneTahsilatIrsaliyeIcmalType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            TahsilatVezneCL _VezneCL = new TahsilatVezneCI().OkuKey(pType.VezneKodu);

            if (_VezneCL.KayitVarmi == false)
            {
                r.IslemSonuc = true;
                r.IslemSonucAciklama = "Vezne kodu tanımsız..(TahsilatRaporlariSV.Svc_VezneOkuTahsilatIrsaliyeIcmal)";
                return r;
            }
            else
            {
                r.VezneAdi = _VezneCL.Adi;
            }

            return r;
        }

        /// <summary>
        /// The start and end vezne codes are checked independently. A value of 0 or less leaves
        /// that side unbounded and skips its lookup. With start 3 and end 0, only code 3 must
        /// exist.
        /// </summary>
        public VezneTahsilatIrsaliyeIcmalType VezneTahsilatIrsaliyeIcmal(VezneTahsilatIrsaliyeIcmalType pType)
        {
            VezneTahsilatIrsaliyeIcmalType r = new VezneTahsilatIrsaliyeIcmalType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            TahsilatVezneCL _VezneCL = new TahsilatVezneCL();

            if (pType.BslVezneKodu > 0)
            {
                _VezneCL = new TahsilatVezneCI().OkuKey(pType.BslVezneKodu);

                if (_VezneCL.KayitVarmi == false)
                {
                    r.IslemSonuc = true;
                    r.IslemSonucAciklama = "Başlangıç Vezne kodu tanımsız..(TahsilatRaporlariSV.Svc_VezneOkuTahsilatIrsaliyeIcmal)";
                    return r;
                }
            }

            if (pType.BtsVezneKodu > 0)
            {
                _VezneCL = new TahsilatVezneCI().OkuKey(pType.BtsVezneKodu);

                if (_VezneCL.KayitVarmi == false)
                {
                    r.IslemSonuc = true;
                    r.IslemSonucAciklama = "Bitiş Vezne kodu tanımsız..(TahsilatRaporlariSV.Svc_VezneOkuTahsilatIrsaliyeIcmal)";
                    return r;
                }
            }

            r.GenelParametre = new TahsilatGenelParametreCI().OkuKey(1, 0);

            TahsilatRaporlariCI _TahsilatRaporlariCI = new TahsilatRaporlariCI();
            // `Data` is replaced by the dataset the report class returns, rather than receiving an
            // added table as in the other reports.
            r.Data = _TahsilatRaporlariCI.VezneTahsilatIrsaliyeIcmal(pType);

            return r;
        }

        #endregion


        #region ---- Haciz Borcu Tahsilat Listesi

        /// <summary>
        /// Lists collections made against accruals that have a seizure (haciz) record. Optional
        /// sicil-code and receipt-date bounds narrow the list.
        /// </summary>
        public TahsilatRaporlarType HacizliBorcTahsilatListesi(TahsilatRaporlarType pType)
        {
            TahsilatRaporlarType rType = new TahsilatRaporlarType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Holds only extra `AND` conditions. Each one starts with `" AND"` because it is
            // appended after the fixed `WHERE` clause of the main query. A bound is added only
            // when its code is positive or its date is a valid date.
            string _Strsql = "";

            if (pType.BslSicilKodu > 0) _Strsql +=" AND V.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            if (pType.BtsSicilKodu > 0) _Strsql += " AND V.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
            
            if (Kent.Common.ObjeDonustur.KentIsDate(pType.BslMakbuzTarihi)) _Strsql += " AND V.MAKBUZTARIHI >= " + SqlVtIslem.SqlKolonEkle(pType.BslMakbuzTarihi);
            if (Kent.Common.ObjeDonustur.KentIsDate(pType.BtsMakbuzTarihi)) _Strsql += " AND V.MAKBUZTARIHI <= " + SqlVtIslem.SqlKolonEkle(pType.BtsMakbuzTarihi);

            string _StrSqlKomut = "";

            // `H` keeps, for each accrual detail, the seizure header with the highest id and
            // supplies its year and notice number. The `IS NOT NULL` test drops collections with
            // no seizure. `BAKIYE` is the accrual total minus the collected total: for example,
            // 500 accrued and 200 collected gives 300. `BELGEBILGILERI` joins year and notice
            // number with '/'.
            _StrSqlKomut = "SELECT V.SICILKODU,V.SICILADI || ' ' || V.SICILSOYADI AS ADISOYADI,V.VERGIKODU||'-'||V.VERGIADI AS VERGI,T.VADETARIHI,T.TOPLAM AS THKTOPLAM,\r\n                        V.TOPLAM AS TAHSILATTOPLAM, V.GECIKME, T.TOPLAM-V.TOPLAM AS BAKIYE,H.YILI||'/'||H.TEBLIGATNO AS BELGEBILGILERI\r\n                        FROM V_BVKTAHSILATMAKBUZDETAY V\r\n                        LEFT JOIN (SELECT  BVKTAHAKKUKDETAYID,B.YILI,B.TEBLIGATNO\r\n                                    FROM (SELECT MAX(BVKTEBHACIZBASLIKID) AS BVKTEBHACIZBASLIKID,BVKTAHAKKUKDETAYID\r\n                                            FROM BVKTEBHACIZDETAY\r\n                                            GROUP BY BVKTAHAKKUKDETAYID) D\r\n                                    LEFT JOIN BVKTEBHACIZBASLIK B ON D.BVKTEBHACIZBASLIKID = B.ID) H ON H.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID\r\n                        LEFT JOIN BVKTAHAKKUKDETAY T ON T.ID=V.BVKTAHAKKUKDETAYID\r\n                        WHERE H.BVKTAHAKKUKDETAYID IS NOT NULL" + _Strsql;

            
            DataTable dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(_StrSqlKomut);

            // The table is named `LISTE`, the same name `TahsilatKontrol` uses.
            dt.TableName = "LISTE";

            rType.Data.Tables.Add(dt);
            
            return rType;
        }

        #endregion


        #region ---- Tahsilat Kontrol
        /// <summary>
        /// Reads a sicil by `pType.SicilCl.Kodu`, so the caller must send a `SicilCl` with its code
        /// set.
        /// </summary>
        public TahsilatRaporlarType SicilOkuKey(TahsilatRaporlarType pType)
        {
            TahsilatRaporlarType r = new TahsilatRaporlarType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            r.SicilCl = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.SicilCl.Kodu);

            return r;
        }

        /// <summary>
        /// Finds receipt lines whose summary row (`MAKBUZSATIRNOSAYAC` = 0) does not match the sum
        /// of its sub-rows (`SAYAC` &gt; 0) for the same header and line number. For example, a
        /// summary of 100 with sub-rows of 60 and 30 is listed. A line with no sub-rows gets a null
        /// `DETAYTOPLAM`. The `!=` comparison is then not true, so that line is not listed.
        /// </summary>
        public TahsilatRaporlarType TahsilatKontrol(TahsilatRaporlarType pType)
        {
            TahsilatRaporlarType rType = new TahsilatRaporlarType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string _Strsql = "";

            _Strsql = "SELECT MB.YILI,V.KODU VEZNEKODU,MB.MAKBUZSERI,MB.MAKBUZNO,MB.MAKBUZTARIHI,S.KODU SICILKODU,MD.BVKTAHSILATMAKBUZBASLIKID,MD.MAKBUZSATIRNO, MD.SONUCTOPLAM,D.DETAYTOPLAM FROM BVKTAHSILATMAKBUZDETAY MD\r\n                        INNER JOIN (SELECT ID,YILI,TAHSVEZNEID,BVKSICILID,MAKBUZSERI,MAKBUZNO,MAKBUZTARIHI FROM BVKTAHSILATMAKBUZBASLIK) MB ON MD.BVKTAHSILATMAKBUZBASLIKID=MB.ID\r\n                        INNER JOIN (SELECT ID,KODU FROM TAHSVEZNE) V ON MB.TAHSVEZNEID=V.ID\r\n                        INNER JOIN (SELECT ID,KODU FROM BVKSICIL) S ON MB.BVKSICILID=S.ID\r\n                        LEFT JOIN (SELECT BVKTAHSILATMAKBUZBASLIKID,MAKBUZSATIRNO,SUM(SONUCTOPLAM) DETAYTOPLAM FROM BVKTAHSILATMAKBUZDETAY \r\n                        WHERE MAKBUZSATIRNOSAYAC>0\r\n                        GROUP BY BVKTAHSILATMAKBUZBASLIKID,MAKBUZSATIRNO) D ON MD.BVKTAHSILATMAKBUZBASLIKID=D.BVKTAHSILATMAKBUZBASLIKID AND MD.MAKBUZSATIRNO=D.MAKBUZSATIRNO\r\n                        WHERE MD.MAKBUZSATIRNOSAYAC=0 AND MD.SONUCTOPLAM!=D.DETAYTOPLAM ";


            // The sicil-code bounds must be added before `ORDER BY` because that clause has to
            // come last in the statement. A bound of 0 or less adds no condition.
            if (pType.BslSicilKodu > 0) _Strsql += " AND S.KODU >= " + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            if (pType.BtsSicilKodu > 0) _Strsql += " AND S.KODU <= " + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);

            // Sorting by year, vezne code, series and receipt number groups each mismatch under
            // its receipt.
            _Strsql += " ORDER BY MB.YILI,V.KODU,MB.MAKBUZSERI,MB.MAKBUZNO";

            DataTable dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(_Strsql);

            dt.TableName = "LISTE";

            rType.Data.Tables.Add(dt);

            return rType;
        }
        #endregion
    }
}
