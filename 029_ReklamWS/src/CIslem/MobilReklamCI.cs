/*
 * Backs a mobile advertising tax client: it checks service users, reads and writes taxpayer
 * (BVKSICIL) records, type 9 declarations with their advertisement items, answers address and
 * pick-list lookups, and computes and stores yearly accruals. Every method builds its own SQL,
 * runs it through VtIslem and reports through HataKodu: 0 on success, a small number for a
 * validation or not-found case, 99xx when a database call throws. The class keeps no state, so
 * writers resolve the user id from KullaniciKodu on each call and rebuild their answer through the
 * matching read method. Data chains sicil, beyan, reklam, accrual, each needing the previous
 * step's id.
 */
using System;
using System.Configuration;
using System.Data;
using System.Transactions;
using System.Collections.Generic;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS;
using Kent.Common;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CLisans;
using BireyKurum.Lib.CLib;
using BireyKurum.WS.CIslem;
using Reklam.Lib.CLib;
using Oracle.DataAccess.Client;
using Reklam.WS.CIslem;
using Reklam.WS.ReklamServis;
using SabitTanitimlar.WS.CIslem;
using SabitTanitimlar.Lib.CLib;
using Numarataj.WS.CIslem;

namespace Reklam.WS.CIslem
{
    /// <summary>
    /// Has no fields, so any instance can serve any call; every method depends only on its argument
    /// and the database.
    /// </summary>
    public class MobilReklamCI
    {
        /// <summary>
        /// Runs three checks in order and stops at the first failure: the code must exist (1), code
        /// and password must match (2), and the user must have a MOBREKKULLANICI row (3). A query
        /// that throws gives 9901, 9902 or 9903 with no description. Splitting the count from the
        /// password query is what lets the caller tell an unknown code from a wrong password.
        /// </summary>
        public KullaniciCType KullaniciDogrula(KullaniciGType pType)
        {
            KullaniciCType _Donus = new KullaniciCType();
            String _Sql = "";
            Int64 _Sayac = 0;
            Int64 _KullaniciId = 0;
            DataTable _Dt = new DataTable();

            try
            {
                // Only counts rows; a zero count means the code is unknown, whatever password was
                // sent.
                _Sql = "SELECT COUNT(*) FROM SERVISKULLANICI WHERE KODU=" + SqlVtIslem.SqlKolonEkle(pType.Kodu);
                _Sayac = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(_Sql));
            }
            catch (Exception)
            {
                _Donus.HataKodu = 9901;
                return _Donus;
            }

            if (_Sayac == 0)
            {
                _Donus.HataKodu = 1;
                _Donus.HataAciklama = "Kullanıcı kodu hatalı!";
                return _Donus; ;
            }

            try
            {
                // The password is never compared in C#: the plain value is passed to the database
                // function FNSIFRELE and compared with the stored SIFRE, so a mismatch simply
                // returns no ID, which reads as 0.
                _Sql = string.Format("SELECT ID FROM SERVISKULLANICI WHERE KODU={0} AND SIFRE=FNSIFRELE({1})", SqlVtIslem.SqlKolonEkle(pType.Kodu), SqlVtIslem.SqlKolonEkle(pType.Sifre));
                _KullaniciId = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(_Sql));
            }
            catch (Exception)
            {
                _Donus.HataKodu = 9902;
                return _Donus;
            }

            if (_KullaniciId == 0)
            {
                _Donus.HataKodu = 2;
                _Donus.HataAciklama = "Kullanıcı şifresi hatalı!";
                return _Donus; ;
            }

            try
            {
                // Although written as a LEFT JOIN, the WHERE on SK.ID keeps only users who have a
                // MOBREKKULLANICI row, so an empty table means the user exists but lacks mobile
                // advertising rights.
                _Sql = "SELECT SK.ADI,MRK.SICILTANITIMYETKISIVARMI " +
                        "FROM MOBREKKULLANICI MRK " +
                        "LEFT JOIN SERVISKULLANICI SK " +
                        "ON SK.ID=MRK.SERVISKULLANICIID " +
                        "WHERE SK.ID=" + SqlVtIslem.SqlKolonEkle(_KullaniciId);
                _Dt = VtIslem.ExecuteReader(_Sql);
            }
            catch (Exception)
            {
                _Donus.HataKodu = 9903;
                return _Donus;
            }

            if (_Dt.Rows.Count <= 0)
            {
                _Donus.HataKodu = 3;
                _Donus.HataAciklama = "Kullanıcının MobilReklam yetkisi yok!";
                return _Donus; ;
            }

            // The municipality name is looked up from the LisansNo application setting, not from
            // the user row, so every user of one deployment sees the same name.
            _Donus.BelediyeAdi = LisansIslem.BelediyeOku(ObjeDonustur.KentString(ConfigurationSettings.AppSettings["LisansNo"])).Adi;
            _Donus.KullaniciKodu = pType.Kodu;
            // Only the first row is read; if a user had several MOBREKKULLANICI rows, the rest
            // would be ignored.
            _Donus.KullaniciAdi = ObjeDonustur.KentString(_Dt.Rows[0]["ADI"]);
            _Donus.SicilTanitimYetkisiVarmi = ObjeDonustur.KentInt(_Dt.Rows[0]["SICILTANITIMYETKISIVARMI"]);
            // The plain password is echoed back together with the code; the other methods later
            // receive both back in KullaniciKodu and KullaniciSifre.
            _Donus.KullaniciSifre = pType.Sifre;

            return _Donus;
        }

        /// <summary>
        /// Searches BVKSICIL in one of two modes and maps every matching row into
        /// SicilBlgileriList. AramaTipi 1 matches exact values of code, TC identity number and tax
        /// number; AramaTipi 2 does case-insensitive substring matches on name and surname. Any
        /// other AramaTipi gives 6, a thrown query gives 9904, no rows gives 5. The other methods
        /// call this with AramaTipi 1 and only SicilKodu to turn a code into the row id, then take
        /// the first list entry.
        /// </summary>
        public SicilCType SicilOku(SicilGType pType)
        {
            SicilCType _Donus = new SicilCType();

            // The at-least-one-criterion rule is enforced only for AramaTipi 1; in mode 2 empty
            // name and surname add no filter, so every row the base query allows comes back.
            if (pType.AramaTipi == 1 && pType.SicilKodu == 0 && pType.TcKimlikNo == 0 && pType.SicilVergiNo.Length == 0)
            {
                _Donus.HataKodu = 4;
                _Donus.HataAciklama = "Sicil sorgulama için en az bir kriter girmelisiniz!";
                return _Donus; ;
            }

            DataTable _Dt = new DataTable();
            String _Sql = "";

            try
            {
                // Rows with ID 0 or below and MUKELLEFTIPI 4 are always excluded. The SOYADI
                // column carries SOYADI only for MUKELLEFTIPI 1 and YETKILISI otherwise, which is
                // why SicilKayit writes the surname field into one column or the other by the same
                // rule.
                _Sql = "SELECT ID,KODU,ADI,case when mukelleftipi=1 then SOYADI else YETKILISI end SOYADI,TCKIMLIKNO,VERGINO,UNVANI,CEPTEL,MUKELLEFTIPI,SBTSICILGRUPID " +
                        "FROM BVKSICIL " +
                        "WHERE ID>0 and MUKELLEFTIPI != 4 ";

                switch (pType.AramaTipi)
                {
                    case 1:
                        // Each non-empty criterion adds an AND, so several criteria must all
                        // match: code 15 together with a tax number only returns the row holding
                        // both.
                        if (pType.SicilKodu > 0)
                            _Sql = _Sql + " AND KODU=" + SqlVtIslem.SqlKolonEkle(pType.SicilKodu);
                        if (pType.TcKimlikNo > 0)
                            _Sql = _Sql + " AND TCKIMLIKNO=" + SqlVtIslem.SqlKolonEkle(pType.TcKimlikNo);
                        if (pType.SicilVergiNo.Length > 0)
                            _Sql = _Sql + " AND VERGINO=" + SqlVtIslem.SqlKolonEkle(pType.SicilVergiNo);
                        break;
                    case 2:
                        if (pType.SicilAdi.Length > 0)
                            _Sql = _Sql + " AND UPPER(ADI) LIKE UPPER('%" + pType.SicilAdi.Replace("'", "''") + "%')";
                        if (pType.SicilSoyadi.Length > 0)
                            _Sql = _Sql + " AND UPPER(SOYADI) LIKE UPPER('%" + pType.SicilSoyadi.Replace("'", "''") + "%')";
                        break;
                    default:
                        _Donus.HataKodu = 6;
                        _Donus.HataAciklama = "AramaTipi Tanımsız!";
                        return _Donus;
                }

                _Dt = VtIslem.ExecuteReader(_Sql);
            }
            catch (Exception)
            {
                _Donus.HataKodu = 9904;
                return _Donus;
            }

            if (_Dt.Rows.Count <= 0)
            {
                _Donus.HataKodu = 5;
                _Donus.HataAciklama = "Girilen bilgilere ait sicil bulunamadı!";
                return _Donus; ;
            }

            SicilBilgileriCL _SicilBilgileri = new SicilBilgileriCL();
            List<SicilBilgileriCL> SicilBlgileriList = new List<SicilBilgileriCL>();

            foreach (DataRow _Row in _Dt.Rows)
            {
                // A fresh SicilBilgileriCL is made per row; reusing the object created before the
                // loop would make every list entry point to the last row.
                _SicilBilgileri = new SicilBilgileriCL();

                _SicilBilgileri.SicilId = ObjeDonustur.KentLong(_Row["ID"]);
                _SicilBilgileri.SicilKodu = ObjeDonustur.KentLong(_Row["KODU"]);
                _SicilBilgileri.SicilAdi = ObjeDonustur.KentString(_Row["ADI"]);
                _SicilBilgileri.SicilSoyadi = ObjeDonustur.KentString(_Row["SOYADI"]);
                _SicilBilgileri.TcKimlikNo = ObjeDonustur.KentLong(_Row["TCKIMLIKNO"]); ;
                _SicilBilgileri.SicilVergiNo = ObjeDonustur.KentLong(_Row["VERGINO"]); ;
                _SicilBilgileri.SicilUnvani = ObjeDonustur.KentString(_Row["UNVANI"]);
                _SicilBilgileri.TelefonNo = ObjeDonustur.KentString(_Row["CEPTEL"]);
                _SicilBilgileri.MukellefTipi = ObjeDonustur.KentLong(_Row["MUKELLEFTIPI"]); ;
                _SicilBilgileri.SicilGrubu = ObjeDonustur.KentLong(_Row["SBTSICILGRUPID"]);

                SicilBlgileriList.Add(_SicilBilgileri);
            }

            _Donus.SicilBlgileriList = SicilBlgileriList;
            // The success path sets HataKodu to 0 and clears the text explicitly, so callers such
            // as SicilKayit can test HataKodu > 0 on the returned object.
            _Donus.HataKodu = 0;
            _Donus.HataAciklama = "";

            return _Donus;
        }

        /// <summary>
        /// Updates (IslemTipi 1) or inserts (IslemTipi 2) a taxpayer and returns the record re-read
        /// through SicilOku. All six identity fields are required for both modes, including
        /// SicilKodu on insert, even though an insert may give the record a different code. The
        /// acting user's id is looked up from KullaniciKodu and written as the last-changed user.
        /// </summary>
        public SicilCType SicilKayit(SicilGType pType)
        {
            SicilCType _Donus = new SicilCType();
            String _Sql = "";
            String _Logislemno = "";
            int _Sayac = 0;
            Int64 _SicilId = 0;
            Int64 _YeniKodu = 0;
            Int64 _KullaniciTable;

            // SicilKodu, TcKimlikNo and SicilVergiNo must be non-zero or non-empty and name,
            // surname and title must not be the empty string; any miss gives 7 before any database
            // work.
            if (pType.SicilKodu == 0 || pType.TcKimlikNo == 0 || pType.SicilVergiNo.Length == 0 ||
                pType.SicilAdi == "" || pType.SicilSoyadi == "" || pType.SicilUnvani == "")
            {
                _Donus.HataKodu = 7;
                _Donus.HataAciklama = "Sicil kayıt için bilgiler eksiksiz girilmelidir!";
                return _Donus; ;
            }

            _KullaniciTable = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(string.Format("select id from serviskullanici where kodu=" + SqlVtIslem.SqlKolonEkle(pType.KullaniciKodu))));

            SicilGType _SicilGType = new SicilGType();
            _SicilGType.SicilKodu = pType.SicilKodu;
            // This search object is reused after the write to re-read the record, possibly with a
            // new code.
            _SicilGType.AramaTipi = 1;

            if (_Donus.HataKodu > 9900)
                return _Donus;

            switch (pType.IslemTipi)
            {
                case 1: //Güncelle
                    // The update first resolves the code to the row id through SicilOku, so an
                    // unknown code returns SicilOku's own HataKodu 5 and nothing is written.
                    _Donus = SicilOku(_SicilGType);
                    if (_Donus.HataKodu > 0)
                        return _Donus;
                    Int64 _BvkSicilId = _Donus.SicilBlgileriList[0].SicilId;

                    // Placeholders are numbered by position in the argument list, not in text
                    // order: {5} is the row id and {9} the group id. The surname goes to SOYADI
                    // for MUKELLEFTIPI 1 and to YETKILISI otherwise, judged by the type already
                    // stored, not the one in the request. LOGISLEMNO is the current DateTime.Ticks
                    // as text.
                    _Sql = string.Format("UPDATE BVKSICIL SET ADI={0}, SOYADI=CASE WHEN MUKELLEFTIPI=1 THEN {1} ELSE SOYADI END, YETKILISI=CASE WHEN MUKELLEFTIPI=1 THEN YETKILISI ELSE {1} END, TCKIMLIKNO={2}, VERGINO={3}, UNVANI={4}, SBTSICILGRUPID={9}, SONKAYITTARIHI=SYSDATE, SONKAYITKULLANICIID={6}," +
                                        "LOGISLEMNO={7}, CEPTEL={8} WHERE ID={5}",
                                         SqlVtIslem.SqlKolonEkle(pType.SicilAdi), SqlVtIslem.SqlKolonEkle(pType.SicilSoyadi), SqlVtIslem.SqlKolonEkle(pType.TcKimlikNo),
                                         SqlVtIslem.SqlKolonEkle(pType.SicilVergiNo), SqlVtIslem.SqlKolonEkle(pType.SicilUnvani), SqlVtIslem.SqlKolonEkle(_BvkSicilId),
                                         SqlVtIslem.SqlKolonEkle(_KullaniciTable), SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentString(DateTime.Now.Ticks)), SqlVtIslem.SqlKolonEkle(pType.TelefonNo),
                                         SqlVtIslem.SqlKolonEkle(pType.SicilGrubu));
                    ;

                    try
                    {
                        _Sayac = VtIslem.ExecuteNonQuery(_Sql);
                    }
                    catch (Exception)
                    {
                        _Donus.HataKodu = 9906;
                        return _Donus;
                    }

                    // A count of 0 means the WHERE ID matched nothing and gives 9; otherwise the
                    // result is replaced by a fresh SicilOku of the same code.
                    if (_Sayac > 0)
                    {
                        _SicilGType.SicilKodu = pType.SicilKodu;
                        _SicilGType.AramaTipi = 1;
                        _Donus = new SicilCType();
                        _Donus = SicilOku(_SicilGType);
                    }
                    else
                    {
                        _Donus.HataKodu = 9;
                        _Donus.HataAciklama = "Sicil güncelleme işlemi başarısız!";
                    }
                    break;

                case 2: //Ekle
                    DataTable RowDtp = new DataTable();

                    // Codes above ten billion are taken as given; anything smaller is ignored and
                    // the next code is computed from BVKSICIL instead. For example, SicilKodu 12
                    // on insert still gets the computed code, not 12.
                    if (pType.SicilKodu > 10000000000)   //10 Milyar
                    {
                        _YeniKodu = pType.SicilKodu;
                    }
                    else
                    {
                        _Sql = "Select * FROM BVKGENELPARAMETRE ";

                        try
                        {
                            RowDtp = VtIslem.ExecuteReader(_Sql);
                        }
                        catch (Exception)
                        {
                            _Donus.HataKodu = 9916;
                            return _Donus;
                        }

                        // The first BVKGENELPARAMETRE row decides the numbering. With SONARTACAKMI
                        // 0 the code is one above the largest positive code among MUKELLEFTIPI 2
                        // rows; otherwise it is one above the largest code below MEVCUTUSSINIR.
                        // With a limit of 500000 and a highest lower code of 48211, the new code
                        // is 48212. SicilAcilisYukleme uses the same rule.
                        if (ObjeDonustur.KentInt(RowDtp.Rows[0]["SONARTACAKMI"]) == 0)
                        {
                            _Sql = "Select MAX(KODU)+1 AS KODU FROM BVKSICIL WHERE ID > 0 AND MUKELLEFTIPI>0  AND KODU > 0 AND MUKELLEFTIPI=2";
                        }
                        else
                        {
                            _Sql = "Select MAX(KODU)+1 AS KODU FROM BVKSICIL WHERE ID > 0 AND MUKELLEFTIPI>0  AND KODU < " + ObjeDonustur.KentLong(RowDtp.Rows[0]["MEVCUTUSSINIR"]).ToString();
                        }

                        try
                        {
                            _YeniKodu = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(_Sql));
                        }
                        catch (Exception)
                        {
                            _Donus.HataKodu = 9935;
                            return _Donus;
                        }

                    }

                    BvkSicilCL _SicilTable = new BvkSicilCL();
                    _SicilTable.Id = 0; _SicilTable.SetDegisenler(_SicilTable.Id);
                    _SicilTable.Kodu = _YeniKodu; _SicilTable.SetDegisenler(_SicilTable.Kodu);
                    _SicilTable.Adi = pType.SicilAdi; _SicilTable.SetDegisenler(_SicilTable.Adi);

                    // MukellefTipi 1 stores the surname field as Soyadi, 2 and 3 store it as
                    // Yetkilisi; any other value stores it in neither column.
                    switch (pType.MukellefTipi)
                    {
                        case 1://Şahıs
                            _SicilTable.Soyadi = pType.SicilSoyadi; _SicilTable.SetDegisenler(_SicilTable.Soyadi);
                            break;
                        case 2://Kurum
                            _SicilTable.Yetkilisi = pType.SicilSoyadi; _SicilTable.SetDegisenler(_SicilTable.Yetkilisi);
                            break;
                        case 3://Site Yönetimi
                            _SicilTable.Yetkilisi = pType.SicilSoyadi; _SicilTable.SetDegisenler(_SicilTable.Yetkilisi);
                            break;
                    }

                    _SicilTable.TcKimlikNo = pType.TcKimlikNo; _SicilTable.SetDegisenler(_SicilTable.TcKimlikNo);
                    _SicilTable.VergiNo = pType.SicilVergiNo; _SicilTable.SetDegisenler(_SicilTable.VergiNo);
                    _SicilTable.Unvani = pType.SicilUnvani; _SicilTable.SetDegisenler(_SicilTable.Unvani);
                    _SicilTable.MukelefTipi = pType.MukellefTipi; _SicilTable.SetDegisenler(_SicilTable.MukelefTipi);
                    _SicilTable.SbtSicilGrupId = pType.SicilGrubu; _SicilTable.SetDegisenler(_SicilTable.SbtSicilGrupId);
                    _SicilTable.SetDegisenler(_SicilTable.KayitVarmi = false);
                    _SicilTable.CepTelefonu = pType.TelefonNo; _SicilTable.SetDegisenler(_SicilTable.CepTelefonu);

                    // The istek carries the acting user and the database clock to
                    // BvkSicilCI().Kayit, which does the insert.
                    ServisIstek _Istek1 = new ServisIstek();
                    _Istek1.KullaniciId = _KullaniciTable;
                    _Istek1.SistemTarih = VtIslem.VtOracleTarih();

                    _SicilTable = new BvkSicilCI().Kayit(_SicilTable, _Istek1);

                    // Only KayitEdildimi is checked; a failed save gives 9905 with no description.
                    if (!_SicilTable.KayitEdildimi)
                    {
                        _Donus.HataKodu = 9905;
                        return _Donus;
                    }

                    // The record is re-read by the code held on the saved object, which is the
                    // computed code when the request's code was ignored.
                    _SicilGType.SicilKodu = _SicilTable.Kodu;
                    _SicilGType.AramaTipi = 1;
                    _Donus = new SicilCType();
                    _Donus = SicilOku(_SicilGType);
                    break;
            }

            // Any IslemTipi other than 1 or 2 skips the switch and returns the untouched result
            // object.
            return _Donus;
        }

        /// <summary>
        /// Lists the type 9 declarations a taxpayer has in one region. SicilKodu and BolgeId are
        /// both required (12). The code is turned into a row id through SicilOku, whose HataKodu is
        /// passed on without its text. No rows is not an error: BeyanVarMi becomes false and
        /// HataKodu stays untouched.
        /// </summary>
        public BeyanCType BeyanOku(BeyanGType pType)
        {
            BeyanCType _Donus = new BeyanCType();

            if (pType.SicilKodu == 0 || pType.BolgeId == 0)
            {
                _Donus.HataKodu = 12;
                _Donus.HataAciklama = "Beyan sorgulama için SicilKodu ve BolgeId bilgilerinin girilmesi gerekmektedir!";
                return _Donus; ;
            }

            SicilCType _Sicil = new SicilCType();
            SicilGType _SicilType = new SicilGType();

            _SicilType.SicilKodu = pType.SicilKodu;
            _SicilType.AramaTipi = 1;
            _Sicil = SicilOku(_SicilType);

            if (_Sicil.HataKodu > 0)
            {
                _Donus.HataKodu = _Sicil.HataKodu;
                return _Donus;
            }

            Int64 _BvkSicilId = _Sicil.SicilBlgileriList[0].SicilId;

            String _Sql = "";
            DataTable _Dt = new DataTable();

            // AktifMi comes back as the text 'Aktif' or 'Pasif' and YerKontEdildiMi as 'H' or 'E',
            // translated by DECODE in the query. The LEFT JOINs keep declarations without a detail
            // row, leaving their check fields empty. Rows are ordered by SICILBEYANSIRA.
            _Sql = string.Format("SELECT B.BVKBEYANID,DECODE(B.BEYANKAPANMISMI,0,'Aktif',1,'Pasif') BEYANKAPANMISMI,B.BEYANADRES, B.ADRESNO, BB.SICILBEYANSIRA," +
                                        "DECODE(BD.BEYANYERINDEKONTROLEDILDIMI,0,'H',1,'E') BEYANYERINDEKONTROLEDILDIMI, BD.YERINDEKONTROLTARIHI, B.SBTBOLGEID," +
                                        "BD.YERINDEKONTROLACIKLAMA " +
                                        "FROM V_BVKBEYANADRES B " +
                                        "LEFT JOIN BVKBEYANDETAYREKLAM BD ON B.BVKBEYANID=BD.BVKBEYANID " +
                                        "LEFT JOIN BVKBEYAN BB ON B.BVKBEYANID=BB.ID " +
                                        "WHERE B.BEYANTIPI=9 AND B.SBTBOLGEID = {0} AND B.BVKSICILID={1} ORDER BY BB.SICILBEYANSIRA",
                                         SqlVtIslem.SqlKolonEkle(pType.BolgeId), SqlVtIslem.SqlKolonEkle(_BvkSicilId));

            try
            {
                _Dt = VtIslem.ExecuteReader(_Sql);
            }
            catch (Exception)
            {
                _Donus.HataKodu = 9907;
                return _Donus;
            }

            if (_Dt.Rows.Count == 0)
            {
                _Donus.BeyanVarMi = false;
                return _Donus; ;
            }

            _Donus.BeyanVarMi = true;

            List<BeyanDonusBilgileriCL> _BeyanlarList = new List<BeyanDonusBilgileriCL>();
            BeyanDonusBilgileriCL _Beyan = new BeyanDonusBilgileriCL();

            foreach (DataRow Row in _Dt.Rows)
            {
                _Beyan = new BeyanDonusBilgileriCL();

                _Beyan.AktifMi = ObjeDonustur.KentString(Row["BEYANKAPANMISMI"]);
                _Beyan.BeyanAdresi = ObjeDonustur.KentString(Row["BEYANADRES"]);
                _Beyan.BeyanId = ObjeDonustur.KentLong(Row["BVKBEYANID"]);
                _Beyan.YerKontAciklama = ObjeDonustur.KentString(Row["YERINDEKONTROLACIKLAMA"]);
                _Beyan.YerKontEdildiMi = ObjeDonustur.KentString(Row["BEYANYERINDEKONTROLEDILDIMI"]);
                _Beyan.YerKontTarihi = ObjeDonustur.KentDate(Row["YERINDEKONTROLTARIHI"]);
                _Beyan.AdresNo = ObjeDonustur.KentLong(Row["ADRESNO"]);
                _Beyan.BeyanSira = ObjeDonustur.KentLong(Row["SICILBEYANSIRA"]);
                _Beyan.BolgeId = ObjeDonustur.KentLong(Row["SBTBOLGEID"]);

                _BeyanlarList.Add(_Beyan);
            }

            _Donus.Beyanlar = _BeyanlarList;

            return _Donus;
        }

        /// <summary>
        /// Creates a type 9 declaration when BeyanId is 0, otherwise updates the given one, each
        /// inside a TransactionScope. Both paths end by calling BeyanOku with the request's
        /// SicilKodu and BolgeId, so the caller gets every declaration of that taxpayer and region,
        /// not only the one written. Every failure disposes the scope before returning, which rolls
        /// back the work enlisted in it.
        /// </summary>
        public BeyanCType BeyanKayit(BeyanGType pType)
        {
            BeyanCType _Donus = new BeyanCType();
            BeyanGType _BeyanType = new BeyanGType();
            String _Sql = "";
            int _Sayac = 0;

            Int64 _BeyanId = 0;
            // One Ticks value is shared by every row this call writes, so all of them carry the
            // same LOGISLEMNO.
            String _LogNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            Int64 _KullaniciTable = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(string.Format("select id from serviskullanici where kodu=" + SqlVtIslem.SqlKolonEkle(pType.KullaniciKodu))));

            if (pType.BeyanId == 0)
            {
                SicilCType sicilType = new SicilCType();
                SicilGType sicilGType = new SicilGType();

                sicilGType.SicilKodu = pType.SicilKodu;
                sicilGType.AramaTipi = 1;
                // A new declaration needs the taxpayer row id, so an unknown code stops here with
                // SicilOku's error code.
                sicilType = SicilOku(sicilGType);

                if (sicilType.HataKodu > 0)
                {
                    _Donus.HataKodu = sicilType.HataKodu;
                    return _Donus; ;
                }

                Int64 _BvkSicilId = sicilType.SicilBlgileriList[0].SicilId;

                #region Beyan Oluştur

                // The declaration header and its advertising detail row are written in one scope,
                // so a failed detail insert rolls the header back rather than leaving a header
                // without detail.
                using (TransactionScope _TrScope = new TransactionScope())
                {
                    BvkBeyanCL bvkBeyan = new BvkBeyanCL();

                    bvkBeyan.BeyanSira = 1; bvkBeyan.SetDegisenler(bvkBeyan.BeyanSira);
                    bvkBeyan.Id = 0; bvkBeyan.SetDegisenler(bvkBeyan.Id);
                    bvkBeyan.BolgeId = pType.BolgeId; bvkBeyan.SetDegisenler(bvkBeyan.BolgeId);
                    // BeyanTipi 9 is the value every query in this class filters declarations on;
                    // a different value would hide the record from BeyanOku, OkuBeyanSira and the
                    // reklam lists.
                    bvkBeyan.BeyanTipi = 9; bvkBeyan.SetDegisenler(bvkBeyan.BeyanTipi);
                    bvkBeyan.SicilId = _BvkSicilId; bvkBeyan.SetDegisenler(bvkBeyan.SicilId);
                    bvkBeyan.BagimsizBolumId = pType.BagimsizBolumId; bvkBeyan.SetDegisenler(bvkBeyan.BagimsizBolumId);
                    // These two dates use the application server clock, while the istek below uses
                    // the database clock through VtOracleTarih.
                    bvkBeyan.BeyanTarihi = (Nullable<DateTime>)DateTime.Now; bvkBeyan.SetDegisenler(bvkBeyan.BeyanTarihi);
                    bvkBeyan.KabulTarihi = (Nullable<DateTime>)DateTime.Now; bvkBeyan.SetDegisenler(bvkBeyan.KabulTarihi);
                    bvkBeyan.BeyanSekli = 1; bvkBeyan.SetDegisenler(bvkBeyan.BeyanSekli);
                    bvkBeyan.BeyanVerilisSekli = 1; bvkBeyan.SetDegisenler(bvkBeyan.BeyanVerilisSekli);
                    bvkBeyan.DosyaNo = 0; bvkBeyan.SetDegisenler(bvkBeyan.DosyaNo);
                    bvkBeyan.SetDegisenler(bvkBeyan.KayitVarmi = false);
                    bvkBeyan.SetDegisenler(bvkBeyan.Aciklama = "Mobil Reklam Beyanı");
                    bvkBeyan.HedefId = pType.BagimsizBolumId;
                    bvkBeyan.DetayKod = 0;

                    ServisIstek _Istek = new ServisIstek();
                    _Istek.KullaniciId = _KullaniciTable;
                    _Istek.SistemTarih = VtIslem.VtOracleTarih();

                    bvkBeyan = new BvkBeyanCI().Kayit(bvkBeyan, _Istek);
                    // The id is read before KayitEdildimi is checked and becomes the foreign key
                    // of the detail row inserted next.
                    _BeyanId = bvkBeyan.Id;

                    if (!bvkBeyan.KayitEdildimi)
                    {
                        // Disposing without Complete rolls the scope back; the using block's own
                        // Dispose afterwards has no further effect.
                        _TrScope.Dispose();
                        _Donus.HataKodu = 9909;
                        return _Donus;
                    }

                    // The detail row starts with BEYANYERINDEKONTROLEDILDIMI 1 and the database
                    // time as check time, so a declaration created here reads as already checked
                    // on site, with the request's YerKontAciklama as the note.
                    _Sql = string.Format("INSERT INTO BVKBEYANDETAYREKLAM (BVKBEYANID,BEYANYERINDEKONTROLEDILDIMI,YERINDEKONTROLTARIHI,YERINDEKONTROLACIKLAMA,\r\n                                            ILKKAYITTARIHI,SONKAYITTARIHI,ILKKAYITKULLANICIID,SONKAYITKULLANICIID,LOGISLEMNO) VALUES({0},1,SYSDATE,{1},SYSDATE,SYSDATE,{2},{2},{3})",
                            SqlVtIslem.SqlKolonEkle(_BeyanId), SqlVtIslem.SqlKolonEkle(pType.YerKontAciklama), SqlVtIslem.SqlKolonEkle(_KullaniciTable),
                            SqlVtIslem.SqlKolonEkle(_LogNo));
                    try
                    {
                        _Sayac = VtIslem.ExecuteNonQuery(_Sql);
                    }
                    catch (Exception)
                    {
                        _TrScope.Dispose();
                        _Donus.HataKodu = 9910;
                        return _Donus;
                    }

                    if (_Sayac > 0)
                    {
                        _BeyanType.SicilKodu = pType.SicilKodu;
                        _BeyanType.BolgeId = pType.BolgeId;
                        _Donus = new BeyanCType();
                        // BeyanOku runs before Complete, inside the same scope, so it reads the
                        // uncommitted rows just written.
                        _Donus = BeyanOku(_BeyanType);
                    }
                    else
                    {
                        _TrScope.Dispose();
                        _Donus.HataKodu = 11;
                        _Donus.HataAciklama = "Beyan kayıt işlemi başarısız!";
                        return _Donus; ;
                    }

                    // Only reached when both writes succeeded; without Complete the using block
                    // would roll everything back.
                    _TrScope.Complete();
                }

                #endregion Beyan Oluştur
            }
            else
            {
                #region Beyan Güncelle

                using (TransactionScope _TrScope = new TransactionScope())
                {
                    // SICILBEYANSIRA and BEYANSIRA both take the request's SicilBeyanSira, and
                    // NUMBAGIMSIZBOLUMID and HEDEFID both take BagimsizBolumId. The row count of
                    // this update is overwritten by the next statement, so only the detail update
                    // decides success.
                    _Sql = string.Format("UPDATE BVKBEYAN SET SBTBOLGEID={0},SICILBEYANSIRA={1},NUMBAGIMSIZBOLUMID={2},HEDEFID={3},BEYANSIRA={4},SONKAYITTARIHI=SYSDATE,SONKAYITKULLANICIID={6},\r\n                                            LOGISLEMNO={7} WHERE ID={5}",
                                                        SqlVtIslem.SqlKolonEkle(pType.BolgeId), SqlVtIslem.SqlKolonEkle(pType.SicilBeyanSira), SqlVtIslem.SqlKolonEkle(pType.BagimsizBolumId), SqlVtIslem.SqlKolonEkle(pType.BagimsizBolumId),
                                                        SqlVtIslem.SqlKolonEkle(pType.SicilBeyanSira), SqlVtIslem.SqlKolonEkle(pType.BeyanId), SqlVtIslem.SqlKolonEkle(_KullaniciTable),
                                                        SqlVtIslem.SqlKolonEkle(_LogNo));

                    try
                    {
                        _Sayac = VtIslem.ExecuteNonQuery(_Sql);
                    }
                    catch (Exception)
                    {
                        _TrScope.Dispose();
                        _Donus.HataKodu = 9908;
                        return _Donus;
                    }

                    // The check flag and time are set again on every update, and the note
                    // replaced; a declaration without a BVKBEYANDETAYREKLAM row updates 0 rows and
                    // gives 10 with a rollback.
                    _Sql = string.Format("UPDATE BVKBEYANDETAYREKLAM SET BEYANYERINDEKONTROLEDILDIMI=1,YERINDEKONTROLTARIHI=SYSDATE,YERINDEKONTROLACIKLAMA={0},\r\n                                            SONKAYITTARIHI=SYSDATE,SONKAYITKULLANICIID={1},LOGISLEMNO={2} WHERE BVKBEYANID={3}",
                                                        SqlVtIslem.SqlKolonEkle(pType.YerKontAciklama), SqlVtIslem.SqlKolonEkle(_KullaniciTable),
                                                        SqlVtIslem.SqlKolonEkle(_LogNo), SqlVtIslem.SqlKolonEkle(pType.BeyanId));
                    try
                    {
                        _Sayac = VtIslem.ExecuteNonQuery(_Sql);
                    }
                    catch (Exception)
                    {
                        _TrScope.Dispose();
                        _Donus.HataKodu = 9911;
                        return _Donus;
                    }

                    if (_Sayac > 0)
                    {
                        _BeyanType.SicilKodu = pType.SicilKodu;
                        _BeyanType.BolgeId = pType.BolgeId;
                        _Donus = new BeyanCType();
                        _Donus = BeyanOku(_BeyanType);
                    }
                    else
                    {
                        _TrScope.Dispose();
                        _Donus.HataKodu = 10;
                        _Donus.HataAciklama = "Beyan güncelleme işlemi başarısız!";
                        return _Donus; ;
                    }

                    _TrScope.Complete();
                }

                #endregion Beyan Güncelle
            }

            return _Donus;
        }

        /// <summary>
        /// Lists every advertisement item of one declaration, ordered by REKLAMSIRA; BeyanId is
        /// required (14). As in BeyanOku, no rows sets ReklamVarMi to false without an error code.
        /// </summary>
        public ReklamCType ReklamOku(ReklamGType pType)
        {
            ReklamCType _Donus = new ReklamCType();

            if (pType.BeyanId == 0)
            {
                _Donus.HataKodu = 14;
                _Donus.HataAciklama = "Reklam sorgulama için BeyanId bilgisinin girilmesi gerekmektedir!";
                return _Donus; ;
            }

            String _Sql = "";
            DataTable _Dt = new DataTable();

            // REKLAMAKTIFMI is 1 while BITISTARIHI is empty. The inner query sums
            // V_BVKTAHAKKUKDETAY totals per declaration and sub-order, joined on BEYANALTSIRA =
            // REKLAMSIRA, so an item with sira 2 only sees accruals written with BEYANALTSIRA 2.
            // TAHAKKUKVARMI is 1 when that sum is above zero; ReklamKayit's update branch branches
            // on this flag as the client sends it back.
            _Sql = string.Format(
                    "SELECT B.ID REKLAMID, B.BVKBEYANID,B.REKLAMSIRA,B.SBTFIYATGRUBUID,F.KODU FIYATGRUBUKODU,F.ADI FIYATGRUBUADI,B.ACIKLAMA,B.EBAT1,B.EBAT2,B.YON,B.MUAFALAN,\r\n                                        B.YUVARLAMA,B.HESAPLANANALAN,B.REKLAMALANI,B.TOPLAMALAN,B.REKLAMGORUNTUSU,B.SBTVERGIKALEMIID,VK.ADI VERGIKALEMIADI,VK.KODU VERGIKALEMIKODU,\r\n                                        CASE \r\n                                        WHEN B.BITISTARIHI IS NULL THEN 1\r\n                                        ELSE 0\r\n                                        END REKLAMAKTIFMI,\r\n                                        CASE\r\n                                        WHEN TD.TOPLAM>0 THEN 1\r\n                                        ELSE 0\r\n                                        END TAHAKKUKVARMI,\r\n                                        TD.TOPLAM TAHAKKUKTOPLAM,B.ASILISTARIHI\r\n                                        FROM BVKBEYANKAPSAMREKLAM B \r\n                                        LEFT JOIN SBTFIYATGRUBU F ON B.SBTFIYATGRUBUID=F.ID\r\n                                        LEFT JOIN SBTVERGIKALEMI VK ON B.SBTVERGIKALEMIID =VK.ID\r\n                                        LEFT JOIN (SELECT BVKBEYANID,BEYANALTSIRA,SUM(NVL(TOPLAM,0)) TOPLAM\r\n\r\n                                                        FROM V_BVKTAHAKKUKDETAY\r\n\r\n                                                        WHERE BVKBEYANID={0}\r\n\r\n                                                        GROUP BY BVKBEYANID,BEYANALTSIRA) TD ON TD.BVKBEYANID=B.BVKBEYANID AND TD.BEYANALTSIRA=B.REKLAMSIRA \r\n                                        WHERE B.BVKBEYANID={0} ORDER BY B.REKLAMSIRA",
                                        SqlVtIslem.SqlKolonEkle(pType.BeyanId));

            try
            {
                _Dt = VtIslem.ExecuteReader(_Sql);
            }
            catch (Exception)
            {
                _Donus.HataKodu = 9912;
                return _Donus;
            }

            if (_Dt.Rows.Count == 0)
            {
                _Donus.ReklamVarMi = false;
                return _Donus; ;
            }

            _Donus.ReklamVarMi = true;

            List<ReklamDonusBilgileriCL> _ReklamList = new List<ReklamDonusBilgileriCL>();
            ReklamDonusBilgileriCL _Reklam = new ReklamDonusBilgileriCL();

            foreach (DataRow Row in _Dt.Rows)
            {
                _Reklam = new ReklamDonusBilgileriCL();

                _Reklam.ReklamAktifMi = ObjeDonustur.KentLong(Row["REKLAMAKTIFMI"]) == 1 ? true : false;
                _Reklam.ReklamId = ObjeDonustur.KentLong(Row["REKLAMID"]);
                _Reklam.BeyanId = ObjeDonustur.KentLong(Row["BVKBEYANID"]);
                _Reklam.ReklamSira = ObjeDonustur.KentLong(Row["REKLAMSIRA"]);
                _Reklam.FiyatGrubuId = ObjeDonustur.KentLong(Row["SBTFIYATGRUBUID"]);
                _Reklam.FiyatGrubuKodu = ObjeDonustur.KentLong(Row["FIYATGRUBUKODU"]);
                _Reklam.FiyatGrubuAdi = ObjeDonustur.KentString(Row["FIYATGRUBUADI"]);
                _Reklam.VergiKalemiId = ObjeDonustur.KentLong(Row["SBTVERGIKALEMIID"]);
                _Reklam.VergiKalemiKodu = ObjeDonustur.KentLong(Row["VERGIKALEMIKODU"]);
                _Reklam.VergiKalemiAdi = ObjeDonustur.KentString(Row["VERGIKALEMIADI"]);
                _Reklam.ReklamAciklama = ObjeDonustur.KentString(Row["ACIKLAMA"]);
                _Reklam.Ebat1 = ObjeDonustur.KentDecimal(Row["EBAT1"]);
                _Reklam.Ebat2 = ObjeDonustur.KentDecimal(Row["EBAT2"]);
                _Reklam.Yon = ObjeDonustur.KentInt(Row["YON"]);
                _Reklam.MuafAlan = ObjeDonustur.KentDecimal(Row["MUAFALAN"]);
                _Reklam.Yuvarlama = ObjeDonustur.KentDecimal(Row["YUVARLAMA"]);
                _Reklam.HesaplananAlan = ObjeDonustur.KentDecimal(Row["HESAPLANANALAN"]);
                _Reklam.ReklamAlani = ObjeDonustur.KentDecimal(Row["REKLAMALANI"]);
                _Reklam.ToplamAlan = ObjeDonustur.KentDecimal(Row["TOPLAMALAN"]);
                // The image is taken with as, so a value that is not a byte array, such as a
                // database null, leaves ReklamGoruntusu null instead of throwing.
                _Reklam.ReklamGoruntusu = Row["REKLAMGORUNTUSU"] as byte[];
                _Reklam.TahakkukVarMi = ObjeDonustur.KentBool(Row["TAHAKKUKVARMI"]);
                _Reklam.TahakkukToplam = ObjeDonustur.KentDecimal(Row["TAHAKKUKTOPLAM"]);
                _Reklam.AsilisTarihi = ObjeDonustur.KentDate(Row["ASILISTARIHI"]);

                _ReklamList.Add(_Reklam);
            }

            _Donus.Reklamlar = _ReklamList;

            return _Donus;
        }

        /// <summary>
        /// Creates an advertisement item when ReklamId is 0, otherwise updates it, each inside a
        /// TransactionScope, and returns the whole item list of the declaration through ReklamOku.
        /// The area figures are stored as sent; they are expected to come from
        /// ReklamAlaniHesaplama, which this method does not call.
        /// </summary>
        public ReklamCType ReklamKayit(ReklamGType pType)
        {
            ReklamCType _Donus = new ReklamCType();
            ReklamGType _ReklamType = new ReklamGType();
            String _Sql = "";
            Int64 _ReklamId = 0;
            String _LogNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            Int64 _KullaniciTable = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(string.Format("select id from serviskullanici where kodu=" + SqlVtIslem.SqlKolonEkle(pType.KullaniciKodu))));

            if (pType.ReklamId == 0)
            {
                #region Reklam Oluştur

                using (TransactionScope _TrScope = new TransactionScope())
                {
                    Reklam.Lib.CLib.BvkBeyanKapsamReklamCL _ReklamTable = new Reklam.Lib.CLib.BvkBeyanKapsamReklamCL();
                    // ReklamId is 0 in this branch, so the new record starts with Id 0 and gets
                    // its real id from the Kayit call.
                    _ReklamTable.Id = pType.ReklamId; _ReklamTable.SetDegisenler(_ReklamTable.Id);
                    _ReklamTable.BeyanId = pType.BeyanId; _ReklamTable.SetDegisenler(_ReklamTable.BeyanId);
                    _ReklamTable.ReklamSira = ObjeDonustur.KentInt(pType.ReklamSira); _ReklamTable.SetDegisenler(_ReklamTable.ReklamSira);
                    _ReklamTable.FiyatGrubuId = pType.FiyatGrubuId; _ReklamTable.SetDegisenler(_ReklamTable.FiyatGrubuId);
                    _ReklamTable.VergiKalemiId = pType.VergiKalemiId; _ReklamTable.SetDegisenler(_ReklamTable.VergiKalemiId);
                    _ReklamTable.Aciklama = pType.ReklamAciklama; _ReklamTable.SetDegisenler(_ReklamTable.Aciklama);
                    _ReklamTable.Ebat1 = pType.Ebat1; _ReklamTable.SetDegisenler(_ReklamTable.Ebat1);
                    _ReklamTable.Ebat2 = pType.Ebat2; _ReklamTable.SetDegisenler(_ReklamTable.Ebat2);
                    _ReklamTable.HesaplananAlan = pType.HesaplananAlan; _ReklamTable.SetDegisenler(_ReklamTable.HesaplananAlan);
                    _ReklamTable.Yuvarlama = pType.Yuvarlama; _ReklamTable.SetDegisenler(_ReklamTable.Yuvarlama);
                    _ReklamTable.MuafAlan = pType.MuafAlan; _ReklamTable.SetDegisenler(_ReklamTable.MuafAlan);
                    _ReklamTable.ReklamAlani = pType.ReklamAlani; _ReklamTable.SetDegisenler(_ReklamTable.ReklamAlani);
                    // Adet is always 1 and MobilReklam always 1 for items made here.
                    _ReklamTable.Adet = 1; _ReklamTable.SetDegisenler(_ReklamTable.Adet);
                    _ReklamTable.Yon = pType.Yon; _ReklamTable.SetDegisenler(_ReklamTable.Yon);
                    _ReklamTable.ToplamAlan = pType.ToplamAlan; _ReklamTable.SetDegisenler(_ReklamTable.ToplamAlan);
                    // BeyanTarihi is the database time, while both AsilisTarihi and BaslamaTarihi
                    // take the request's hanging date; TahakkukHesaplama later starts its year
                    // range from that date.
                    _ReklamTable.BeyanTarihi = VtIslem.VtOracleTarih(); _ReklamTable.SetDegisenler(_ReklamTable.BeyanTarihi);
                    _ReklamTable.AsilisTarihi = pType.AsilisTarihi; _ReklamTable.SetDegisenler(_ReklamTable.AsilisTarihi);
                    _ReklamTable.BaslamaTarihi = pType.AsilisTarihi; _ReklamTable.SetDegisenler(_ReklamTable.BaslamaTarihi);
                    _ReklamTable.ReklamGoruntusu = pType.ReklamGoruntusu; _ReklamTable.SetDegisenler(_ReklamTable.ReklamGoruntusu);
                    _ReklamTable.MobilReklam = 1; _ReklamTable.SetDegisenler(_ReklamTable.MobilReklam);
                    _ReklamTable.LogIslemNo = _LogNo; _ReklamTable.SetDegisenler(_ReklamTable.LogIslemNo);
                    _ReklamTable.SetDegisenler(_ReklamTable.KayitVarmi = false);

                    ServisIstek _Istek = new ServisIstek();
                    _Istek.KullaniciId = _KullaniciTable;
                    _Istek.SistemTarih = VtIslem.VtOracleTarih();

                    _ReklamTable = new BvkBeyanKapsamReklamCI().Kayit(_ReklamTable, _Istek);
                    _ReklamId = _ReklamTable.Id;

                    // On a failed save the library's SonucAciklama is passed through as the
                    // description, unlike most failures here.
                    if (!_ReklamTable.KayitEdildimi)
                    {
                        _TrScope.Dispose();
                        _Donus.HataKodu = 9913;
                        _Donus.HataAciklama = _ReklamTable.SonucAciklama;
                        return _Donus;
                    }

                    // A saved record with no positive id still counts as a failure (15) and rolls
                    // back.
                    if (_ReklamId > 0)
                    {
                        _ReklamType.BeyanId = pType.BeyanId;
                        _Donus = new ReklamCType();
                        _Donus = ReklamOku(_ReklamType);
                    }
                    else
                    {
                        _TrScope.Dispose();
                        _Donus.HataKodu = 15;
                        _Donus.HataAciklama = "Reklam kayıt işlemi başarısız!";
                        return _Donus; ;
                    }

                    _TrScope.Complete();
                }

                #endregion Reklam Oluştur
            }
            else
            {
                #region Reklam Güncelle

                using (TransactionScope _TrScope = new TransactionScope())
                {
                    int _Sayac = 0;

                    // The flag comes from the request. When it is true only description and image
                    // are rewritten, so area, price group, tax item, size, direction and hanging
                    // date stay as stored; when false, all of them are replaced.
                    if (pType.TahakkukVarMi)
                    {
                        _Sql = string.Format("UPDATE BVKBEYANKAPSAMREKLAM SET ACIKLAMA={0},REKLAMGORUNTUSU=:pIcerik,\r\n                                            SONKAYITTARIHI=SYSDATE,SONKAYITKULLANICIID={1},LOGISLEMNO={2}, MOBILREKLAM = 1 WHERE ID={3}",
                                    SqlVtIslem.SqlKolonEkle(pType.ReklamAciklama), SqlVtIslem.SqlKolonEkle(_KullaniciTable), SqlVtIslem.SqlKolonEkle(_LogNo), SqlVtIslem.SqlKolonEkle(pType.ReklamId));
                    }
                    else
                    {
                        // Placeholders are numbered by argument position, so {14} is Yon and {13}
                        // the row id.
                        _Sql = string.Format("UPDATE BVKBEYANKAPSAMREKLAM SET ACIKLAMA={0},SBTFIYATGRUBUID={1},SBTVERGIKALEMIID={2},EBAT1={3},\r\n                                            EBAT2={4},HESAPLANANALAN={5},YUVARLAMA={6},\r\n                                            MUAFALAN={7},REKLAMALANI={8},TOPLAMALAN={9},ASILISTARIHI={10},REKLAMGORUNTUSU=:pIcerik, YON={14},\r\n                                            SONKAYITTARIHI=SYSDATE,SONKAYITKULLANICIID={11},LOGISLEMNO={12}, MOBILREKLAM = 1 WHERE ID={13}",
                                    SqlVtIslem.SqlKolonEkle(pType.ReklamAciklama), SqlVtIslem.SqlKolonEkle(pType.FiyatGrubuId), SqlVtIslem.SqlKolonEkle(pType.VergiKalemiId), SqlVtIslem.SqlKolonEkle(pType.Ebat1),
                                    SqlVtIslem.SqlKolonEkle(pType.Ebat2), SqlVtIslem.SqlKolonEkle(pType.HesaplananAlan),
                                    SqlVtIslem.SqlKolonEkle(pType.Yuvarlama), SqlVtIslem.SqlKolonEkle(pType.MuafAlan), SqlVtIslem.SqlKolonEkle(pType.ReklamAlani), SqlVtIslem.SqlKolonEkle(pType.ToplamAlan),
                                    SqlVtIslem.SqlKolonEkle(pType.AsilisTarihi), SqlVtIslem.SqlKolonEkle(_KullaniciTable), SqlVtIslem.SqlKolonEkle(_LogNo), SqlVtIslem.SqlKolonEkle(pType.ReklamId), SqlVtIslem.SqlKolonEkle(pType.Yon));
                    }

                    // The image is bound as an Oracle BLOB parameter named pIcerik, matching
                    // :pIcerik in both statements, because a byte array cannot be placed in the
                    // SQL text like the other values.
                    List<OracleParameter> _OrclParam = new List<OracleParameter>();
                    OracleParameter _PrmFoto = new OracleParameter("pIcerik", OracleDbType.Blob);
                    _PrmFoto.Value = pType.ReklamGoruntusu;
                    _OrclParam.Add(_PrmFoto);

                    try
                    {
                        _Sayac = VtIslem.ExecuteNonQuery(_Sql, _OrclParam);
                    }
                    catch (Exception)
                    {
                        // The error code tells which statement failed: 9914 for the short update,
                        // 9915 for the full one.
                        _TrScope.Dispose();
                        if (pType.TahakkukVarMi)
                        {
                            _Donus.HataKodu = 9914;
                        }
                        else
                        {
                            _Donus.HataKodu = 9915;
                        }

                        return _Donus; ;
                    }

                    if (_Sayac > 0)
                    {
                        _ReklamType.BeyanId = pType.BeyanId;
                        _Donus = new ReklamCType();
                        _Donus = ReklamOku(_ReklamType);
                    }
                    else
                    {
                        _TrScope.Dispose();
                        _Donus.HataKodu = 16;
                        _Donus.HataAciklama = "Reklam güncelleme işlemi başarısız!";
                        return _Donus; ;
                    }

                    _TrScope.Complete();
                }

                #endregion Reklam Güncelle
            }

            return _Donus;
        }

        /// <summary>
        /// Gives the client the next free taxpayer code and the list of taxpayer groups for a
        /// new-record screen. The code rule is the same as the insert branch of SicilKayit, so the
        /// value shown is what SicilKayit would assign unless another insert happens first. pType
        /// is not read.
        /// </summary>
        public SicilAcilisYuklemeCType SicilAcilisYukleme(SicilAcilisYuklemeGType pType)
        {
            SicilAcilisYuklemeCType _Donus = new SicilAcilisYuklemeCType();
            DataTable _Dt = new DataTable();
            String _Sql = "";
            DataTable _Dtp = new DataTable();
            Int64 _MaxSicilKodu = 0;
            _Sql = "Select * FROM BVKGENELPARAMETRE ";
            try
            {
                _Dtp = VtIslem.ExecuteReader(_Sql);
            }
            catch (Exception)
            {
                _Donus.HataKodu = 9916;
                return _Donus; ;
            }

            // SONARTACAKMI 0 looks only at MUKELLEFTIPI 2 rows with positive codes; otherwise it
            // looks below MEVCUTUSSINIR. The first parameter row is read without checking that one
            // exists.
            if (ObjeDonustur.KentInt(_Dtp.Rows[0]["SONARTACAKMI"]) == 0)
            {
                _Sql = "Select MAX(KODU)+1 AS KODU FROM BVKSICIL WHERE ID > 0 AND MUKELLEFTIPI>0  AND KODU > 0 AND MUKELLEFTIPI=2";
            }
            else
            {
                _Sql = "Select MAX(KODU)+1 AS KODU FROM BVKSICIL WHERE ID > 0 AND MUKELLEFTIPI>0  AND KODU < " + ObjeDonustur.KentLong(_Dtp.Rows[0]["MEVCUTUSSINIR"]).ToString();
            }

            try
            {
                _MaxSicilKodu = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(_Sql));
            }
            catch (Exception)
            {
                _Donus.HataKodu = 9917;
                return _Donus;
            }

            // Despite its name the field holds MAX(KODU)+1, the next code, not the largest one in
            // use.
            _Donus.MaxSicilKodu = _MaxSicilKodu;

            #region SicilGrupListesi

            _Dt = new DataTable();
            // A placeholder row with ID 0 and the text 'SEÇİNİZ' is put first, and group ID 2 is
            // left out, so the list always has at least one row.
            _Sql = "SELECT 0 AS ID , 0 AS KODU, 'SEÇİNİZ' AS ADI FROM DUAL\r\n                                        UNION ALL\r\n                                        SELECT ID, KODU, ADI FROM SBTSICILGRUP WHERE ID!=2\r\n                                        ORDER BY ID ";

            try
            {
                _Dt = VtIslem.ExecuteReader(_Sql);
            }
            catch (Exception)
            {
                _Donus.HataKodu = 9936;
                return _Donus;
            }

            // Because of the placeholder row, a count of 1 already means no real group exists,
            // which gives 49.
            if (_Dt.Rows.Count <= 1)
            {
                _Donus.HataKodu = 49;
                _Donus.HataAciklama = "Sicil açılış yüklemesi için Sicil Grup listesi oluşturulamadı!";
                return _Donus; ;
            }

            List<SicilGrupCL> SicilGrupList = new List<SicilGrupCL>();
            SicilGrupCL _SicilGrup = new SicilGrupCL();

            foreach (DataRow Row in _Dt.Rows)
            {
                _SicilGrup = new SicilGrupCL();

                _SicilGrup.Id = ObjeDonustur.KentLong(Row["ID"]);
                _SicilGrup.Kodu = ObjeDonustur.KentLong(Row["KODU"]);
                _SicilGrup.Adi = ObjeDonustur.KentString(Row["ADI"]);

                SicilGrupList.Add(_SicilGrup);
            }

            _Donus.SicilGrupList = SicilGrupList;
            _Donus.HataKodu = 0;
            _Donus.HataAciklama = "";

            #endregion SicilGrupListesi

            return _Donus;
        }

        /// <summary>
        /// Builds the region pick-list for a new declaration, limited to the regions the calling
        /// user has rights to in SERVISKULLANICIBOLGEYETKI. Only KullaniciKodu is read from the
        /// request.
        /// </summary>
        public BeyanAcilisYuklemeCType BeyanAcilisYukleme(BeyanAcilisYuklemeGType pType)
        {
            BeyanAcilisYuklemeCType _Donus = new BeyanAcilisYuklemeCType();
            DataTable _Dt = new DataTable();
            String _Sql = "";
            DataTable _Dtp = new DataTable();
            Int64 _Kullanici = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(string.Format("select id from serviskullanici where kodu=" + SqlVtIslem.SqlKolonEkle(pType.KullaniciKodu))));
            #region BolgeListesi

            _Dt = new DataTable();
            // As in the other pick-lists, a placeholder row with ID 0 leads the list; a user with
            // no region rights gets only that row, which gives 17.
            _Sql = "SELECT 0 AS ID , 0 AS KODU, 'SEÇİNİZ' AS ADI FROM DUAL\r\n                                        UNION ALL\r\n                                        SELECT B.ID, B.KODU, B.ADI FROM SERVISKULLANICIBOLGEYETKI SB LEFT JOIN SBTBOLGE B ON SB.SBTBOLGEID=B.ID WHERE SB.KULLANICIID=" + SqlVtIslem.SqlKolonEkle(_Kullanici) + "\r\n                                        ORDER BY ID ";

            try
            {
                _Dt = VtIslem.ExecuteReader(_Sql);
            }
            catch (Exception)
            {
                _Donus.HataKodu = 9918;
                return _Donus;
            }

            if (_Dt.Rows.Count <= 1)
            {
                _Donus.HataKodu = 17;
                _Donus.HataAciklama = "Beyan açılış yüklemesi için bölge listesi oluşturulamadı!";
                return _Donus; ;
            }

            List<BolgeCL> _BolgeList = new List<BolgeCL>();
            BolgeCL _Bolge = new BolgeCL();

            foreach (DataRow Row in _Dt.Rows)
            {
                _Bolge = new BolgeCL();

                _Bolge.Id = ObjeDonustur.KentLong(Row["ID"]);
                _Bolge.Kodu = ObjeDonustur.KentLong(Row["KODU"]);
                _Bolge.Adi = ObjeDonustur.KentString(Row["ADI"]);

                _BolgeList.Add(_Bolge);
            }

            _Donus.BolgeList = _BolgeList;
            _Donus.HataKodu = 0;
            _Donus.HataAciklama = "";

            #endregion BolgeListesi

            return _Donus;
        }

        /// <summary>
        /// Builds the two pick-lists an advertisement item needs: tax items allowed for declaration
        /// type 9 and price groups of the declaration's region. BolgeId is required (20), and each
        /// list must hold more than its placeholder row or the call stops with 18 or 19. The tax
        /// item list is kept on the result even when the price group step then fails.
        /// </summary>
        public ReklamAcilisYuklemeCType ReklamAcilisYukleme(ReklamAcilisYuklemeGType pType)
        {
            ReklamAcilisYuklemeCType _Donus = new ReklamAcilisYuklemeCType();
            String _Sql = "";
            DataTable _Dt = new DataTable();

            if (pType.BolgeId == 0)
            {
                _Donus.HataKodu = 20;
                _Donus.HataAciklama = "Reklam açılış yüklemesi için reklamın bağlı olduğu beyanın BolgeId bilgisi gerekmektedir!";
                return _Donus; ;
            }

            #region VergiKalemiListesi

            // The tax items come from the SBTBEYANTIPIVERGIKALEMI link for BEYANTIPI 9, the same
            // type BeyanKayit writes.
            _Sql = "SELECT 0 AS ID , 0 AS KODU, 'SEÇİNİZ' AS ADI FROM DUAL\r\n                    UNION ALL\r\n                    SELECT V.ID, V.KODU, V.ADI FROM SBTBEYANTIPIVERGIKALEMI BV LEFT JOIN SBTVERGIKALEMI V ON BV.SBTVERGIKALEMIID=V.ID WHERE BV.BEYANTIPI=9\r\n                    ORDER BY ID ";

            try
            {
                _Dt = VtIslem.ExecuteReader(_Sql);
            }
            catch (Exception)
            {
                _Donus.HataKodu = 9919;
                return _Donus;
            }

            if (_Dt.Rows.Count <= 1)
            {
                _Donus.HataKodu = 18;
                _Donus.HataAciklama = "Reklam açılış yüklemesi için vergi kalemi listesi oluşturulamadı!";
                return _Donus; ;
            }

            List<VergiKalemiCL> _VergiKalemiList = new List<VergiKalemiCL>();
            VergiKalemiCL _VergiKalemi = new VergiKalemiCL();

            foreach (DataRow Row in _Dt.Rows)
            {
                _VergiKalemi = new VergiKalemiCL();

                _VergiKalemi.Id = ObjeDonustur.KentLong(Row["ID"]);
                _VergiKalemi.Kodu = ObjeDonustur.KentLong(Row["KODU"]);
                _VergiKalemi.Adi = ObjeDonustur.KentString(Row["ADI"]);

                _VergiKalemiList.Add(_VergiKalemi);
            }

            _Donus.VergiKalemiList = _VergiKalemiList;

            #endregion VergiKalemiListesi

            #region FiyatGrubuListesi

            _Dt = new DataTable();
            // Price groups belong to a region, so the chosen declaration's region decides which
            // prices TahakkukHesaplama can later find for the item.
            _Sql = "SELECT 0 AS ID , 0 AS KODU, 'SEÇİNİZ' AS ADI FROM DUAL\r\n                                        UNION ALL\r\n                                        SELECT ID, KODU, ADI FROM SBTFIYATGRUBU WHERE SBTBOLGEID= " + SqlVtIslem.SqlKolonEkle(pType.BolgeId) + "\r\n                                        ORDER BY ID ";

            try
            {
                _Dt = VtIslem.ExecuteReader(_Sql);
            }
            catch (Exception)
            {
                _Donus.HataKodu = 9920;
                return _Donus;
            }

            if (_Dt.Rows.Count <= 1)
            {
                _Donus.HataKodu = 19;
                _Donus.HataAciklama = "Reklam açılış yüklemesi için fiyat grubu listesi oluşturulamadı!";
                return _Donus; ;
            }

            List<FiyatGrubuCL> _FiyatGrubuList = new List<FiyatGrubuCL>();
            FiyatGrubuCL _FiyatGrubu = new FiyatGrubuCL();

            foreach (DataRow Row in _Dt.Rows)
            {
                _FiyatGrubu = new FiyatGrubuCL();

                _FiyatGrubu.Id = ObjeDonustur.KentLong(Row["ID"]);
                _FiyatGrubu.Kodu = ObjeDonustur.KentLong(Row["KODU"]);
                _FiyatGrubu.Adi = ObjeDonustur.KentString(Row["ADI"]);

                _FiyatGrubuList.Add(_FiyatGrubu);
            }

            _Donus.FiyatGrubuList = _FiyatGrubuList;
            _Donus.HataKodu = 0;
            _Donus.HataAciklama = "";

            #endregion FiyatGrubuListesi

            return _Donus;
        }

        /// <summary>
        /// Returns the next SICILBEYANSIRA for a taxpayer's type 9 declarations in a region, for
        /// the client to send as SicilBeyanSira. For example, existing values 1, 2 and 3 give 4;
        /// none at all gives 1.
        /// </summary>
        public OkuBeyanSiraCType OkuBeyanSira(OkuBeyanSiraGType pType)
        {
            OkuBeyanSiraCType _Donus = new OkuBeyanSiraCType();

            Int64 _SonBeyanSira = 0;

            String _Sql = "";

            // MAX without GROUP BY always yields one row, and the CASE turns a null maximum into
            // 1, so a taxpayer with no declarations still gets a usable value.
            _Sql = string.Format("SELECT CASE \r\n                                            WHEN MAX(SICILBEYANSIRA) IS NULL THEN 1 \r\n                                            ELSE MAX(SICILBEYANSIRA)+1 \r\n                                            END MAXSIRA\r\n\r\n                        FROM BVKBEYAN B\r\n                        LEFT JOIN BVKSICIL S ON S.ID=B.BVKSICILID\r\n\r\n                        WHERE S.KODU={0} AND SBTBOLGEID={1} AND BEYANTIPI=9 ",
                                    SqlVtIslem.SqlKolonEkle(pType.SicilKodu), SqlVtIslem.SqlKolonEkle(pType.BolgeId));

            try
            {
                _SonBeyanSira = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(_Sql));
            }
            catch (Exception)
            {
                _Donus.HataKodu = 9934;
                return _Donus;
            }

            if (_SonBeyanSira <= 0)
            {
                _Donus.HataKodu = 48;
                _Donus.HataAciklama = "Son beyan sira bulunamadı!";
                return _Donus; ;
            }

            _Donus.SonBeyanSira = _SonBeyanSira;
            _Donus.HataKodu = 0;
            _Donus.HataAciklama = "";

            return _Donus;
        }

        /// <summary>
        /// Walks the address hierarchy one level per call: AramaTuru 0 lists provinces, and 1 to 7
        /// list the children of AramaId at the next level, from district down to independent unit.
        /// Every level but the first needs a non-zero parent id (34); an unknown level gives 21.
        /// </summary>
        public AdresAramaCType AdresArama(AdresAramaGType pType)
        {
            AdresAramaCType _Donus = new AdresAramaCType();

            switch (pType.AramaTuru)
            {
                case 0:
                    // The province list needs no parent, so AramaId is not checked for level 0.
                    _Donus = IlArama();
                    break;
                case 1:
                    if (pType.AramaId == 0)
                    {
                        _Donus.HataAciklama = "Id Boş Geçilemez!";
                        _Donus.HataKodu = 34;
                        return _Donus;
                    }

                    _Donus = IlceArama(pType.AramaId);
                    break;

                case 2:
                    if (pType.AramaId == 0)
                    {
                        _Donus.HataAciklama = "Id Boş Geçilemez!";
                        _Donus.HataKodu = 34;
                        return _Donus;
                    }

                    _Donus = BucakArama(pType.AramaId);
                    break;

                case 3:
                    if (pType.AramaId == 0)
                    {
                        _Donus.HataAciklama = "Id Boş Geçilemez!";
                        _Donus.HataKodu = 34;
                        return _Donus;
                    }

                    _Donus = KoyArama(pType.AramaId);
                    break;

                case 4:
                    if (pType.AramaId == 0)
                    {
                        _Donus.HataAciklama = "Id Boş Geçilemez!";
                        _Donus.HataKodu = 34;
                        return _Donus;
                    }

                    _Donus = MahalleArama(pType.AramaId);
                    break;

                case 5:
                    if (pType.AramaId == 0)
                    {
                        _Donus.HataAciklama = "Id Boş Geçilemez!";
                        _Donus.HataKodu = 34;
                        return _Donus;
                    }

                    _Donus = CsbmArama(pType.AramaId);
                    break;

                case 6:
                    if (pType.AramaId == 0)
                    {
                        _Donus.HataAciklama = "Id Boş Geçilemez!";
                        _Donus.HataKodu = 34;
                        return _Donus;
                    }

                    _Donus = BinaArama(pType.AramaId);
                    break;

                case 7:
                    if (pType.AramaId == 0)
                    {
                        _Donus.HataAciklama = "Id Boş Geçilemez!";
                        _Donus.HataKodu = 34;
                        return _Donus;
                    }

                    _Donus = BagimsizBolumArama(pType.AramaId);
                    break;

                default:
                    _Donus.HataKodu = 21;
                    _Donus.HataAciklama = "Arama Türü Hatalı!";
                    break;
            }

            return _Donus;
        }

        /// <summary>
        /// Lists provinces through the NumIlCI library, mapping only ID and ADI. The list is always
        /// set on the result, empty when nothing was found, and the empty case sets 22.
        /// </summary>
        public AdresAramaCType IlArama()
        {
            AdresAramaCType _Donus = new AdresAramaCType();
            DataTable _Dt = new DataTable();

            // The catch only records 9922 and carries on with the empty table created above, so
            // the method still reaches the empty-list check below.
            try
            {
                _Dt = new NumIlCI().IlDoldur(0, "");
            }
            catch (Exception)
            {
                _Donus.HataKodu = 9922;
            }

            AdresAramaCL _AdresArama = new AdresAramaCL();
            List<AdresAramaCL> _AdresAramaList = new List<AdresAramaCL>();

            if (_Dt.Rows.Count == 0)
            {
                _Donus.HataKodu = 22;
                _Donus.HataAciklama = "İl Bulunamadı!";
            }

            foreach (DataRow Row in _Dt.Rows)
            {
                _AdresArama = new AdresAramaCL();

                _AdresArama.Id = ObjeDonustur.KentLong(Row["ID"]);
                _AdresArama.Adi = ObjeDonustur.KentString(Row["ADI"]);

                _AdresAramaList.Add(_AdresArama);
            }

            _Donus.AdresAramaList = _AdresAramaList;

            return _Donus;
        }

        /// <summary>
        /// Same pattern as IlArama, one level down: districts of the given province through
        /// NumIlceCI, with 9923 on a throw and 23 on an empty list.
        /// </summary>
        public AdresAramaCType IlceArama(Int64 ilId)
        {
            AdresAramaCType _Donus = new AdresAramaCType();
            DataTable _Dt = new DataTable();
            try
            {
                _Dt = new NumIlceCI().IlceDoldur(0, 0, "", ilId);
            }
            catch (Exception)
            {
                _Donus.HataKodu = 9923;
            }

            AdresAramaCL _AdresArama = new AdresAramaCL();
            List<AdresAramaCL> _AdresAramaList = new List<AdresAramaCL>();

            if (_Dt.Rows.Count == 0)
            {
                _Donus.HataKodu = 23;
                _Donus.HataAciklama = "İlçe Bulunamadı!";
            }

            foreach (DataRow Row in _Dt.Rows)
            {
                _AdresArama = new AdresAramaCL();

                _AdresArama.Id = ObjeDonustur.KentLong(Row["ID"]);
                _AdresArama.Adi = ObjeDonustur.KentString(Row["ADI"]);

                _AdresAramaList.Add(_AdresArama);
            }

            _Donus.AdresAramaList = _AdresAramaList;

            return _Donus;
        }

        /// <summary>
        /// Sub-districts of the given district through NumBucakCI, with 9924 on a throw and 24 when
        /// empty.
        /// </summary>
        public AdresAramaCType BucakArama(Int64 ilceId)
        {
            AdresAramaCType _Donus = new AdresAramaCType();
            DataTable _Dt = new DataTable();
            try
            {
                _Dt = new NumBucakCI().BucakDoldur(0, "", ilceId, "");
            }
            catch (Exception)
            {
                _Donus.HataKodu = 9924;
            }

            AdresAramaCL _AdresArama = new AdresAramaCL();
            List<AdresAramaCL> _AdresAramaList = new List<AdresAramaCL>();

            if (_Dt.Rows.Count == 0)
            {
                _Donus.HataKodu = 24;
                _Donus.HataAciklama = "Bucak Bulunamadı!";
            }

            foreach (DataRow Row in _Dt.Rows)
            {
                _AdresArama = new AdresAramaCL();

                _AdresArama.Id = ObjeDonustur.KentLong(Row["ID"]);
                _AdresArama.Adi = ObjeDonustur.KentString(Row["ADI"]);

                _AdresAramaList.Add(_AdresArama);
            }

            _Donus.AdresAramaList = _AdresAramaList;

            return _Donus;
        }

        /// <summary>
        /// Villages of the given sub-district through NumKoyCI, with 9925 on a throw and 25 when
        /// empty.
        /// </summary>
        public AdresAramaCType KoyArama(Int64 bucakId)
        {
            AdresAramaCType _Donus = new AdresAramaCType();
            DataTable _Dt = new DataTable();
            try
            {
                _Dt = new NumKoyCI().KoyDoldur(0, "", bucakId, "");
            }
            catch (Exception)
            {
                _Donus.HataKodu = 9925;
            }

            AdresAramaCL _AdresArama = new AdresAramaCL();
            List<AdresAramaCL> _AdresAramaList = new List<AdresAramaCL>();

            if (_Dt.Rows.Count == 0)
            {
                _Donus.HataKodu = 25;
                _Donus.HataAciklama = "Köy Bulunamadı!";
            }

            foreach (DataRow Row in _Dt.Rows)
            {
                _AdresArama = new AdresAramaCL();

                _AdresArama.Id = ObjeDonustur.KentLong(Row["ID"]);
                _AdresArama.Adi = ObjeDonustur.KentString(Row["ADI"]);

                _AdresAramaList.Add(_AdresArama);
            }

            _Donus.AdresAramaList = _AdresAramaList;

            return _Donus;
        }

        /// <summary>
        /// Neighbourhoods of the given village through NumMahalleCI, with 9926 on a throw and 26
        /// when empty.
        /// </summary>
        public AdresAramaCType MahalleArama(Int64 koyId)
        {
            AdresAramaCType _Donus = new AdresAramaCType();
            DataTable _Dt = new DataTable();
            try
            {
                _Dt = new NumMahalleCI().MahalleDoldur(0, "", koyId, "");
            }
            catch (Exception)
            {
                _Donus.HataKodu = 9926;
            }

            AdresAramaCL _AdresArama = new AdresAramaCL();
            List<AdresAramaCL> _AdresAramaList = new List<AdresAramaCL>();

            if (_Dt.Rows.Count == 0)
            {
                _Donus.HataKodu = 26;
                _Donus.HataAciklama = "Mahalle Bulunamadı!";
            }

            foreach (DataRow Row in _Dt.Rows)
            {
                _AdresArama = new AdresAramaCL();

                _AdresArama.Id = ObjeDonustur.KentLong(Row["ID"]);
                _AdresArama.Adi = ObjeDonustur.KentString(Row["ADI"]);

                _AdresAramaList.Add(_AdresArama);
            }

            _Donus.AdresAramaList = _AdresAramaList;

            return _Donus;
        }

        /// <summary>
        /// Streets of the given neighbourhood through NumCsbmCI, with 9927 on a throw and 27 when
        /// empty.
        /// </summary>
        public AdresAramaCType CsbmArama(Int64 mahalleId)
        {
            AdresAramaCType _Donus = new AdresAramaCType();
            DataTable _Dt = new DataTable();
            try
            {
                _Dt = new NumCsbmCI().CsmbDoldur(0, "", mahalleId, "");
            }
            catch (Exception)
            {
                _Donus.HataKodu = 9927;
            }

            AdresAramaCL _AdresArama = new AdresAramaCL();
            List<AdresAramaCL> _AdresAramaList = new List<AdresAramaCL>();

            if (_Dt.Rows.Count == 0)
            {
                _Donus.HataKodu = 27;
                _Donus.HataAciklama = "Sokak Bulunamadı!";
            }

            foreach (DataRow Row in _Dt.Rows)
            {
                _AdresArama = new AdresAramaCL();

                _AdresArama.Id = ObjeDonustur.KentLong(Row["ID"]);
                // The street type is joined to the name with " / ", so a row with ADI Atatürk and
                // TIPADI Cadde shows as "Atatürk / Cadde".
                _AdresArama.Adi = ObjeDonustur.KentString(Row["ADI"]) + " / " + ObjeDonustur.KentString(Row["TIPADI"]);

                _AdresAramaList.Add(_AdresArama);
            }

            _Donus.AdresAramaList = _AdresAramaList;

            return _Donus;
        }

        /// <summary>
        /// Reads buildings of a street straight from NUMBINA instead of a library call, leaving out
        /// rows without an outer door number; the door number becomes the displayed name.
        /// </summary>
        public AdresAramaCType BinaArama(Int64 csbmId)
        {
            AdresAramaCType _Donus = new AdresAramaCType();
            String _Sql = "";
            DataTable _Dt = new DataTable();

            try
            {
                _Sql = "SELECT ID,DISKAPINO FROM NUMBINA WHERE DISKAPINO IS NOT NULL AND NUMCSBMID=" + SqlVtIslem.SqlKolonEkle(csbmId);
                _Dt = VtIslem.ExecuteReader(_Sql);
            }
            catch (Exception)
            {
                _Donus.HataKodu = 9928;
            }

            AdresAramaCL _AdresArama = new AdresAramaCL();
            List<AdresAramaCL> _AdresAramaList = new List<AdresAramaCL>();

            if (_Dt.Rows.Count == 0)
            {
                _Donus.HataKodu = 28;
                _Donus.HataAciklama = "Bina Bulunamadı!";
            }

            foreach (DataRow Row in _Dt.Rows)
            {
                _AdresArama = new AdresAramaCL();

                _AdresArama.Id = ObjeDonustur.KentLong(Row["ID"]);
                _AdresArama.Adi = ObjeDonustur.KentString(Row["DISKAPINO"]);

                _AdresAramaList.Add(_AdresArama);
            }

            _Donus.AdresAramaList = _AdresAramaList;

            return _Donus;
        }

        /// <summary>
        /// Lists the independent units of a building from NUMBAGIMSIZBOLUM, skipping rows without
        /// an inner door number. Unlike the other levels it also returns ADRESNO, the value
        /// AdresOku takes as input.
        /// </summary>
        public AdresAramaCType BagimsizBolumArama(Int64 binaId)
        {
            AdresAramaCType _Donus = new AdresAramaCType();
            String _Sql = "";
            DataTable _Dt = new DataTable();

            try
            {
                _Sql = "SELECT ID,ICKAPINO,ADRESNO FROM NUMBAGIMSIZBOLUM WHERE ICKAPINO IS NOT NULL AND NUMBINAID=" + SqlVtIslem.SqlKolonEkle(binaId);
                _Dt = VtIslem.ExecuteReader(_Sql);
            }
            catch (Exception)
            {
                _Donus.HataKodu = 9929;
            }

            AdresAramaCL _AdresArama = new AdresAramaCL();
            List<AdresAramaCL> _AdresAramaList = new List<AdresAramaCL>();

            if (_Dt.Rows.Count == 0)
            {
                _Donus.HataKodu = 29;
                _Donus.HataAciklama = "Bağımsız Bölüm Bulunamadı!";
            }

            foreach (DataRow Row in _Dt.Rows)
            {
                _AdresArama = new AdresAramaCL();

                _AdresArama.Id = ObjeDonustur.KentLong(Row["ID"]);
                _AdresArama.Adi = ObjeDonustur.KentString(Row["ICKAPINO"]);
                _AdresArama.AdresNo = ObjeDonustur.KentLong(Row["ADRESNO"]);
                _AdresAramaList.Add(_AdresArama);
            }

            _Donus.AdresAramaList = _AdresAramaList;

            return _Donus;
        }

        /// <summary>
        /// Turns an address number into a unit id and a flat address text through v_numbagimsiz.
        /// AdresNo 0 is rejected (30), no row gives 31 and leaves both output fields unset.
        /// </summary>
        public AdresOkuCType AdresOku(AdresOkuGType pType)
        {
            AdresOkuCType _Donus = new AdresOkuCType();

            if (pType.AdresNo == 0)
            {
                _Donus.HataAciklama = "Adres No Boş Geçilemez!";
                _Donus.HataKodu = 30;
                return _Donus;
            }

            DataTable _Dt = new DataTable();
            String _Sql = "";
            _Sql = "select duzadres,BAGIMSIZBOLUMID from v_numbagimsiz where bagimsizadresno=" + SqlVtIslem.SqlKolonEkle(pType.AdresNo);

            try
            {
                _Dt = VtIslem.ExecuteReader(_Sql);
            }
            catch (Exception)
            {
                _Donus.HataKodu = 9930;
                return _Donus;
            }

            if (_Dt.Rows.Count == 0)
            {
                _Donus.HataKodu = 31;
                _Donus.HataAciklama = "Adres No için bilgiler bulunamadı!";
            }

            // Each row overwrites the previous one, so if several rows share an address number the
            // last one read is returned.
            foreach (DataRow Row in _Dt.Rows)
            {
                _Donus.BagimsizBolumId = ObjeDonustur.KentLong(Row["BAGIMSIZBOLUMID"]);
                _Donus.DuzAdres = ObjeDonustur.KentString(Row["duzadres"]);
            }

            return _Donus;
        }

        /// <summary>
        /// Works out an item's areas from its size, direction count, the tax item's free area and
        /// rounding step, and the free area already used on the declaration. Nothing is written;
        /// the figures are meant to be sent back through ReklamKayit. The request is rejected (32)
        /// only when both VergiKalemiId and BeyanId are 0.
        /// </summary>
        public AlanHesaplamaCType ReklamAlaniHesaplama(AlanHesaplamaGType pType)
        {
            AlanHesaplamaCType _Donus = new AlanHesaplamaCType();

            if (pType.VergiKalemiId == 0 && pType.BeyanId == 0)
            {
                _Donus.HataKodu = 32;
                _Donus.HataAciklama = "VergiKalemiId ve BeyanId boş geçilemez!";
                return _Donus;
            }

            decimal _HesaplananAlan = 0;
            decimal _MuafAlan = 0;
            decimal _ReklamAlani = 0;
            decimal _ToplamAlan = 0;
            decimal _Yuvarlama = 0;
            decimal _SabitMuafAlan = 0;
            decimal _MuafAlanToplami = 0;
            decimal _SabitYuvarlama = 0;
            String _Sql = "";

            DataTable _Dt = new DataTable();

            _Sql = "select REKLAMMUAFALANI,REKLAMYUVARLAMA from sbtvergikalemi where id=" + SqlVtIslem.SqlKolonEkle(pType.VergiKalemiId);
            try
            {
                _Dt = VtIslem.ExecuteReader(_Sql);
            }
            catch (Exception)
            {
                _Donus.HataKodu = 9931;
                // Both query failures set a code and then rethrow, so the caller gets the
                // exception, not the result object.
                throw;
            }

            if (_Dt.Rows.Count == 0)
            {
                _Donus.HataKodu = 33;
                _Donus.HataAciklama = "Vergi Kalemi Bulunamadı!";
                return _Donus; ;
            }

            foreach (DataRow Row in _Dt.Rows)
            {
                // With one row per id, the loop just reads that tax item's free area and rounding
                // step.
                _SabitMuafAlan = ObjeDonustur.KentDecimal(Row["REKLAMMUAFALANI"]);
                _SabitYuvarlama = ObjeDonustur.KentDecimal(Row["REKLAMYUVARLAMA"]);
            }

            // The computed area is size times size times direction count. For example 2.3 by 1.5
            // with Yon 2 gives 6.90, then rounded to two digits with KentSayiYuvarla.
            _HesaplananAlan = pType.Ebat1 * pType.Ebat2 * ObjeDonustur.KentDecimal(pType.Yon);
            _HesaplananAlan = KentCommon.KentSayiYuvarla(_HesaplananAlan, YuvarlamaSekli.UstAlt, 2);
            Decimal _ReklamAlaniYuvYok = ObjeDonustur.KentDecimal(_HesaplananAlan);

            // Rounding applies only when the tax item has a positive step and the area has a
            // fractional part. The area is lifted to its whole part plus the step, or to the next
            // whole number if that is still smaller. With step 0.5, 6.3 becomes 6.5 (Yuvarlama
            // 0.2) and 6.9 becomes 7 (Yuvarlama 0.1); a whole area like 7 stays unchanged.
            if (_SabitYuvarlama > 0)
            {
                if (_HesaplananAlan != Math.Floor(_HesaplananAlan))
                {
                    Decimal _YuvarlanmisAlan = Math.Floor(_HesaplananAlan) + _SabitYuvarlama;
                    if (_YuvarlanmisAlan < _HesaplananAlan)
                        _YuvarlanmisAlan = Math.Ceiling(_HesaplananAlan);

                    _Yuvarlama = ObjeDonustur.KentDecimal(_YuvarlanmisAlan) - ObjeDonustur.KentDecimal(_ReklamAlaniYuvYok);
                }
            }

            // ReklamAlani is always HesaplananAlan plus the rounding difference, so with no step
            // it equals HesaplananAlan.
            _ReklamAlani = _HesaplananAlan + _Yuvarlama;

            // The sum covers every item already stored on the declaration, including this item's
            // own row when it is being recomputed after a save.
            _Sql = "select sum(MUAFALAN)  from bvkbeyankapsamreklam where bvkbeyanid=" + SqlVtIslem.SqlKolonEkle(pType.BeyanId);

            try
            {
                _MuafAlanToplami = ObjeDonustur.KentDecimal(VtIslem.ExecuteScalar(_Sql));
            }
            catch (Exception)
            {
                _Donus.HataKodu = 9932;
                throw;
            }

            // The free area left for this item is the tax item's free area minus what earlier
            // items used, floored at 0. With a free area of 4 and 1.5 already used, 2.5 remains;
            // with 5 already used, 0 remains.
            _MuafAlan = _SabitMuafAlan - _MuafAlanToplami;

            if (_MuafAlan <= 0)
                _MuafAlan = 0;

            // The taxable area is ReklamAlani minus the remaining free area, floored at 0: 6.5
            // minus 2.5 gives 4.0, while 2 minus 2.5 gives 0.
            _ToplamAlan = _ReklamAlani - _MuafAlan;

            if (_ToplamAlan <= 0)
                _ToplamAlan = 0;

            _Donus.HesaplananAlan = _HesaplananAlan;
            _Donus.MuafAlan = _MuafAlan;
            _Donus.ReklamAlani = _ReklamAlani;
            _Donus.ToplamAlan = _ToplamAlan;
            _Donus.Yuvarlama = _Yuvarlama;

            return _Donus;
        }

        /// <summary>
        /// Proposes yearly accrual installments for one item, from the year of its hanging date to
        /// the current year, without writing anything. It checks that every year has a price for
        /// the item's price group and a payment plan whose two due dates lie in that year, then
        /// skips years that already have accruals or collections. The result feeds TahakkukKayit,
        /// which stores entries whose TahakkukDetayId is 0, as all entries made here are.
        /// </summary>
        public TahakkukHesaplamaCType TahakkukHesaplama(TahakkukHesaplamaGType pType)
        {
            TahakkukHesaplamaCType _Donus = new TahakkukHesaplamaCType();

            SbtVergiKalemiCL _VergiKalemi = new SbtVergiKalemiCL();
            List<SbtVergiKalemiFiyatlariCL> _FiyatlarList = new List<SbtVergiKalemiFiyatlariCL>();
            List<SbtVergiKalemiOdemePlaniCL> _OdemePlanList = new List<SbtVergiKalemiOdemePlaniCL>();

            _VergiKalemi = new SbtVergiKalemiCI().OkuId(pType.VergiKalemiId);

            if (!_VergiKalemi.KayitVarmi)
            {
                _Donus.HataKodu = 35;
                _Donus.HataAciklama = "Vergi Kalemi Tanımsız";
                return _Donus;
            }
            // A hanging date whose year is before 1986 gives 36.
            if (ObjeDonustur.KentDateYil(pType.AsilisTarihi) < 1986)
            {
                _Donus.HataKodu = 36;
                _Donus.HataAciklama = "Başlangıç yılı 1986 küçük olamaz";
                return _Donus;
            }

            // The loop starts one year early and increments first, so it covers the hanging year
            // through the current year inclusive. An item hung two years before the current year
            // reads three years of prices and plans.
            Int32 _Aktifyil = ObjeDonustur.KentDateYil(pType.AsilisTarihi) - 1;

            while (_Aktifyil < DateTime.Now.Year)
            {
                _Aktifyil = _Aktifyil + 1;
                SbtVergiKalemiFiyatlariCL _FiyatSbtCL = new SbtVergiKalemiFiyatlariCL();
                // Yili is set on each loaded object after the read, so the checks and lookups
                // below can match by year even if the library leaves it empty for a missing row.
                _FiyatSbtCL = new SbtVergiKalemiFiyatlariCI().OkuKey(_Aktifyil, pType.FiyatGrubuId, pType.VergiKalemiId);
                _FiyatSbtCL.Yili = _Aktifyil;
                _FiyatlarList.Add(_FiyatSbtCL);

                SbtVergiKalemiOdemePlaniCL _OdemePlanSbtCL = new SbtVergiKalemiOdemePlaniCL();
                _OdemePlanSbtCL = new SbtVergiKalemiOdemePlaniCI().OkuKey(_Aktifyil, pType.VergiKalemiId);
                _OdemePlanSbtCL.Yili = _Aktifyil;
                _OdemePlanList.Add(_OdemePlanSbtCL);
            }

            // The tax item's installment count is clamped to 1 or 2: 0 or less becomes 1, and 3 or
            // more becomes 2.
            Int32 _TaksitSayisi = ObjeDonustur.KentInt(_VergiKalemi.TaksitSayisi);

            if (_TaksitSayisi <= 0)
                _TaksitSayisi = 1;
            if (_TaksitSayisi > 2)
                _TaksitSayisi = 2;

            // All years are checked before any installment is built, so one year with a price of 0
            // or less fails the whole call with 37, naming that year.
            foreach (SbtVergiKalemiFiyatlariCL _Fiyat in _FiyatlarList)
            {
                if (_Fiyat.Fiyati <= 0)
                {
                    _Donus.HataKodu = 37;
                    _Donus.HataAciklama = ObjeDonustur.KentString(_Fiyat.Yili) + " yılının fiyatları girilmemiş";
                    return _Donus;
                }
            }

            // Every year's plan needs both due dates set and inside that year, in this order of
            // checks (38 to 41), even when the item uses only one installment.
            foreach (SbtVergiKalemiOdemePlaniCL _OdemePlan in _OdemePlanList)
            {
                if (!ObjeDonustur.KentIsDate(_OdemePlan.VadeTarihi1))
                {
                    _Donus.HataKodu = 38;
                    _Donus.HataAciklama = ObjeDonustur.KentString(_OdemePlan.Yili) + " yılının 1.Taksit ödeme tarihi boş geçilemez";
                    return _Donus;
                }
                if (ObjeDonustur.KentDateYil(_OdemePlan.VadeTarihi1) != _OdemePlan.Yili)
                {
                    _Donus.HataKodu = 39;
                    _Donus.HataAciklama = ObjeDonustur.KentString(_OdemePlan.Yili) + " yılının 1.Taksit ödeme tarihinde yıl uyumsuz";
                    return _Donus;
                }
                if (!ObjeDonustur.KentIsDate(_OdemePlan.VadeTarihi2))
                {
                    _Donus.HataKodu = 40;
                    _Donus.HataAciklama = ObjeDonustur.KentString(_OdemePlan.Yili) + " yılının 2.Taksit ödeme tarihi boş geçilemez";
                    return _Donus;
                }
                if (ObjeDonustur.KentDateYil(_OdemePlan.VadeTarihi2) != _OdemePlan.Yili)
                {
                    _Donus.HataKodu = 41;
                    _Donus.HataAciklama = ObjeDonustur.KentString(_OdemePlan.Yili) + " yılının 2.Taksit ödeme tarihinde yıl uyumsuz";
                    return _Donus;
                }
            }

            String _Mesaj = "";

            ReklamTahakkukCL _ReklamTahakkuk = new ReklamTahakkukCL();
            List<ReklamTahakkukCL> _ReklamTahakkukList = new List<ReklamTahakkukCL>();

            // The second pass walks the same years again, now building installments.
            Int32 _Yil = ObjeDonustur.KentDateYil(pType.AsilisTarihi) - 1;

            while (_Yil < DateTime.Now.Year)
            {
                _Yil = _Yil + 1;
                Boolean _TahakkukYapılırMı = true;
                decimal _OncekiTahakkekToplam = 0;
                decimal _Tahakkuk;
                decimal _Tahsilat;
                decimal _Iptal;

                String _TahakkukSql = "";
                // The same query for all of the item's accruals runs once per year; the loop below
                // keeps only rows for this tax item and the year in hand.
                _TahakkukSql = "SELECT TD.SBTVERGIKALEMIID,TD.YILI,NVL(TD.TOPLAM,0) TAHAKKUK,NVL(TD.IPTALTOPLAM,0) IPTALTOPLAM,NVL(TD.TAHSILATTOPLAM,0) TAHSILATTOPLAM\r\n                \r\n                                        FROM BVKBEYANKAPSAMREKLAM R \r\n                                        LEFT JOIN V_BVKTAHAKKUKTAHSILATDETAY TD ON TD.BVKBEYANID=R.BVKBEYANID AND TD.BEYANALTSIRA=R.REKLAMSIRA\r\n                \r\n                                        WHERE R.ID=" + SqlVtIslem.SqlKolonEkle(pType.ReklamId);
                DataTable _DtTemp = VtIslem.ExecuteReader(_TahakkukSql);

                for (int i = 0; i < _DtTemp.Rows.Count; i++)
                {
                    if (ObjeDonustur.KentLong(_DtTemp.Rows[i]["SBTVERGIKALEMIID"]) == _VergiKalemi.Id && ObjeDonustur.KentInt(_DtTemp.Rows[i]["YILI"]) == _Yil)
                    {
                        _Tahakkuk = ObjeDonustur.KentDecimal(_DtTemp.Rows[i]["TAHAKKUK"]);
                        _Iptal = ObjeDonustur.KentDecimal(_DtTemp.Rows[i]["IPTALTOPLAM"]);
                        _Tahsilat = ObjeDonustur.KentDecimal(_DtTemp.Rows[i]["TAHSILATTOPLAM"]);
                        // _Iptal is reused to hold the amount still standing after cancellations,
                        // which is added to the year's total: 200 accrued with 200 cancelled adds
                        // 0, 200 accrued with 50 cancelled adds 150.
                        _Iptal = _Tahakkuk - _Iptal;
                        _OncekiTahakkekToplam = _OncekiTahakkekToplam + _Iptal;

                        // Any collection in the year blocks a new accrual for it and adds a line
                        // to _Mesaj, even if the accrual was later cancelled.
                        if (_Tahsilat > 0)
                        {
                            _TahakkukYapılırMı = false;
                            _Mesaj = _Mesaj + ObjeDonustur.KentString(_Yil) + " yılında tahsilat var. Tahakkuk yapılamaz\n";
                        }
                    }
                }

                // A year whose standing accrual total is above zero is skipped; a fully cancelled
                // year can be accrued again. _Mesaj is built up but not placed on the result.
                if (_OncekiTahakkekToplam > 0)
                {
                    _TahakkukYapılırMı = false;
                    _Mesaj = _Mesaj + ObjeDonustur.KentString(_Yil) + " yılında tahakkuk var\n";
                }

                Nullable<DateTime> _VadeTarihi1;
                _VadeTarihi1 = null;
                Nullable<DateTime> _VadeTarihi2;
                _VadeTarihi2 = null;
                decimal _AktifFiyat = 0;

                if (_TahakkukYapılırMı)
                {
                    // The price and due dates are taken from the lists loaded in the first pass by
                    // matching the year.
                    foreach (SbtVergiKalemiFiyatlariCL _item in _FiyatlarList)
                    {
                        if (_item.Yili == _Yil)
                            _AktifFiyat = _item.Fiyati;
                    }
                    foreach (SbtVergiKalemiOdemePlaniCL _item in _OdemePlanList)
                    {
                        if (_item.Yili == _Yil)
                        {
                            _VadeTarihi1 = _item.VadeTarihi1;
                            _VadeTarihi2 = _item.VadeTarihi2;
                        }
                    }
                }

                if (_TahakkukYapılırMı && _AktifFiyat > 0 && _TaksitSayisi > 0)
                {
                    // _AktifFiyat becomes the year's full amount, unit price times taxable area; a
                    // price of 100 and ToplamAlan 4 give 400. Each installment below stores this
                    // full amount as its Matrah.
                    _AktifFiyat = _AktifFiyat * pType.ToplamAlan;
                    decimal _TaksitTutar = 0;
                    decimal _Birinci = 0;
                    decimal _Ikinci = 0;

                    DateTime _EskiDate = pType.AsilisTarihi;
                    // The cut-off is the 30th of June of the year, built in the same day, month,
                    // year order used for the shifted due dates below.
                    DateTime _YilSonu = Convert.ToDateTime(KentCommon.KentTarihOlustur(30, 6, _Yil));
                    DateTime _Birinciv = Convert.ToDateTime(_VadeTarihi1);
                    DateTime _Ikinciv = Convert.ToDateTime(_VadeTarihi2);

                    // The amount is split evenly and rounded to two digits: 400 over 2
                    // installments gives 200 each, and with one installment the whole 400 goes to
                    // the first. Outside the hanging year both installments keep these values and
                    // their planned due dates.
                    _TaksitTutar = KentCommon.KentSayiYuvarla(_AktifFiyat / _TaksitSayisi, YuvarlamaSekli.UstAlt, 2);
                    _Birinci = _TaksitTutar;
                    _Ikinci = _TaksitSayisi > 1 ? _TaksitTutar : 0;

                    // In the hanging year the date decides the installments. Hung on or before the
                    // cut-off, the first keeps its amount. Hung after it, the first drops to 0 and
                    // the second takes one installment's amount, even when the item normally has
                    // only one installment.
                    if (_Yil == ObjeDonustur.KentDateYil(_EskiDate))
                    {
                        if (_EskiDate <= _YilSonu)
                            _Birinci = _TaksitTutar;
                        if (_EskiDate > _YilSonu)
                            _Birinci = 0;
                        // When a kept installment would already be overdue on the hanging date,
                        // its due date moves to the 20th of the month after hanging: hung in
                        // August, due the 20th of September.
                        if (_Birinci > 0 && _EskiDate > _Birinciv)
                        {
                            var _Gun = ObjeDonustur.KentDateGun(_EskiDate);
                            var _Ay = ObjeDonustur.KentDateAy(_EskiDate);
                            var _Yil2 = ObjeDonustur.KentDateYil(_EskiDate);
                            // December cannot become month 13, so the month is set to 0 and the
                            // year raised: hung in December, the new due date is the 20th of
                            // January of the following year.
                            if (_Ay == 12)
                            {
                                //Burada 12. Ayı 0. Ay da kontrol ettiriyorum; Aynı zamanda 1 artırıyorum 
                                _Ay = 0;
                                _Yil2++;
                            }
                            _Gun = 20;
                            _Ay = _Ay + 1;
                            _Birinciv = Convert.ToDateTime(KentCommon.KentTarihOlustur(_Gun, _Ay, _Yil2));
                        }
                        if (_EskiDate > _YilSonu)
                            _Ikinci = _TaksitTutar;
                        if (_Ikinci > 0 && _EskiDate > _Ikinciv)
                        {
                            var _Gun = ObjeDonustur.KentDateGun(_EskiDate);
                            var _Ay = ObjeDonustur.KentDateAy(_EskiDate);
                            var _Yil2 = ObjeDonustur.KentDateYil(_EskiDate);
                            if (_Ay == 12)
                            {
                                //Burada 12. Ayı 0. Ay da kontrol ettiriyorum; Aynı zamanda 1 artırıyorum 
                                _Ay = 0;
                                _Yil2++;
                            }
                            _Gun = 20;
                            _Ay = _Ay + 1;
                            _Ikinciv = Convert.ToDateTime(KentCommon.KentTarihOlustur(_Gun, _Ay, _Yil2));
                        }
                        // The second due date is never left before the first; if the first was
                        // moved past it, the second takes the same date.
                        if (_Birinciv > _Ikinciv)
                            _Ikinciv = _Birinciv;
                    }

                    int _Sayac;
                    _Sayac = 0;

                    // Only installments with a positive amount are added, so a year can yield two
                    // entries, one, or none.
                    if (_Birinci > 0)
                    {
                        _ReklamTahakkuk = new ReklamTahakkukCL();
                        // The zero ids and numbers mark these as proposals: TahakkukKayit only
                        // stores entries with TahakkukDetayId 0 and a set TahakkukTarihi, which is
                        // why TahakkukTarihi is filled here with the database time.
                        _ReklamTahakkuk.TahakkukBaslikId = 0;
                        _ReklamTahakkuk.TahakkukDetayId = 0;
                        _ReklamTahakkuk.VergiKalemiId = _VergiKalemi.Id;
                        _ReklamTahakkuk.BeyanAnaGelirMi = _VergiKalemi.BeyanAnaGelirmi;
                        _ReklamTahakkuk.TahakkukSira = 0;
                        _ReklamTahakkuk.Yili = _Yil;
                        _ReklamTahakkuk.TahakkukTarihi = VtIslem.VtOracleTarih();
                        _ReklamTahakkuk.VergiAdi = _VergiKalemi.Adi;
                        _ReklamTahakkuk.TaksitNo = 1;
                        _ReklamTahakkuk.VadeTarihi = ObjeDonustur.KentDate(_Birinciv);
                        _ReklamTahakkuk.Matrah = _AktifFiyat;
                        _ReklamTahakkuk.TahakkukTutar = ObjeDonustur.KentDecimal(_Birinci);
                        _ReklamTahakkuk.IptalTutar = 0;
                        _ReklamTahakkuk.TahsilatTutar = 0;
                        _ReklamTahakkuk.TahakkukNo = 0;
                        _ReklamTahakkukList.Add(_ReklamTahakkuk);
                    }

                    if (_Ikinci > 0)
                    {
                        _ReklamTahakkuk = new ReklamTahakkukCL();
                        _ReklamTahakkuk.TahakkukBaslikId = 0;
                        _ReklamTahakkuk.TahakkukDetayId = 0;
                        _ReklamTahakkuk.VergiKalemiId = _VergiKalemi.Id;
                        _ReklamTahakkuk.BeyanAnaGelirMi = _VergiKalemi.BeyanAnaGelirmi;
                        _ReklamTahakkuk.TahakkukSira = 0;
                        _ReklamTahakkuk.Yili = _Yil;
                        _ReklamTahakkuk.TahakkukTarihi = VtIslem.VtOracleTarih();
                        _ReklamTahakkuk.VergiAdi = _VergiKalemi.Adi;
                        _ReklamTahakkuk.TaksitNo = 2;
                        _ReklamTahakkuk.VadeTarihi = ObjeDonustur.KentDate(_Ikinciv);
                        _ReklamTahakkuk.Matrah = _AktifFiyat;
                        _ReklamTahakkuk.TahakkukTutar = ObjeDonustur.KentDecimal(_Ikinci);
                        _ReklamTahakkuk.IptalTutar = 0;
                        _ReklamTahakkuk.TahsilatTutar = 0;
                        _ReklamTahakkuk.TahakkukNo = 0;
                        _ReklamTahakkukList.Add(_ReklamTahakkuk);
                    }
                }
            }

            _Donus.TahakkukList = _ReklamTahakkukList;

            return _Donus;
        }

        /// <summary>
        /// Returns the accruals already stored for one item, each with its due date, amount and
        /// accrual number, or 42 when the item id is unknown. Rows are tied to the item by
        /// declaration id and BEYANALTSIRA = REKLAMSIRA.
        /// </summary>
        public TahakkukOkuCType TahakkukOku(TahakkukOkuGType pType)
        {
            TahakkukOkuCType _Donus = new TahakkukOkuCType();

            Reklam.Lib.CLib.BvkBeyanKapsamReklamCL _Table = new Reklam.Lib.CLib.BvkBeyanKapsamReklamCL();
            _Table = new BvkBeyanKapsamReklamCI().OkuId(pType.ReklamId);

            if (_Table.KayitVarmi)
            {
                String _Sql = "";
                // The TI part sums collections and cancellations over all accrual details of the
                // item and joins on declaration and sub-order only, so every returned row carries
                // the same item-wide totals rather than its own. The outer filter on
                // BVKTAHAKKUKBASLIKID keeps only items that have at least one accrual.
                _Sql = string.Format("SELECT T.BVKTAHAKKUKBASLIKID,T.BVKTAHAKKUKDETAYID,T.SBTVERGIKALEMIID,T.BEYANANAGELIRIMI,T.TAHAKKUKSIRA,T.YILI,T.TAHAKKUKTARIHI,\r\n                    T.VERGIADI,T.TAKSITNO,T.VADETARIHI,T.MATRAH,T.TOPLAM, T.TAHAKKUKNO,TI.TAHSILATTOPLAM,TI.IPTALTOPLAM\r\n                    \r\n                    FROM BVKBEYANKAPSAMREKLAM R\r\n                    LEFT JOIN (SELECT TD.BVKTAHAKKUKBASLIKID, TD.ID BVKTAHAKKUKDETAYID,TD.SBTVERGIKALEMIID,\r\n                                (SELECT BEYANANAGELIRIMI FROM SBTVERGIKALEMI WHERE ID=TD.SBTVERGIKALEMIID) BEYANANAGELIRIMI ,TD.TAHAKKUKSIRA,TD.YILI,TB.TAHAKKUKTARIHI, \r\n                                (SELECT ADI FROM SBTVERGIKALEMI WHERE ID=TD.SBTVERGIKALEMIID) VERGIADI,TD.TAKSITNO,TD.VADETARIHI,TD.MATRAH,TD.TOPLAM, TN.TAHAKKUKNO,\r\n                                TB.BVKBEYANID,TD.BEYANALTSIRA\r\n\r\n                                FROM BVKTAHAKKUKBASLIK TB \r\n                                LEFT JOIN BVKTAHAKKUKDETAY TD ON TB.ID=TD.BVKTAHAKKUKBASLIKID\r\n                                LEFT JOIN BVKTAHAKKUKNO TN ON TB.BVKTAHAKKUKNOID=TN.ID\r\n                                LEFT JOIN BVKBEYANKAPSAMREKLAM R ON R.BVKBEYANID=TB.BVKBEYANID\r\n                        \r\n                                WHERE R.REKLAMSIRA=TD.BEYANALTSIRA AND R.ID={0}) T ON T.BVKBEYANID=R.BVKBEYANID AND T.BEYANALTSIRA=R.REKLAMSIRA\r\n\r\n                    LEFT JOIN (SELECT T.BVKBEYANID,T.BEYANALTSIRA,SUM(NVL(TMD.TOPLAM,0)) TAHSILATTOPLAM,SUM(NVL(TID.IPTALTOPLAM,0)) IPTALTOPLAM\r\n\r\n                                FROM (SELECT TB.BVKBEYANID,TD.ID BVKTAHAKKUKDETAYID,TD.BEYANALTSIRA\r\n\r\n                                            FROM BVKTAHAKKUKBASLIK TB\r\n                                            LEFT JOIN BVKTAHAKKUKDETAY TD ON TD.BVKTAHAKKUKBASLIKID=TB.ID\r\n                                            LEFT JOIN BVKBEYANKAPSAMREKLAM R ON R.BVKBEYANID=TB.BVKBEYANID\r\n                                    \r\n                                            WHERE R.REKLAMSIRA=TD.BEYANALTSIRA AND R.ID={0}) T \r\n                                LEFT JOIN BVKTAHSILATMAKBUZDETAY TMD ON TMD.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID\r\n                                LEFT JOIN BVKTAHAKKUKIPTALDETAY TID ON TID.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID\r\n\r\n                                GROUP BY T.BVKBEYANID,T.BEYANALTSIRA) TI ON TI.BVKBEYANID=R.BVKBEYANID AND TI.BEYANALTSIRA=R.REKLAMSIRA\r\n\r\n            \r\n                    WHERE T.BVKTAHAKKUKBASLIKID IS NOT NULL AND R.ID={0}", SqlVtIslem.SqlKolonEkle(pType.ReklamId));

                DataTable _Dt = new DataTable();
                try
                {
                    _Dt = VtIslem.ExecuteReader(_Sql);
                }
                catch (Exception)
                {
                    _Donus.HataKodu = 9933;
                    // A failed query returns 9933 with no list set; an item with no accruals
                    // returns an empty list and HataKodu untouched.
                    return _Donus;
                }

                ReklamTahakkukCL _Tahakkuk = new ReklamTahakkukCL();
                List<ReklamTahakkukCL> _TahakkukList = new List<ReklamTahakkukCL>();

                foreach (DataRow Row in _Dt.Rows)
                {
                    _Tahakkuk = new ReklamTahakkukCL();

                    _Tahakkuk.TahakkukBaslikId = ObjeDonustur.KentLong(Row["BVKTAHAKKUKBASLIKID"]);
                    _Tahakkuk.TahakkukDetayId = ObjeDonustur.KentLong(Row["BVKTAHAKKUKDETAYID"]);
                    _Tahakkuk.VergiKalemiId = ObjeDonustur.KentLong(Row["SBTVERGIKALEMIID"]);
                    _Tahakkuk.BeyanAnaGelirMi = ObjeDonustur.KentInt(Row["BEYANANAGELIRIMI"]);
                    _Tahakkuk.TahakkukSira = ObjeDonustur.KentLong(Row["TAHAKKUKSIRA"]);
                    _Tahakkuk.Yili = ObjeDonustur.KentLong(Row["YILI"]);
                    _Tahakkuk.TahakkukTarihi = ObjeDonustur.KentDate(Row["TAHAKKUKTARIHI"]);
                    _Tahakkuk.VergiAdi = ObjeDonustur.KentString(Row["VERGIADI"]);
                    _Tahakkuk.TaksitNo = ObjeDonustur.KentInt(Row["TAKSITNO"]);
                    _Tahakkuk.VadeTarihi = ObjeDonustur.KentDate(Row["VADETARIHI"]);
                    _Tahakkuk.Matrah = ObjeDonustur.KentDecimal(Row["MATRAH"]);
                    _Tahakkuk.TahakkukTutar = ObjeDonustur.KentDecimal(Row["TOPLAM"]);
                    _Tahakkuk.IptalTutar = ObjeDonustur.KentDecimal(Row["IPTALTOPLAM"]);
                    _Tahakkuk.TahsilatTutar = ObjeDonustur.KentDecimal(Row["TAHSILATTOPLAM"]);
                    _Tahakkuk.TahakkukNo = ObjeDonustur.KentLong(Row["TAHAKKUKNO"]);

                    _TahakkukList.Add(_Tahakkuk);
                }

                _Donus.TahakkukList = _TahakkukList;
            }
            else
            {
                _Donus.HataKodu = 42;
                _Donus.HataAciklama = "Reklam bulunamadı!";
            }

            return _Donus;
        }

        /// <summary>
        /// Stores a list of proposed installments, as built by TahakkukHesaplama, under a new
        /// accrual number and header for the item's declaration, then returns TahakkukOku for the
        /// item. It validates item, sub-order, list and declaration first (43 to 47), builds detail
        /// objects, then does all writes in one TransactionScope.
        /// </summary>
        public TahakkukOkuCType TahakkukKayit(TahakkukKayitGType pType)
        {
            String _LogNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            TahakkukOkuCType _Donus = new TahakkukOkuCType();

            if (pType.ReklamId <= 0)
            {
                _Donus.HataKodu = 43;
                _Donus.HataAciklama = "Geçerli bir ReklamId giriniz!";
                return _Donus;
            }

            Reklam.Lib.CLib.BvkBeyanKapsamReklamCL _Reklam = new Reklam.Lib.CLib.BvkBeyanKapsamReklamCL();
            _Reklam = new BvkBeyanKapsamReklamCI().OkuId(pType.ReklamId);

            if (!_Reklam.KayitVarmi)
            {
                _Donus.HataKodu = 44;
                _Donus.HataAciklama = "Reklam bulunamadı!";
                return _Donus;
            }
            // The item's REKLAMSIRA becomes each detail's BEYANALTSIRA, the link ReklamOku and
            // TahakkukOku use to find these rows again, so it must be positive.
            if (_Reklam.ReklamSira <= 0)
            {
                _Donus.HataKodu = 45;
                _Donus.HataAciklama = "Reklam sırası geçerli değildir!";
                return _Donus;
            }

            if (pType.TahakkukList.Count <= 0)
            {
                _Donus.HataKodu = 46;
                _Donus.HataAciklama = "Tahakkuk detay kayıtları mevcut değil!";
                return _Donus; ;
            }

            //BeyanId
            BvkBeyanCL _Beyan = new BvkBeyanCL();
            _Beyan = new BvkBeyanCI().OkuId(_Reklam.BeyanId);

            if (!_Beyan.KayitVarmi)
            {
                _Donus.HataKodu = 47;
                _Donus.HataAciklama = "Beyan Id nosu tanımlı değil!";
                return _Donus;
            }

            Int64 _KullaniciTable = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(string.Format("select id from serviskullanici where kodu=" + SqlVtIslem.SqlKolonEkle(pType.KullaniciKodu))));

            List<BvkTahakkukDetayCL> _DetayList = new List<BvkTahakkukDetayCL>();
            BvkTahakkukDetayCL _Detay;

            foreach (ReklamTahakkukCL _item in pType.TahakkukList)
            {
                // Entries that already carry a detail id, or have no accrual date, are dropped, so
                // resending a list read back from TahakkukOku adds nothing new for those rows.
                if (ObjeDonustur.KentLong(_item.TahakkukDetayId) == 0 && ObjeDonustur.KentIsDate(_item.TahakkukTarihi))
                {
                    _Detay = new BvkTahakkukDetayCL();

                    _Detay.Id = ObjeDonustur.KentLong(_item.TahakkukDetayId); _Detay.SetDegisenler(_Detay.Id);
                    _Detay.TahakkukBaslikId = ObjeDonustur.KentLong(_item.TahakkukBaslikId); _Detay.SetDegisenler(_Detay.TahakkukBaslikId);
                    _Detay.VergiKalemiId = ObjeDonustur.KentLong(_item.VergiKalemiId); _Detay.SetDegisenler(_Detay.VergiKalemiId);
                    _Detay.VadeTarihi = ObjeDonustur.KentDate(_item.VadeTarihi); _Detay.SetDegisenler(_Detay.VadeTarihi);
                    _Detay.TahakkukSira = 0; _Detay.SetDegisenler(_Detay.TahakkukSira);
                    _Detay.BeyanAltSira = ObjeDonustur.KentLong(_Reklam.ReklamSira); _Detay.SetDegisenler(_Detay.BeyanAltSira);
                    _Detay.Yili = ObjeDonustur.KentInt(_item.Yili); _Detay.SetDegisenler(_Detay.Yili);
                    _Detay.Donem = 0; _Detay.SetDegisenler(_Detay.Donem);
                    _Detay.DonemSira = 0; _Detay.SetDegisenler(_Detay.DonemSira);
                    _Detay.TaksitNo = ObjeDonustur.KentInt(_item.TaksitNo); _Detay.SetDegisenler(_Detay.TaksitNo);
                    _Detay.Matrah = ObjeDonustur.KentDecimal(_item.Matrah); _Detay.SetDegisenler(_Detay.Matrah);
                    _Detay.Carpan = 1; _Detay.SetDegisenler(_Detay.Carpan);
                    _Detay.Bolen = 1; _Detay.SetDegisenler(_Detay.Bolen);
                    _Detay.Muafiyet = 0; _Detay.SetDegisenler(_Detay.Muafiyet);
                    _Detay.NetMatrah = ObjeDonustur.KentDecimal(_item.Matrah); _Detay.SetDegisenler(_Detay.NetMatrah);
                    // Vergi and NetMatrah take the full yearly Matrah while Tutar and Toplam take
                    // the installment amount; Carpan and Bolen are 1 and KDV 0.
                    _Detay.Vergi = ObjeDonustur.KentDecimal(_item.Matrah); _Detay.SetDegisenler(_Detay.Vergi);
                    _Detay.Tutar = ObjeDonustur.KentDecimal(_item.TahakkukTutar); _Detay.SetDegisenler(_Detay.Tutar);
                    _Detay.Kdv = ObjeDonustur.KentDecimal(0); _Detay.SetDegisenler(_Detay.Kdv);
                    _Detay.Toplam = ObjeDonustur.KentDecimal(_item.TahakkukTutar); _Detay.SetDegisenler(_Detay.Toplam);
                    _Detay.TahakkukTecilBaslikId = 0; _Detay.SetDegisenler(_Detay.TahakkukTecilBaslikId);

                    _DetayList.Add(_Detay);
                }
            }

            // Number, header and detail rows are all written in this scope; an exception anywhere
            // inside leaves it without Complete, so the using block rolls all of them back.
            using (TransactionScope _TrScope = new TransactionScope())
            {
                String _Sql = "";

                // The accrual year is the year of the database date, not of the installments, so
                // installments for earlier years still go under a header of the current year.
                Int32 _Yili = ObjeDonustur.KentDateYil(VtIslem.VtOracleTarih());

                BvkTahakkukNoCL _BvkTahakkukNoCL = new BvkTahakkukNoCL();
                // The candidate number is the last accrual number of module 1 for this year plus
                // one.
                Int64 _TahakkukNo = new BvkTahakkukCI().TahakkukNoSonTahakkukNo(1, _Yili) + 1;

                KentIdReturn _Id = new KentIdReturn();
                // BVKTAHAKKUKNO is written with the key columns module, year and number; the
                // returned PkValue becomes the row id and UiValue the number stored on the object,
                // which can differ from the candidate passed in.
                _Id = VtIslem.VtDorlezaId("BVKTAHAKKUKNO", new KentColumn { ColAd = "ID", ColValue = 0 },
                              KentIdIslemTuru.IdArttirKeyArttir,
                                new List<KentColumn>
                                {
                                    new KentColumn { ColAd = "MODULKODU", ColValue = 1 },
                                    new KentColumn { ColAd = "YILI", ColValue = _Yili },
                                    new KentColumn { ColAd = "TAHAKKUKNO", ColValue = _TahakkukNo }
                                },
                                new List<KentColumn>
                                {
                                    new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = _KullaniciTable } ,
                                    new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = VtIslem.VtOracleTarih() } ,
                                    new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = _KullaniciTable } ,
                                    new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = VtIslem.VtOracleTarih() } ,
                                    new KentColumn { ColAd = "LOGISLEMNO", ColValue = _LogNo }
                                });

                _BvkTahakkukNoCL.Id = _Id.PkValue; _BvkTahakkukNoCL.SetDegisenler(_BvkTahakkukNoCL.Id);
                _BvkTahakkukNoCL.ModulKodu = 1; _BvkTahakkukNoCL.SetDegisenler(_BvkTahakkukNoCL.ModulKodu);
                _BvkTahakkukNoCL.Yili = _Yili; _BvkTahakkukNoCL.SetDegisenler(_BvkTahakkukNoCL.Yili);
                // The header below refers to this row by Id; TahakkukNo is kept on the object
                // only.
                _BvkTahakkukNoCL.TahakkukNo = ObjeDonustur.KentLong(_Id.UiValue); _BvkTahakkukNoCL.SetDegisenler(_BvkTahakkukNoCL.TahakkukNo);

                BvkTahakkukBaslikCL _Baslik = new BvkTahakkukBaslikCL();

                _Baslik = new BvkTahakkukBaslikCL();
                _Baslik.Id = 0; _Baslik.SetDegisenler(_Baslik.Id);
                _Baslik.Yili = _Yili; _Baslik.SetDegisenler(_Baslik.Yili);
                _Baslik.TahakkukNoId = _BvkTahakkukNoCL.Id; _Baslik.SetDegisenler(_Baslik.TahakkukNoId);
                _Baslik.BeyanId = _Reklam.BeyanId; _Baslik.SetDegisenler(_Baslik.BeyanId);
                _Baslik.TahakkukTarihi = ObjeDonustur.KentDate(VtIslem.VtOracleTarih()); _Baslik.SetDegisenler(_Baslik.TahakkukTarihi);
                _Baslik.IslemTarihi = ObjeDonustur.KentDate(VtIslem.VtOracleTarih()); _Baslik.SetDegisenler(_Baslik.IslemTarihi);
                _Baslik.VtTarihi = VtIslem.VtOracleTarih(); _Baslik.SetDegisenler(_Baslik.VtTarihi);
                _Baslik.LogIslemNo = _LogNo; _Baslik.SetDegisenler(_Baslik.LogIslemNo);
                _Baslik.LinkId = 0; _Baslik.SetDegisenler(_Baslik.LinkId);
                _Baslik.IlkKayitKullaniciId = _KullaniciTable; _Baslik.SetDegisenler(_Baslik.IlkKayitKullaniciId);
                _Baslik.IlkKayitTarihi = VtIslem.VtOracleTarih(); _Baslik.SetDegisenler(_Baslik.IlkKayitTarihi);
                _Baslik.SonKayitKullaniciId = _KullaniciTable; _Baslik.SetDegisenler(_Baslik.SonKayitKullaniciId);
                _Baslik.SonKayitTarihi = VtIslem.VtOracleTarih(); _Baslik.SetDegisenler(_Baslik.SonKayitTarihi);
                _Baslik.KayitEdildimi = false;

                // The header row is created by VtDorlezaId with all of its columns; only the
                // returned PkValue is used afterwards, as the detail rows' parent id.
                _Id = VtIslem.VtDorlezaId("BVKTAHAKKUKBASLIK", new KentColumn { ColAd = "ID", ColValue = 0 },
                              KentIdIslemTuru.IdArttirKeyYok,
                                null,
                                new List<KentColumn>
                                {
                                    new KentColumn { ColAd = "YILI", ColValue = _Yili },
                                    new KentColumn { ColAd = "BVKTAHAKKUKNOID", ColValue = _BvkTahakkukNoCL.Id },
                                    new KentColumn { ColAd = "BVKBEYANID", ColValue = _Reklam.BeyanId },
                                    new KentColumn { ColAd = "TAHAKKUKTARIHI", ColValue = VtIslem.VtOracleTarih() },
                                    new KentColumn { ColAd = "ISLEMTARIHI", ColValue = VtIslem.VtOracleTarih() },
                                    new KentColumn { ColAd = "VTTARIHI", ColValue = VtIslem.VtOracleTarih() },
                                    new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = _KullaniciTable } ,
                                    new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = VtIslem.VtOracleTarih() } ,
                                    new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = _KullaniciTable } ,
                                    new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = VtIslem.VtOracleTarih() } ,
                                    new KentColumn { ColAd = "LOGISLEMNO", ColValue = _LogNo }
                                });

                _Baslik.Id = _Id.PkValue; _Baslik.SetDegisenler(_Baslik.Id);
                _Baslik.KayitEdildimi = true;

                BvkTahakkukDetayCL _DetayCL = new BvkTahakkukDetayCL();

                // The number and header are written even when no entry passes the filters below,
                // leaving a header without details.
                foreach (var _item in _DetayList)
                {
                    // An entry is stored only with a zero id, a positive total, a valid due date,
                    // a parent header and a tax item; a 0 amount from TahakkukHesaplama is
                    // therefore skipped.
                    if (ObjeDonustur.KentLong(_item.Id) == 0 && ObjeDonustur.KentDecimal(_item.Toplam) > 0
                        && ObjeDonustur.KentIsDate(_item.VadeTarihi) && _Baslik.Id > 0 && _item.VergiKalemiId > 0)
                    {
                        _DetayCL = new BvkTahakkukDetayCL();

                        _DetayCL.TahakkukBaslikId = _Baslik.Id; _DetayCL.SetDegisenler(_DetayCL.TahakkukBaslikId);
                        _DetayCL.VergiKalemiId = _item.VergiKalemiId; _DetayCL.SetDegisenler(_DetayCL.VergiKalemiId);
                        _DetayCL.VadeTarihi = _item.VadeTarihi; _DetayCL.SetDegisenler(_DetayCL.VadeTarihi);
                        _DetayCL.BeyanAltSira = _item.BeyanAltSira; _DetayCL.SetDegisenler(_DetayCL.BeyanAltSira);

                        // The sequence is counted per header, tax item and due date, so two
                        // installments with different due dates each start at 1.
                        long _Sonsira = new BvkTahakkukCI().TahakkukDetaySonSiraNo(_DetayCL.TahakkukBaslikId, _DetayCL.VergiKalemiId, _DetayCL.VadeTarihi) + 1;
                        // VtDorlezaId creates the detail row with its key columns plus year and
                        // audit fields; the returned UiValue becomes TahakkukSira, and the
                        // remaining amounts are written by the update below.
                        _Id = VtIslem.VtDorlezaId("BVKTAHAKKUKDETAY", new KentColumn { ColAd = "ID", ColValue = 0 },
                              KentIdIslemTuru.IdArttirKeyArttir,
                                new List<KentColumn>
                                {
                                    new KentColumn { ColAd = "BVKTAHAKKUKBASLIKID", ColValue = _Baslik.Id },
                                    new KentColumn { ColAd = "SBTVERGIKALEMIID", ColValue = _item.VergiKalemiId },
                                    new KentColumn { ColAd = "VADETARIHI", ColValue = _item.VadeTarihi },
                                    new KentColumn { ColAd = "BEYANALTSIRA", ColValue = _item.BeyanAltSira },
                                    new KentColumn { ColAd = "TAHAKKUKSIRA", ColValue = _Sonsira }
                                },
                                new List<KentColumn>
                                {
                                    new KentColumn { ColAd = "YILI", ColValue = _item.Yili },
                                    new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = _KullaniciTable } ,
                                    new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = VtIslem.VtOracleTarih() } ,
                                    new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = _KullaniciTable } ,
                                    new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = VtIslem.VtOracleTarih() } ,
                                    new KentColumn { ColAd = "LOGISLEMNO", ColValue = _LogNo }
                                });

                        _DetayCL.Id = _Id.PkValue; _DetayCL.SetDegisenler(_DetayCL.Id);
                        _DetayCL.TahakkukSira = ObjeDonustur.KentLong(_Id.UiValue); _DetayCL.SetDegisenler(_DetayCL.TahakkukSira);
                        // The creation audit fields are taken out of the change set so the UPDATE
                        // built by GetUpdate leaves the values written by the insert alone.
                        _DetayCL.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
                        _DetayCL.SetDegisenlerBosalt("ILKKAYITTARIHI");

                        _DetayCL.Yili = _item.Yili; _DetayCL.SetDegisenler(_DetayCL.Yili);
                        _DetayCL.Donem = _item.Donem; _DetayCL.SetDegisenler(_DetayCL.Donem);
                        _DetayCL.DonemSira = _item.DonemSira; _DetayCL.SetDegisenler(_DetayCL.DonemSira);
                        _DetayCL.TaksitNo = _item.TaksitNo; _DetayCL.SetDegisenler(_DetayCL.TaksitNo);
                        _DetayCL.Carpan = _item.Carpan; _DetayCL.SetDegisenler(_DetayCL.Carpan);
                        _DetayCL.Bolen = _item.Bolen; _DetayCL.SetDegisenler(_DetayCL.Bolen);
                        _DetayCL.Matrah = _item.Matrah; _DetayCL.SetDegisenler(_DetayCL.Matrah);
                        _DetayCL.Muafiyet = _item.Muafiyet; _DetayCL.SetDegisenler(_DetayCL.Muafiyet);
                        _DetayCL.NetMatrah = _item.NetMatrah; _DetayCL.SetDegisenler(_DetayCL.NetMatrah);
                        _DetayCL.Vergi = _item.Vergi; _DetayCL.SetDegisenler(_DetayCL.Vergi);
                        _DetayCL.Tutar = _item.Tutar; _DetayCL.SetDegisenler(_DetayCL.Tutar);
                        _DetayCL.Kdv = _item.Kdv; _DetayCL.SetDegisenler(_DetayCL.Kdv);
                        _DetayCL.Toplam = _item.Toplam; _DetayCL.SetDegisenler(_DetayCL.Toplam);

                        if (_item.TahakkukTecilBaslikId > 0)
                        {
                            _DetayCL.TahakkukTecilBaslikId = _item.TahakkukTecilBaslikId; _DetayCL.SetDegisenler(_DetayCL.TahakkukTecilBaslikId);
                        }
                        if (_item.TahakkukTecilBaslikIdIptGel > 0)
                        {
                            _DetayCL.TahakkukTecilBaslikIdIptGel = _item.TahakkukTecilBaslikIdIptGel; _DetayCL.SetDegisenler(_DetayCL.TahakkukTecilBaslikIdIptGel);
                        }
                        if (_item.SuEndexId > 0)
                        {
                            _DetayCL.SuEndexId = _item.SuEndexId; _DetayCL.SetDegisenler(_DetayCL.SuEndexId);
                        }

                        _DetayCL.LogIslemNo = _LogNo; _DetayCL.SetDegisenler(_DetayCL.LogIslemNo);
                        _DetayCL.SonKayitKullaniciId = _KullaniciTable; _DetayCL.SetDegisenler(_DetayCL.SonKayitKullaniciId);
                        _DetayCL.SonKayitTarihi = VtIslem.VtOracleTarih(); _DetayCL.SetDegisenler(_DetayCL.SonKayitTarihi);

                        // GetUpdate builds the statement from the fields passed to SetDegisenler
                        // since the object was created, so a field set without that call would not
                        // be written.
                        _Sql = _DetayCL.GetUpdate();
                        VtIslem.ExecuteNonQuery(_Sql);
                    }
                }

                _TrScope.Complete();
            }

            TahakkukOkuGType _DonusType = new TahakkukOkuGType();

            _DonusType.KullaniciKodu = pType.KullaniciKodu;
            _DonusType.KullaniciSifre = pType.KullaniciSifre;
            _DonusType.ReklamId = pType.ReklamId;

            // The answer is a fresh read after the scope has completed, so it shows the committed
            // rows, including accruals stored by earlier calls.
            _Donus = TahakkukOku(_DonusType);

            return _Donus;
        }
    }
}
