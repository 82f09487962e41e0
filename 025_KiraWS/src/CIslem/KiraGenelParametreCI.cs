/*
 * Reads and saves the general rent parameters, which are held as a single KIRAGENELPARAMETRE row
 * with ID 1. Oku maps that row's columns onto a KiraGenelParametreCL, passing each assigned value
 * through SetDegisenler and marking KayitVarmi. Kayit calls Oku first only to learn whether the
 * row exists. It then builds a fresh object from the caller's values plus the user, link and date
 * taken from the request. Finally it runs an INSERT or an UPDATE that the object itself generates.
 */
using System.Data;
using System.Data.Common;
using BelmeRo.WS.Vt;

using Kent.Common;

using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using Kira.Lib.CLib;

namespace Kira.WS.CIslem
{
    public class KiraGenelParametreCI
    {
        public KiraGenelParametreCL Oku()
        {
            KiraGenelParametreCL mGenelParametre = new KiraGenelParametreCL();

            // The table is treated as holding one row, so the query is pinned to ID = 1.
            string sorguMetni = "Select * FROM KIRAGENELPARAMETRE WHERE ID = 1";
            DataTable tablo = null;
            tablo = VtIslem.ExecuteReader(sorguMetni);

            if (tablo.Rows.Count > 0)
            {
                // Because of the ID filter, at most one row matches, and this loop body runs at
                // most once.
                for (int i = 0; i < tablo.Rows.Count; i++)
                {
                    mGenelParametre.KayitVarmi = true;
                    // Each assignment is written inside the SetDegisenler call, so the value just
                    // assigned is also passed to SetDegisenler.
                    mGenelParametre.SetDegisenler(mGenelParametre.Id = ObjeDonustur.KentLong(tablo.Rows[i]["ID"]));
                    mGenelParametre.SetDegisenler(mGenelParametre.RaporBaslik1 = ObjeDonustur.KentString(tablo.Rows[i]["RAPORBASLIK1"]));
                    mGenelParametre.SetDegisenler(mGenelParametre.RaporBaslik2 = ObjeDonustur.KentString(tablo.Rows[i]["RAPORBASLIK2"]));
                    mGenelParametre.SetDegisenler(mGenelParametre.RaporBaslik3 = ObjeDonustur.KentString(tablo.Rows[i]["RAPORBASLIK3"]));
                    mGenelParametre.SetDegisenler(mGenelParametre.RaporBaslik4 = ObjeDonustur.KentString(tablo.Rows[i]["RAPORBASLIK4"]));
                    mGenelParametre.SetDegisenler(mGenelParametre.DamgaOrani = ObjeDonustur.KentDbDecimal(tablo.Rows[i]["DAMGAORANI"]));
                    mGenelParametre.SetDegisenler(mGenelParametre.DamgaVergiKaleniId = ObjeDonustur.KentDbLong(tablo.Rows[i]["DAMGAVERGIKALEMIID"]));
                    mGenelParametre.SetDegisenler(mGenelParametre.TebligedenUnvan = ObjeDonustur.KentString(tablo.Rows[i]["TEBLIGEDENUNVAN"]));
                    mGenelParametre.SetDegisenler(mGenelParametre.Tebligeden = ObjeDonustur.KentString(tablo.Rows[i]["TEBLIGEDEN"]));
                    mGenelParametre.SetDegisenler(mGenelParametre.Kirayaverenunvan = ObjeDonustur.KentString(tablo.Rows[i]["KIRAYAVERENUNVAN"]));
                    mGenelParametre.SetDegisenler(mGenelParametre.Kirayaveren = ObjeDonustur.KentString(tablo.Rows[i]["KIRAYAVEREN"]));
                    mGenelParametre.SetDegisenler(mGenelParametre.Belediyebvksicilid = ObjeDonustur.KentDbLong(tablo.Rows[i]["BELEDIYEBVKSICILID"]));
                    mGenelParametre.SetDegisenler(mGenelParametre.LogIslemNo = ObjeDonustur.KentString(tablo.Rows[i]["LOGISLEMNO"]));
                    mGenelParametre.SetDegisenler(mGenelParametre.IlkKayitKullaniciId = ObjeDonustur.KentLong(tablo.Rows[i]["ILKKAYITKULLANICIID"]));
                    mGenelParametre.SetDegisenler(mGenelParametre.SonKayitKullaniciId = ObjeDonustur.KentLong(tablo.Rows[i]["SONKAYITKULLANICIID"]));
                    mGenelParametre.SetDegisenler(mGenelParametre.IlkKayitTarihi = ObjeDonustur.KentDate(tablo.Rows[i]["ILKKAYITTARIHI"]));
                    mGenelParametre.SetDegisenler(mGenelParametre.SonKayitTarihi = ObjeDonustur.KentDate(tablo.Rows[i]["SONKAYITTARIHI"]));
                    mGenelParametre.SetDegisenler(mGenelParametre.LinkId = ObjeDonustur.KentLong(tablo.Rows[i]["LINKID"]));
                    
                    // GetLog is called after every field is set, so the stored log reflects the
                    // values just read.
                    mGenelParametre.Log = mGenelParametre.GetLog();
                }
            }

            // If no row exists, the object comes back with KayitVarmi and the fields left unset.
            return mGenelParametre;
        }
        public KiraGenelParametreCL Kayit(KiraGenelParametreCL paramGenelParametre, ServisIstek paramIstek)
        {
            string sorguMetni = "";
            KiraGenelParametreCL mGenelParametre = new KiraGenelParametreCL();

            // Of Oku's result only KayitVarmi is kept; the values it read are discarded.
            mGenelParametre = this.Oku();
            bool mKayitVarmi = mGenelParametre.KayitVarmi;
            mGenelParametre = paramGenelParametre;
            mGenelParametre = new KiraGenelParametreCL();

            // Id is forced to 1 whatever the caller sent, so only the single parameter row is ever
            // written.
            mGenelParametre.SetDegisenler(mGenelParametre.Id = 1);
            mGenelParametre.SetDegisenler(mGenelParametre.RaporBaslik1 = paramGenelParametre.RaporBaslik1);
            mGenelParametre.SetDegisenler(mGenelParametre.RaporBaslik2 = paramGenelParametre.RaporBaslik2);
            mGenelParametre.SetDegisenler(mGenelParametre.RaporBaslik3 = paramGenelParametre.RaporBaslik3);
            mGenelParametre.SetDegisenler(mGenelParametre.RaporBaslik4 = paramGenelParametre.RaporBaslik4);
            mGenelParametre.SetDegisenler(mGenelParametre.DamgaOrani = paramGenelParametre.DamgaOrani);
            mGenelParametre.SetDegisenler(mGenelParametre.DamgaVergiKaleniId = paramGenelParametre.DamgaVergiKaleniId);
            mGenelParametre.SetDegisenler(mGenelParametre.TebligedenUnvan = paramGenelParametre.TebligedenUnvan);
            mGenelParametre.SetDegisenler(mGenelParametre.Tebligeden = paramGenelParametre.Tebligeden);
            mGenelParametre.SetDegisenler(mGenelParametre.Kirayaverenunvan = paramGenelParametre.Kirayaverenunvan);
            mGenelParametre.SetDegisenler(mGenelParametre.Kirayaveren = paramGenelParametre.Kirayaveren);
            mGenelParametre.SetDegisenler(mGenelParametre.Belediyebvksicilid = paramGenelParametre.Belediyebvksicilid);
            mGenelParametre.SetDegisenler(mGenelParametre.LogIslemNo = paramGenelParametre.LogIslemNo);
            // The audit fields come from the request rather than from paramGenelParametre.
            mGenelParametre.SetDegisenler(mGenelParametre.LinkId = paramIstek.LinkNo);
            mGenelParametre.SetDegisenler(mGenelParametre.SonKayitKullaniciId = paramIstek.KullaniciId);
            mGenelParametre.SetDegisenler(mGenelParametre.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih));

            // A zero tax-item id is treated as having no value. DAMGAVERGIKALEMIID is passed to
            // SetDegisenlerBosalt instead of keeping the 0 assigned above.
            if (mGenelParametre.DamgaVergiKaleniId == 0)
                mGenelParametre.SetDegisenlerBosalt("DAMGAVERGIKALEMIID");

            mGenelParametre.KayitEdildimi = false;

            // The first-save user and date are set only on the insert path, and the update path
            // never assigns them.
            if (!mKayitVarmi)
            {
                mGenelParametre.SetDegisenler(mGenelParametre.IlkKayitKullaniciId = paramIstek.KullaniciId);
                mGenelParametre.SetDegisenler(mGenelParametre.IlkKayitTarihi = paramIstek.SistemTarih);

                // GetInsert and GetUpdate build their SQL from this object, so every SetDegisenler
                // call has to happen before this point.
                sorguMetni = mGenelParametre.GetInsert();
                VtIslem.ExecuteNonQuery(sorguMetni);
            }

            if (mKayitVarmi)
            {
                sorguMetni = mGenelParametre.GetUpdate();
                VtIslem.ExecuteNonQuery(sorguMetni);
            }
            // KayitEdildimi becomes true only once the statement has run without throwing.
            mGenelParametre.KayitEdildimi = true;
            return mGenelParametre;
        }

    }
}
