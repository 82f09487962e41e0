/*
 * Serves the CopImha report. SabitYukleme supplies the region list and the tax item list with a
 * leading "HEPSİ" entry. SicilGetir returns the registry name for a code. RaporDoldur builds and
 * runs the report query from a GenThkSorguKriteri and the selected tax item names. SicilGetir and
 * RaporDoldur make no IstekKontrol call and return plain values rather than a reply type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace GenThk.WS.GenThkServis
{
    public class GenThkRapCopImhaSV : GenThk.Lib.CInterface.IGenThkRapCopImhaSV
    {
        public global::GenThk.Lib.CInterface.GenThkCopImhaType SabitYukleme(global::GenThk.Lib.CInterface.GenThkCopImhaType pType)
        {
            GenThk.Lib.CInterface.GenThkCopImhaType _rType = new GenThk.Lib.CInterface.GenThkCopImhaType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            DataTable _table = new DataTable();


            _table = (new SabitTanitimlar.WS.CIslem.SbtBolgeCI().BolgeListe(1, 0, ""));
            _rType.Data.Tables.Add(_table);

            SabitTanitimlar.Lib.CLib.GelirBeyanTipleri _Beyan = new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri();

            _table = (new SabitTanitimlar.WS.CIslem.SbtBeyanTipiVergiKalemiCI().BeyanTipineGoreVergiKalemleri(_Beyan.BeyanTipi_CopImha));

            DataTable _Table2 = new DataTable();

            // _Table2 first refers to the same table, so an empty tax item list is returned
            // unchanged.
            _Table2 = _table;

            if (_table.Rows.Count >= 1)
            {
                // The values are positional, so the table must have three columns, the first two
                // numeric. Sorting by ID ascending puts this ID 0 row ahead of any positive IDs,
                // and ToTable returns the sorted copy that is sent back.
                _table.Rows.Add(0, 0, "HEPSİ");
                DataView dv = _table.DefaultView;
                dv.Sort = "ID ASC";
                _Table2 = dv.ToTable();
            }

            _rType.Data.Tables.Add(_Table2);

            return _rType;
        }

        public string SicilGetir(global::GenThk.Lib.CInterface.GenThkSorguKriteri kriter)
        {
            // Returns ADI for the registry whose code is BslSicilKodu. KentString converts the
            // scalar result, including the case where no row is found, to a string.
            string gSql = "SELECT ADI FROM BVKSICIL WHERE KODU=" +BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            string _Tekil = Kent.Common.ObjeDonustur.KentString(BelmeRo.WS.Vt.VtIslem.ExecuteScalar(gSql));
            return _Tekil;
        }
        public System.Data.DataTable RaporDoldur(global::GenThk.Lib.CInterface.GenThkSorguKriteri kriter,
            System.Collections.Generic.List<string> secili)
        {
            // The lower registry-code bound is always applied. Every other bound below is added
            // only when it is set.
            string _Sql = "SELECT C.YILI, V.ADI,C.TARIH,(C.SAAT || ':' || C.DAKIKA) SAAT,B.KODU,(B.ADI || ' ' || B.SOYADI) ADSOYAD,\r\n" +
                        "C.PLAKANO,C.SOFORADI,C.MIKTAR\r\n" +
                        "FROM GENTHKCOPIMHA C\r\n" +
                        "LEFT JOIN BVKSICIL B ON B.ID=C.BVKSICILID\r\n" +
                        "LEFT JOIN SBTVERGIKALEMI V ON V.ID=C.SBTVERGIKALEMIID\r\n" +
                        "where B.KODU>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);



            // The upper code bound is added only when it converts to a positive integer.
            if (Kent.Common.ObjeDonustur.KentInt(kriter.BtsSicilKodu) > 0)
            {
                _Sql = _Sql + " AND B.KODU<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kriter.BtsSicilKodu);
            }

            // A year bound of 0 means it is not used.
            if (kriter.BslIslemYili != 0)
            {
                _Sql = _Sql + " AND C.YILI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kriter.BslIslemYili);
            }

            if (kriter.BtsIslemYili != 0)
            {
                _Sql = _Sql + " AND C.YILI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kriter.BtsIslemYili);
            }


            // One selected name becomes a single equality. Several names become an OR group in
            // parentheses, so the group binds as one AND term. Example: ["A","B"] gives AND (
            // V.ADI=A OR V.ADI=B ). An empty list adds no filter.
            if (secili.Count == 1)
            {
                _Sql = _Sql + " AND V.ADI=" 
                    +BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(secili[0]) + " ";
            }
            else if (secili.Count > 1)
            {
                _Sql = _Sql + " AND ( ";
                for (int i = 0; i < secili.Count; i++)
                {

                    _Sql = _Sql + " V.ADI=" +BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(secili[i]);
                    if ((i + 1) == secili.Count)
                    {
                        _Sql = _Sql + " ) ";
                    }
                    else
                    {
                        _Sql = _Sql + " OR ";
                    }
                }


            }



            // The nullable date bounds are inclusive and are applied only when they hold a value.
            if (kriter.BslIslemTarihi.HasValue)
            {
                _Sql = _Sql + " AND C.TARIH>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kriter.BslIslemTarihi);
            }

            if (kriter.BtsIslemTarihi.HasValue)
            {
                _Sql = _Sql + " AND C.TARIH<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kriter.BtsIslemTarihi);

            }


            // Rows are ordered by date and then by SAAT, the hour:minute text built in the select
            // list.
            _Sql = _Sql + " ORDER BY C.TARIH,SAAT ";


            DataTable _Table = new DataTable();
            _Table = BelmeRo.WS.Vt.VtIslem.ExecuteReader(_Sql);
            _Table.TableName = "CopImhaRaporBilgileri";

            return _Table;


        }
    }
}
