/*
 * Stores and loads one fixed parameter row, keyed by ID 1, in the GENTHKKESECRIMISILPARAMETRE
 * table. Oku selects that row and copies its columns onto a new parameter object, setting
 * KayitVarmi to true when a row comes back. Kayit calls Oku first only to learn whether the row
 * exists. It then builds a fresh object from the caller's values and from the request's user, link
 * number and system date, and runs either the INSERT or the UPDATE that this object generates.
 * Callers need no prior Oku call, because Kayit makes the insert-or-update choice on every save.
 */
using System.Data;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using GenThk.Lib.CLib;
using Kent.Common;

namespace GenThk.WS.CIslem
{
    public class GenThkKesinlesmemisEcrimisilParametreCI
    {
        #region ARAMA METODLARI
        /// <summary>
        /// Returns a parameter object filled from the row with ID 1. When no row comes back, the
        /// object is returned as constructed and KayitVarmi is never set to true. Kayit reads that
        /// flag to choose an insert.
        /// </summary>
        public GenThkKesinlesmemisEcrimisilParametreCL Oku()
        {
            GenThkKesinlesmemisEcrimisilParametreCL _GenThkKesinlesmemisEcrimisilParametreCL = new GenThkKesinlesmemisEcrimisilParametreCL();

            string SqlSelect = @"Select * FROM GENTHKKESECRIMISILPARAMETRE WHERE ID = 1";

            System.Data.DataTable dtOku = null;
            dtOku = VtIslem.ExecuteReader(SqlSelect);

            if (dtOku.Rows.Count > 0)
            {
                // Each row overwrites every field of the same object. If the query ever returned
                // more than one row, the last row's values would be the ones returned.
                for (int i = 0; i < dtOku.Rows.Count; i++)
                {
                    _GenThkKesinlesmemisEcrimisilParametreCL.KayitVarmi = true;
                    // The assignment expression both sets the property and passes the assigned
                    // value to SetDegisenler. Every column below follows the same pattern.
                    _GenThkKesinlesmemisEcrimisilParametreCL.SetDegisenler(_GenThkKesinlesmemisEcrimisilParametreCL.Id = ObjeDonustur.KentDbLong(dtOku.Rows[i]["ID"])); //NUMBER (2)
                    _GenThkKesinlesmemisEcrimisilParametreCL.SetDegisenler(_GenThkKesinlesmemisEcrimisilParametreCL.Birim1 = ObjeDonustur.KentDbString(dtOku.Rows[i]["BIRIM1"])); //VARCHAR2 (200 Byte)
                    _GenThkKesinlesmemisEcrimisilParametreCL.SetDegisenler(_GenThkKesinlesmemisEcrimisilParametreCL.Birim2 = ObjeDonustur.KentDbString(dtOku.Rows[i]["BIRIM2"])); //VARCHAR2 (200 Byte)
                    _GenThkKesinlesmemisEcrimisilParametreCL.SetDegisenler(_GenThkKesinlesmemisEcrimisilParametreCL.DuzenleyenUnvan = ObjeDonustur.KentDbString(dtOku.Rows[i]["DUZENLEYENUNVAN"])); //VARCHAR2 (200 Byte)
                    _GenThkKesinlesmemisEcrimisilParametreCL.SetDegisenler(_GenThkKesinlesmemisEcrimisilParametreCL.Duzenleyen = ObjeDonustur.KentDbString(dtOku.Rows[i]["DUZENLEYEN"])); //VARCHAR2 (200 Byte)
                    _GenThkKesinlesmemisEcrimisilParametreCL.SetDegisenler(_GenThkKesinlesmemisEcrimisilParametreCL.OnaylayanUnvan = ObjeDonustur.KentDbString(dtOku.Rows[i]["ONAYLAYANUNVAN"])); //VARCHAR2 (200 Byte)
                    _GenThkKesinlesmemisEcrimisilParametreCL.SetDegisenler(_GenThkKesinlesmemisEcrimisilParametreCL.Onaylayan = ObjeDonustur.KentDbString(dtOku.Rows[i]["ONAYLAYAN"])); //VARCHAR2 (200 Byte)
                    _GenThkKesinlesmemisEcrimisilParametreCL.SetDegisenler(_GenThkKesinlesmemisEcrimisilParametreCL.Iban = ObjeDonustur.KentDbString(dtOku.Rows[i]["IBAN"])); //VARCHAR2 (200 Byte)
                    _GenThkKesinlesmemisEcrimisilParametreCL.SetDegisenler(_GenThkKesinlesmemisEcrimisilParametreCL.BankaAdiSube = ObjeDonustur.KentDbString(dtOku.Rows[i]["BANKAADISUBE"])); //VARCHAR2 (200 Byte)
                    _GenThkKesinlesmemisEcrimisilParametreCL.SetDegisenler(_GenThkKesinlesmemisEcrimisilParametreCL.IletisimBilgileri = ObjeDonustur.KentDbString(dtOku.Rows[i]["ILETISIMBILGILERI"])); //VARCHAR2 (200 Byte)
                    _GenThkKesinlesmemisEcrimisilParametreCL.SetDegisenler(_GenThkKesinlesmemisEcrimisilParametreCL.VadeyeEkGun = ObjeDonustur.KentDbInt(dtOku.Rows[i]["VADEYEEKGUN"])); //NUMBER (10)
                    _GenThkKesinlesmemisEcrimisilParametreCL.SetDegisenler(_GenThkKesinlesmemisEcrimisilParametreCL.BirimSefiUnvan = ObjeDonustur.KentDbString(dtOku.Rows[i]["BIRIMSEFIUNVAN"])); //VARCHAR2 (200 Byte)
                    _GenThkKesinlesmemisEcrimisilParametreCL.SetDegisenler(_GenThkKesinlesmemisEcrimisilParametreCL.BirimSefi = ObjeDonustur.KentDbString(dtOku.Rows[i]["BIRIMSEFI"])); //VARCHAR2 (200 Byte)
                    _GenThkKesinlesmemisEcrimisilParametreCL.SetDegisenler(_GenThkKesinlesmemisEcrimisilParametreCL.LogIslemNo = ObjeDonustur.KentDbString(dtOku.Rows[i]["LOGISLEMNO"])); //VARCHAR2 (20 Byte)
                    _GenThkKesinlesmemisEcrimisilParametreCL.SetDegisenler(_GenThkKesinlesmemisEcrimisilParametreCL.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dtOku.Rows[i]["ILKKAYITKULLANICIID"])); //NUMBER (10)
                    _GenThkKesinlesmemisEcrimisilParametreCL.SetDegisenler(_GenThkKesinlesmemisEcrimisilParametreCL.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dtOku.Rows[i]["SONKAYITKULLANICIID"])); //NUMBER (10)
                    _GenThkKesinlesmemisEcrimisilParametreCL.SetDegisenler(_GenThkKesinlesmemisEcrimisilParametreCL.IlkKayitTarihi = ObjeDonustur.KentDbDate(dtOku.Rows[i]["ILKKAYITTARIHI"])); //DATE
                    _GenThkKesinlesmemisEcrimisilParametreCL.SetDegisenler(_GenThkKesinlesmemisEcrimisilParametreCL.SonKayitTarihi = ObjeDonustur.KentDbDate(dtOku.Rows[i]["SONKAYITTARIHI"])); //DATE
                    _GenThkKesinlesmemisEcrimisilParametreCL.SetDegisenler(_GenThkKesinlesmemisEcrimisilParametreCL.LinkId = ObjeDonustur.KentDbLong(dtOku.Rows[i]["LINKID"])); //NUMBER (20)

                }
            }
            return _GenThkKesinlesmemisEcrimisilParametreCL;
        }
        #endregion

        #region KAYIT_METODU
        /// <summary>
        /// Saves the caller's parameter values into the row with ID 1 and returns the object its
        /// SQL was generated from. The request supplies the user id, link number and system date
        /// for the audit columns, so those fields on paramHasarBedeliParametre are not read.
        /// </summary>
        public GenThkKesinlesmemisEcrimisilParametreCL Kayit(GenThkKesinlesmemisEcrimisilParametreCL paramHasarBedeliParametre, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string SqlKomut = "";

            GenThkKesinlesmemisEcrimisilParametreCL _GenThkKesinlesmemisEcrimisilParametreCL = new GenThkKesinlesmemisEcrimisilParametreCL();
            // Oku runs here only for its KayitVarmi flag: true means the row already exists and
            // the save becomes an UPDATE, false means an INSERT. The values it read are not used
            // further.
            _GenThkKesinlesmemisEcrimisilParametreCL = Oku();
            bool UpdateVar = _GenThkKesinlesmemisEcrimisilParametreCL.KayitVarmi;

            _GenThkKesinlesmemisEcrimisilParametreCL = paramHasarBedeliParametre;
            // Values are copied field by field into this new object below. The caller's object is
            // only read from and is not the object returned.
            _GenThkKesinlesmemisEcrimisilParametreCL = new GenThkKesinlesmemisEcrimisilParametreCL();

            // Id is forced to 1 whatever the caller sent, matching the WHERE ID = 1 in Oku, so
            // every save targets the same single row.
            _GenThkKesinlesmemisEcrimisilParametreCL.SetDegisenler(_GenThkKesinlesmemisEcrimisilParametreCL.Id = 1);
            _GenThkKesinlesmemisEcrimisilParametreCL.SetDegisenler(_GenThkKesinlesmemisEcrimisilParametreCL.Birim1 = paramHasarBedeliParametre.Birim1); //VARCHAR2 (200 Byte)
            _GenThkKesinlesmemisEcrimisilParametreCL.SetDegisenler(_GenThkKesinlesmemisEcrimisilParametreCL.Birim2 = paramHasarBedeliParametre.Birim2); //VARCHAR2 (200 Byte)
            _GenThkKesinlesmemisEcrimisilParametreCL.SetDegisenler(_GenThkKesinlesmemisEcrimisilParametreCL.DuzenleyenUnvan = paramHasarBedeliParametre.DuzenleyenUnvan); //VARCHAR2 (200 Byte)
            _GenThkKesinlesmemisEcrimisilParametreCL.SetDegisenler(_GenThkKesinlesmemisEcrimisilParametreCL.Duzenleyen = paramHasarBedeliParametre.Duzenleyen); //VARCHAR2 (200 Byte)
            _GenThkKesinlesmemisEcrimisilParametreCL.SetDegisenler(_GenThkKesinlesmemisEcrimisilParametreCL.OnaylayanUnvan = paramHasarBedeliParametre.OnaylayanUnvan); //VARCHAR2 (200 Byte)
            _GenThkKesinlesmemisEcrimisilParametreCL.SetDegisenler(_GenThkKesinlesmemisEcrimisilParametreCL.Onaylayan = paramHasarBedeliParametre.Onaylayan); //VARCHAR2 (200 Byte)
            _GenThkKesinlesmemisEcrimisilParametreCL.SetDegisenler(_GenThkKesinlesmemisEcrimisilParametreCL.Iban = paramHasarBedeliParametre.Iban); //VARCHAR2 (200 Byte)
            _GenThkKesinlesmemisEcrimisilParametreCL.SetDegisenler(_GenThkKesinlesmemisEcrimisilParametreCL.BankaAdiSube = paramHasarBedeliParametre.BankaAdiSube); //VARCHAR2 (200 Byte)
            _GenThkKesinlesmemisEcrimisilParametreCL.SetDegisenler(_GenThkKesinlesmemisEcrimisilParametreCL.IletisimBilgileri = paramHasarBedeliParametre.IletisimBilgileri); //VARCHAR2 (200 Byte)
            _GenThkKesinlesmemisEcrimisilParametreCL.SetDegisenler(_GenThkKesinlesmemisEcrimisilParametreCL.VadeyeEkGun = paramHasarBedeliParametre.VadeyeEkGun); //NUMBER (10)
            _GenThkKesinlesmemisEcrimisilParametreCL.SetDegisenler(_GenThkKesinlesmemisEcrimisilParametreCL.BirimSefiUnvan = paramHasarBedeliParametre.BirimSefiUnvan); //VARCHAR2 (200 Byte)
            _GenThkKesinlesmemisEcrimisilParametreCL.SetDegisenler(_GenThkKesinlesmemisEcrimisilParametreCL.BirimSefi = paramHasarBedeliParametre.BirimSefi); //VARCHAR2 (200 Byte)
            _GenThkKesinlesmemisEcrimisilParametreCL.SetDegisenler(_GenThkKesinlesmemisEcrimisilParametreCL.LogIslemNo = paramHasarBedeliParametre.LogIslemNo); //VARCHAR2 (20 Byte)
            // LinkId, SonKayitKullaniciId and SonKayitTarihi come from the request, not from the
            // caller's object, so on both paths they record who saved and when.
            _GenThkKesinlesmemisEcrimisilParametreCL.SetDegisenler(_GenThkKesinlesmemisEcrimisilParametreCL.LinkId = paramIstek.LinkNo); //NUMBER (20)
            _GenThkKesinlesmemisEcrimisilParametreCL.SetDegisenler(_GenThkKesinlesmemisEcrimisilParametreCL.SonKayitKullaniciId = paramIstek.KullaniciId); //NUMBER (10)
            _GenThkKesinlesmemisEcrimisilParametreCL.SetDegisenler(_GenThkKesinlesmemisEcrimisilParametreCL.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih)); //DATE
            // KayitEdildimi is true on return once the write has run.
            _GenThkKesinlesmemisEcrimisilParametreCL.KayitEdildimi = true;

            // First save: the creation user and date are set only in this branch, from the same
            // request values, before the INSERT is generated. Example: with no row present, Oku
            // leaves KayitVarmi false and this branch runs. The next call to Kayit finds the row
            // and takes the update branch instead.
            if (UpdateVar == false)
            {
                _GenThkKesinlesmemisEcrimisilParametreCL.SetDegisenler(_GenThkKesinlesmemisEcrimisilParametreCL.IlkKayitKullaniciId = paramIstek.KullaniciId); //NUMBER (10)
                _GenThkKesinlesmemisEcrimisilParametreCL.SetDegisenler(_GenThkKesinlesmemisEcrimisilParametreCL.IlkKayitTarihi = paramIstek.SistemTarih); //DATE

                SqlKomut = _GenThkKesinlesmemisEcrimisilParametreCL.GetInsert();
                VtIslem.ExecuteNonQuery(SqlKomut);
            }
            if (UpdateVar == true)
            {
                // On update the creation user and date are never assigned to this fresh object.
                // Only the copied settings and the Son* audit fields above are set.
                SqlKomut = _GenThkKesinlesmemisEcrimisilParametreCL.GetUpdate();
                VtIslem.ExecuteNonQuery(SqlKomut);
            }

            // The returned object is the fresh one built here. Its Id is 1 and its audit fields
            // carry the request values, even if the caller sent others.
            return _GenThkKesinlesmemisEcrimisilParametreCL;
        }
        #endregion
    }
}
