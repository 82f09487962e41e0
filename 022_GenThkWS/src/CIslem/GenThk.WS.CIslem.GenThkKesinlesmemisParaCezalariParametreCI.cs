/*
 * Keeps a single parameter row, ID 1, in GENTHKKESPARACEZAPARAMETRE. Oku copies that row's columns
 * onto a new parameter object, and Kayit saves caller-supplied values back to it. Kayit first
 * calls Oku just to read KayitVarmi, then builds a fresh object with Id 1, the caller's settings
 * fields and audit values taken from the request. It executes an INSERT when no row existed or an
 * UPDATE when one did, and returns that fresh object.
 */
using System.Data;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using GenThk.Lib.CLib;
using Kent.Common;

namespace GenThk.WS.CIslem
{
    public class GenThkKesinlesmemisParaCezalariParametreCI
    {
        #region ARAMA METODLARI
        /// <summary>
        /// Reads the row with ID 1. With no row, the returned object never has KayitVarmi set to
        /// true and keeps all fields as constructed.
        /// </summary>
        public GenThkKesinlesmemisParaCezalariParametreCL Oku()
        {
            GenThkKesinlesmemisParaCezalariParametreCL _GenThkKesinlesmemisParaCezalariParametreCL = new GenThkKesinlesmemisParaCezalariParametreCL();

            string SqlSelect = @"Select * FROM GENTHKKESPARACEZAPARAMETRE WHERE ID = 1";

            System.Data.DataTable dtOku = null;
            dtOku = VtIslem.ExecuteReader(SqlSelect);

            if (dtOku.Rows.Count > 0)
            {
                // Every returned row is copied onto the one object, so the last row's values win.
                for (int i = 0; i < dtOku.Rows.Count; i++)
                {
                    _GenThkKesinlesmemisParaCezalariParametreCL.KayitVarmi = true;
                    _GenThkKesinlesmemisParaCezalariParametreCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariParametreCL.Id = ObjeDonustur.KentDbLong(dtOku.Rows[i]["ID"])); //NUMBER (2)
                    _GenThkKesinlesmemisParaCezalariParametreCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariParametreCL.Birim1 = ObjeDonustur.KentDbString(dtOku.Rows[i]["BIRIM1"])); //VARCHAR2 (200 Byte)
                    _GenThkKesinlesmemisParaCezalariParametreCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariParametreCL.Birim2 = ObjeDonustur.KentDbString(dtOku.Rows[i]["BIRIM2"])); //VARCHAR2 (200 Byte)
                    _GenThkKesinlesmemisParaCezalariParametreCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariParametreCL.DuzenleyenUnvan = ObjeDonustur.KentDbString(dtOku.Rows[i]["DUZENLEYENUNVAN"])); //VARCHAR2 (200 Byte)
                    _GenThkKesinlesmemisParaCezalariParametreCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariParametreCL.Duzenleyen = ObjeDonustur.KentDbString(dtOku.Rows[i]["DUZENLEYEN"])); //VARCHAR2 (200 Byte)
                    _GenThkKesinlesmemisParaCezalariParametreCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariParametreCL.OnaylayanUnvan = ObjeDonustur.KentDbString(dtOku.Rows[i]["ONAYLAYANUNVAN"])); //VARCHAR2 (200 Byte)
                    _GenThkKesinlesmemisParaCezalariParametreCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariParametreCL.Onaylayan = ObjeDonustur.KentDbString(dtOku.Rows[i]["ONAYLAYAN"])); //VARCHAR2 (200 Byte)
                    _GenThkKesinlesmemisParaCezalariParametreCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariParametreCL.Iban = ObjeDonustur.KentDbString(dtOku.Rows[i]["IBAN"])); //VARCHAR2 (200 Byte)
                    _GenThkKesinlesmemisParaCezalariParametreCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariParametreCL.BankaAdiSube = ObjeDonustur.KentDbString(dtOku.Rows[i]["BANKAADISUBE"])); //VARCHAR2 (200 Byte)
                    _GenThkKesinlesmemisParaCezalariParametreCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariParametreCL.IletisimBilgileri = ObjeDonustur.KentDbString(dtOku.Rows[i]["ILETISIMBILGILERI"])); //VARCHAR2 (200 Byte)
                    // Among the settings columns, VadeyeEkGun is the only one converted with
                    // KentDbInt; the rest from BIRIM1 to BIRIMSEFI are read as strings.
                    _GenThkKesinlesmemisParaCezalariParametreCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariParametreCL.VadeyeEkGun = ObjeDonustur.KentDbInt(dtOku.Rows[i]["VADEYEEKGUN"])); //NUMBER (10)
                    _GenThkKesinlesmemisParaCezalariParametreCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariParametreCL.BirimSefiUnvan = ObjeDonustur.KentDbString(dtOku.Rows[i]["BIRIMSEFIUNVAN"])); //VARCHAR2 (200 Byte)
                    _GenThkKesinlesmemisParaCezalariParametreCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariParametreCL.BirimSefi = ObjeDonustur.KentDbString(dtOku.Rows[i]["BIRIMSEFI"])); //VARCHAR2 (200 Byte)
                    _GenThkKesinlesmemisParaCezalariParametreCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariParametreCL.LogIslemNo = ObjeDonustur.KentDbString(dtOku.Rows[i]["LOGISLEMNO"])); //VARCHAR2 (20 Byte)
                    _GenThkKesinlesmemisParaCezalariParametreCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariParametreCL.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dtOku.Rows[i]["ILKKAYITKULLANICIID"])); //NUMBER (10)
                    _GenThkKesinlesmemisParaCezalariParametreCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariParametreCL.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dtOku.Rows[i]["SONKAYITKULLANICIID"])); //NUMBER (10)
                    _GenThkKesinlesmemisParaCezalariParametreCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariParametreCL.IlkKayitTarihi = ObjeDonustur.KentDbDate(dtOku.Rows[i]["ILKKAYITTARIHI"])); //DATE
                    _GenThkKesinlesmemisParaCezalariParametreCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariParametreCL.SonKayitTarihi = ObjeDonustur.KentDbDate(dtOku.Rows[i]["SONKAYITTARIHI"])); //DATE
                    _GenThkKesinlesmemisParaCezalariParametreCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariParametreCL.LinkId = ObjeDonustur.KentDbLong(dtOku.Rows[i]["LINKID"])); //NUMBER (20)

                }
            }
            return _GenThkKesinlesmemisParaCezalariParametreCL;
        }
        #endregion

        #region KAYIT_METODU
        /// <summary>
        /// Writes the caller's values into row ID 1 and returns the object the SQL was generated
        /// from. Only the settings fields and LogIslemNo are read from paramHasarBedeliParametre.
        /// Id, LinkId and the audit columns are set here from fixed or request values.
        /// </summary>
        public GenThkKesinlesmemisParaCezalariParametreCL Kayit(GenThkKesinlesmemisParaCezalariParametreCL paramHasarBedeliParametre, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string SqlKomut = "";

            GenThkKesinlesmemisParaCezalariParametreCL _GenThkKesinlesmemisParaCezalariParametreCL = new GenThkKesinlesmemisParaCezalariParametreCL();
            // Oku is called only to choose between INSERT and UPDATE: KayitVarmi true means row 1
            // exists. Example: on an empty table the first Kayit inserts, and every later Kayit
            // updates that same row.
            _GenThkKesinlesmemisParaCezalariParametreCL = Oku();
            bool UpdateVar = _GenThkKesinlesmemisParaCezalariParametreCL.KayitVarmi;

            _GenThkKesinlesmemisParaCezalariParametreCL = paramHasarBedeliParametre;
            // The object saved is this new instance, so fields on the caller's object that are not
            // copied below never reach the statement built here.
            _GenThkKesinlesmemisParaCezalariParametreCL = new GenThkKesinlesmemisParaCezalariParametreCL();

            // Fixed at 1 to match the WHERE ID = 1 in Oku.
            _GenThkKesinlesmemisParaCezalariParametreCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariParametreCL.Id = 1);
            _GenThkKesinlesmemisParaCezalariParametreCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariParametreCL.Birim1 = paramHasarBedeliParametre.Birim1); //VARCHAR2 (200 Byte)
            _GenThkKesinlesmemisParaCezalariParametreCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariParametreCL.Birim2 = paramHasarBedeliParametre.Birim2); //VARCHAR2 (200 Byte)
            _GenThkKesinlesmemisParaCezalariParametreCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariParametreCL.DuzenleyenUnvan = paramHasarBedeliParametre.DuzenleyenUnvan); //VARCHAR2 (200 Byte)
            _GenThkKesinlesmemisParaCezalariParametreCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariParametreCL.Duzenleyen = paramHasarBedeliParametre.Duzenleyen); //VARCHAR2 (200 Byte)
            _GenThkKesinlesmemisParaCezalariParametreCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariParametreCL.OnaylayanUnvan = paramHasarBedeliParametre.OnaylayanUnvan); //VARCHAR2 (200 Byte)
            _GenThkKesinlesmemisParaCezalariParametreCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariParametreCL.Onaylayan = paramHasarBedeliParametre.Onaylayan); //VARCHAR2 (200 Byte)
            _GenThkKesinlesmemisParaCezalariParametreCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariParametreCL.Iban = paramHasarBedeliParametre.Iban); //VARCHAR2 (200 Byte)
            _GenThkKesinlesmemisParaCezalariParametreCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariParametreCL.BankaAdiSube = paramHasarBedeliParametre.BankaAdiSube); //VARCHAR2 (200 Byte)
            _GenThkKesinlesmemisParaCezalariParametreCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariParametreCL.IletisimBilgileri = paramHasarBedeliParametre.IletisimBilgileri); //VARCHAR2 (200 Byte)
            _GenThkKesinlesmemisParaCezalariParametreCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariParametreCL.VadeyeEkGun = paramHasarBedeliParametre.VadeyeEkGun); //NUMBER (10)
            _GenThkKesinlesmemisParaCezalariParametreCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariParametreCL.BirimSefiUnvan = paramHasarBedeliParametre.BirimSefiUnvan); //VARCHAR2 (200 Byte)
            _GenThkKesinlesmemisParaCezalariParametreCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariParametreCL.BirimSefi = paramHasarBedeliParametre.BirimSefi); //VARCHAR2 (200 Byte)
            _GenThkKesinlesmemisParaCezalariParametreCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariParametreCL.LogIslemNo = paramHasarBedeliParametre.LogIslemNo); //VARCHAR2 (20 Byte)
            // LinkId, the last-change user and the last-change date come from the request on both
            // paths. SonKayitTarihi goes through KentDate, while IlkKayitTarihi below takes
            // SistemTarih as it is.
            _GenThkKesinlesmemisParaCezalariParametreCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariParametreCL.LinkId = paramIstek.LinkNo); //NUMBER (20)
            _GenThkKesinlesmemisParaCezalariParametreCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariParametreCL.SonKayitKullaniciId = paramIstek.KullaniciId); //NUMBER (10)
            _GenThkKesinlesmemisParaCezalariParametreCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariParametreCL.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih)); //DATE
            // KayitEdildimi starts false and is set to true only after a successful write.
            _GenThkKesinlesmemisParaCezalariParametreCL.KayitEdildimi = false;

            if (UpdateVar == false)
            {
                // The creation user and date are assigned only before the first insert, so on the
                // update path this object never carries them.
                _GenThkKesinlesmemisParaCezalariParametreCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariParametreCL.IlkKayitKullaniciId = paramIstek.KullaniciId); //NUMBER (10)
                _GenThkKesinlesmemisParaCezalariParametreCL.SetDegisenler(_GenThkKesinlesmemisParaCezalariParametreCL.IlkKayitTarihi = paramIstek.SistemTarih); //DATE

                SqlKomut = _GenThkKesinlesmemisParaCezalariParametreCL.GetInsert();
                VtIslem.ExecuteNonQuery(SqlKomut);
            }
            if (UpdateVar == true)
            {
                // Update path: the object holds only the copied settings, Id 1, LinkId and the
                // last-change fields.
                SqlKomut = _GenThkKesinlesmemisParaCezalariParametreCL.GetUpdate();
                VtIslem.ExecuteNonQuery(SqlKomut);
            }

            _GenThkKesinlesmemisParaCezalariParametreCL.KayitEdildimi = true;
            return _GenThkKesinlesmemisParaCezalariParametreCL;
        }
        #endregion
    }
}
