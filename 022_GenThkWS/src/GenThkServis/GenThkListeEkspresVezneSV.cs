/*
 * Serves the EkspresVezne list screen. SabitYukleme supplies the region list, VergiOku checks a
 * tax item code, and Liste builds and runs a filtered query over EkspresVezne declaration details.
 * Each method first runs IstekKontrol on ServisKontrol, then answers in a new
 * EkspresVezneListeType, with table results in its Data DataSet.
 */
using System.Data;

namespace GenThk.WS.GenThkServis
{
    public class GenThkListeEkspresVezneSV : GenThk.Lib.CInterface.IGenThkListeEkspresVezneSV
    {

        public global::GenThk.Lib.CInterface.EkspresVezneListeType SabitYukleme(global::GenThk.Lib.CInterface.EkspresVezneListeType pType)
        {
            GenThk.Lib.CInterface.EkspresVezneListeType _GenThkListType = new GenThk.Lib.CInterface.EkspresVezneListeType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            DataTable _table = new DataTable();
            _table = (new SabitTanitimlar.WS.CIslem.SbtBolgeCI().BolgeListe(1, 0, ""));
            _GenThkListType.Data.Tables.Add(_table);


            return _GenThkListType;
        }


        public global::GenThk.Lib.CInterface.EkspresVezneListeType VergiOku(global::GenThk.Lib.CInterface.EkspresVezneListeType pType)
        {
            GenThk.Lib.CInterface.EkspresVezneListeType _GenThkListType = new GenThk.Lib.CInterface.EkspresVezneListeType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // An unknown code sets IslemSonuc to true with a message. Found or not, the same reply
            // object comes back carrying whatever VergiKalemi the lookup returned.
            _GenThkListType.VergiKalemi = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiCI().OkuKey(pType.VergikalemiKodu);
            if (_GenThkListType.VergiKalemi.KayitVarmi == false)
            {
                _GenThkListType.IslemSonuc = true;
                _GenThkListType.IslemSonucAciklama = "Vergi kalemi tanımsız";
                return _GenThkListType;
            }

            return _GenThkListType;
        }

        public global::GenThk.Lib.CInterface.EkspresVezneListeType Liste(global::GenThk.Lib.CInterface.EkspresVezneListeType pType)
        {
            GenThk.Lib.CInterface.EkspresVezneListeType _rType = new GenThk.Lib.CInterface.EkspresVezneListeType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            SabitTanitimlar.Lib.CLib.GelirBeyanTipleri _Beyan = new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri();
            int _BeyanTipi = _Beyan.BeyanTipi_EksprezVezne;

            int _AraUz = 0;
            string _Str = "";
            string _Sql = "";

            // The base query joins detail rows to their BVKBEYAN header and keeps only the
            // EksprezVezne declaration type. Each filter below is appended with AND only when its
            // input is non-empty, positive or a valid date, so an empty request lists every row of
            // that type.
            _Sql = " SELECT V.BVKBEYANID, B.BEYANSIRA, V.TARIH, V.TCKIMLIKNO, V.VERGINO, V.ADI, V.SOYADI, V.ADRES, V.ACIKLAMA " +
                      " FROM BVKBEYANDETAYEKSPRESVEZNE V, BVKBEYAN B" +
                      " WHERE V.BVKBEYANID = B.ID" +
                            " AND B.BEYANTIPI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(_BeyanTipi);

            // Name and surname filters are prefix matches: the column is cut to the typed length
            // and compared with it. Example: Adi "Ali" gives length 3, so SubStr(V.ADI, 0, 3) is
            // compared with "Ali". Adi, Soyadi, AdiIcinden and SoyadiIcinden must be non-null,
            // since their Length is read.
            if (pType.Adi.Length > 0)
            {
                _AraUz = pType.Adi.Length;
                _Sql = _Sql + " AND SubStr ( V.ADI, 0, " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(_AraUz) + ") = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Adi);
            }

            if (pType.Soyadi.Length > 0)
            {
                _AraUz = pType.Soyadi.Length;
                   _Sql = _Sql + " AND SubStr ( V.SOYADI, 0, " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(_AraUz) + ") = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Soyadi);
            }

            if (pType.AdiIcinden.Length > 0)
            {
                // Wrapping the text in % lets LIKE match it anywhere in the column. For example,
                // "li" matches both "Ali" and "Selim".
                _Str = "%" + pType.AdiIcinden + "%";
                _Sql = _Sql + " AND V.ADI LIKE " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(_Str);
            }

            if (pType.SoyadiIcinden.Length > 0)
            {
                _Str = "%" + pType.SoyadiIcinden + "%";
                _Sql = _Sql + " AND V.SOYADI LIKE " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(_Str); ;
            }

            if (pType.TCNosu > 0)
            {
                _Sql = _Sql + " AND V.TCKIMLIKNO = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.TCNosu);
            }

            if (pType.VergiNosu > 0)
            {
                _Sql = _Sql + " AND V.VERGINO = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VergiNosu);
            }

            // The date bounds are inclusive and independent of each other. When only one of them
            // is a valid date, the range is open on the other side.
            if (Kent.Common.ObjeDonustur.KentIsDate(pType.BslTarihi))
                _Sql = _Sql + " AND V.TARIH >= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BslTarihi);

            if (Kent.Common.ObjeDonustur.KentIsDate(pType.BtsTarihi))
                _Sql = _Sql + " AND V.TARIH <= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BtsTarihi);

                if (pType.VergikalemiKodu > 0)
                {
                    // Keeps a declaration only if at least one of its rows in V_BVKTAHAKKUKDETAY
                    // carries this tax code.
                    _Sql = _Sql + " AND EXISTS (Select VT.BVKBEYANID AS ADET FROM V_BVKTAHAKKUKDETAY VT\r\n" +
                                       "WHERE B.ID = VT.BVKBEYANID \r\n" +
                                             " AND VT.VERGIKODU = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VergikalemiKodu) + ")";
                }
            _Sql = _Sql + " ORDER BY V.ADI, V.SOYADI, V.TARIH";

            DataTable _Table = new DataTable();
            _Table = BelmeRo.WS.Vt.VtIslem.ExecuteReader(_Sql);
            // The client finds the result in Data under the table name VEZNELISTE, sorted by name,
            // surname, then date.
            _Table.TableName = "VEZNELISTE";
            _rType.Data.Tables.Add(_Table);

            return _rType;
        }
    }
}
