/*
 * Keeps the single general parameter record of the GenThk module, the row with ID 1 in
 * GENTHKGENELPARAMETRE. Oku turns that row into a GenThkGenelParametreCL and passes every assigned
 * value through SetDegisenler. Kayit calls Oku only to learn whether the row exists, then copies
 * the editable fields from the caller's object into a fresh one. It stamps the audit fields from
 * the ServisIstek and writes the object with the INSERT or UPDATE text the object itself builds.
 * All SQL in both methods runs through VtIslem.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using GenThk.Lib.CLib;
using Kent.Common;
using SabitTanitimlar.WS.CIslem;
using System.Data;

namespace GenThk.WS.CIslem
{
    public class GenThkGenelParametreCI
    {
        /// <summary>
        /// KayitVarmi is set to true only when the ID 1 row is found. With no row, none of the
        /// columns are copied and the fresh object is returned as created. Each column goes through
        /// the KentDb converter that matches its type: long, string, int, decimal or date.
        /// </summary>
        public GenThkGenelParametreCL Oku()
        {
            GenThkGenelParametreCL genelParametre = new GenThkGenelParametreCL();

            string SQL = "Select * FROM GENTHKGENELPARAMETRE WHERE ID = 1";

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(SQL);

            if (dt.Rows.Count > 0)
            {
                // The query filters on ID = 1. Should several rows still match, each pass
                // overwrites the same object and the last row wins.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    genelParametre.KayitVarmi = true;
                    // In C# an assignment expression yields the assigned value, so this line sets
                    // the property and passes that same value to SetDegisenler in one step; every
                    // field below follows this pattern.
                    genelParametre.SetDegisenler(genelParametre.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    genelParametre.SetDegisenler(genelParametre.RaporBaslik1 = ObjeDonustur.KentDbString(dt.Rows[i]["RAPORBASLIK1"]));
                    genelParametre.SetDegisenler(genelParametre.RaporBaslik2 = ObjeDonustur.KentDbString(dt.Rows[i]["RAPORBASLIK2"]));
                    genelParametre.SetDegisenler(genelParametre.RaporBaslik3 = ObjeDonustur.KentDbString(dt.Rows[i]["RAPORBASLIK3"]));
                    genelParametre.SetDegisenler(genelParametre.RaporBaslik4 = ObjeDonustur.KentDbString(dt.Rows[i]["RAPORBASLIK4"]));
                    genelParametre.SetDegisenler(genelParametre.VergiFiyatKontrol = ObjeDonustur.KentDbInt(dt.Rows[i]["VERGIFIYATKONTROL"]));
                    genelParametre.SetDegisenler(genelParametre.OtomatikBugununTarihi = ObjeDonustur.KentDbInt(dt.Rows[i]["OTOMATIKBUGUNUNTARIHI"]));
                    genelParametre.SetDegisenler(genelParametre.PesinOdemeIndirimOran = ObjeDonustur.KentDbDecimal(dt.Rows[i]["PESINODEMEINDIMORANI"]));
                    genelParametre.SetDegisenler(genelParametre.DamgaOrani = ObjeDonustur.KentDbDecimal(dt.Rows[i]["DAMGAORANI"]));
                    genelParametre.SetDegisenler(genelParametre.DamgaVergiKaleniId = ObjeDonustur.KentDbLong(dt.Rows[i]["DAMGAVERGIKALEMIID"]));
                    genelParametre.SetDegisenler(genelParametre.VergiKalemiIdOtoparkHarciAdi = new SbtVergiKalemiCI().OkuId(genelParametre.VergiKalemiIdOtoparkHarciId).Adi);
                    genelParametre.SetDegisenler(genelParametre.HesapNo = ObjeDonustur.KentString(dt.Rows[i]["HESAPNO"]));
                    genelParametre.SetDegisenler(genelParametre.Iban = ObjeDonustur.KentString(dt.Rows[i]["IBAN"]));
                    genelParametre.SetDegisenler(genelParametre.Iban1 = ObjeDonustur.KentString(dt.Rows[i]["IBAN1"]));
                    genelParametre.SetDegisenler(genelParametre.VergiNo = ObjeDonustur.KentString(dt.Rows[i]["VERGINO"]));
                    genelParametre.SetDegisenler(genelParametre.PostaCeki = ObjeDonustur.KentString(dt.Rows[i]["POSTACEKI"]));
                    genelParametre.SetDegisenler(genelParametre.LogIslemNo = ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]));
                    genelParametre.SetDegisenler(genelParametre.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    genelParametre.SetDegisenler(genelParametre.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    genelParametre.SetDegisenler(genelParametre.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    genelParametre.SetDegisenler(genelParametre.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    genelParametre.SetDegisenler(genelParametre.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
            }
            return genelParametre;
        }

        /// <summary>
        /// Saves the general parameters as the ID 1 row, inserting it when absent and updating it
        /// otherwise. The incoming object supplies only the fields copied below. Id, LinkId and the
        /// audit fields are set here from constants and the ServisIstek, so whatever the caller put
        /// in them is not used.
        /// </summary>
        public GenThkGenelParametreCL Kayit(GenThkGenelParametreCL paramGenelParametre, ServisIstek paramIstek)
        {
            string _islemYoluSql = "";

            GenThkGenelParametreCL _result = new GenThkGenelParametreCL();

            // Oku is called only for its KayitVarmi flag, which picks insert or update below; the
            // rest of the object it returns is discarded.
            _result = Oku();
            bool _kayitVar = _result.KayitVarmi;

            _result = paramGenelParametre;


            _result = new GenThkGenelParametreCL();

            // Id is fixed to 1 whatever the caller sent, so the row written is always the one Oku
            // reads with its WHERE ID = 1 filter.
            _result.SetDegisenler(_result.Id = 1);
            _result.SetDegisenler(_result.RaporBaslik1 = paramGenelParametre.RaporBaslik1);
            _result.SetDegisenler(_result.RaporBaslik2 = paramGenelParametre.RaporBaslik2);
            _result.SetDegisenler(_result.RaporBaslik3 = paramGenelParametre.RaporBaslik3);
            _result.SetDegisenler(_result.RaporBaslik4 = paramGenelParametre.RaporBaslik4);
            _result.SetDegisenler(_result.VergiFiyatKontrol = paramGenelParametre.VergiFiyatKontrol);
            _result.SetDegisenler(_result.OtomatikBugununTarihi = paramGenelParametre.OtomatikBugununTarihi);
            _result.SetDegisenler(_result.PesinOdemeIndirimOran = paramGenelParametre.PesinOdemeIndirimOran);
            _result.SetDegisenler(_result.DamgaOrani = paramGenelParametre.DamgaOrani);
            _result.SetDegisenler(_result.DamgaVergiKaleniId = paramGenelParametre.DamgaVergiKaleniId);
            _result.SetDegisenler(_result.HesapNo = paramGenelParametre.HesapNo);
            _result.SetDegisenler(_result.Iban = paramGenelParametre.Iban);
            _result.SetDegisenler(_result.Iban1 = paramGenelParametre.Iban1);
            _result.SetDegisenler(_result.VergiNo = paramGenelParametre.VergiNo);
            _result.SetDegisenler(_result.PostaCeki = paramGenelParametre.PostaCeki);
            _result.SetDegisenler(_result.LogIslemNo = paramGenelParametre.LogIslemNo);

            //default alanlar

            _result.SetDegisenler(_result.LinkId = paramIstek.LinkNo);
            // The last-save user and time come from the request on every save. The first-save pair
            // is assigned only in the insert branch below.
            _result.SetDegisenler(_result.SonKayitKullaniciId = paramIstek.KullaniciId);
            _result.SetDegisenler(_result.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih));

            // A DamgaVergiKaleniId of 0 is treated as no selection, and its column is handed to
            // SetDegisenlerBosalt. This step has to stay ahead of GetInsert and GetUpdate, which
            // build the SQL from the object.
            if(_result.DamgaVergiKaleniId == 0)
            {
                _result.SetDegisenlerBosalt("DAMGAVERGIKALEMIID");
            } 

            // KayitEdildimi stays false until the statement has run. If ExecuteNonQuery throws,
            // the method exits without returning, so any returned object shows true.
            _result.KayitEdildimi = false;

            // Exactly one of the two branches runs, chosen by the flag read from Oku before any
            // field was copied.
            if (_kayitVar == false)
            {
                _result.SetDegisenler(_result.IlkKayitKullaniciId = paramIstek.KullaniciId);
                _result.SetDegisenler(_result.IlkKayitTarihi = paramIstek.SistemTarih);

                _islemYoluSql = _result.GetInsert();
                VtIslem.ExecuteNonQuery(_islemYoluSql);
            }

            if (_kayitVar == true)
            {
                _islemYoluSql = _result.GetUpdate();

                VtIslem.ExecuteNonQuery(_islemYoluSql);
            }

            _result.KayitEdildimi = true;
            return _result;

        }
    }
}
