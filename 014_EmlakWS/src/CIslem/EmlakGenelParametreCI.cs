/*
 * Saves and reads a single-row table of general real-estate tax parameters. Kayit first checks
 * that six tax-item ids on the incoming object each resolve to an existing record through
 * SbtVergiKalemiCI.OkuId, and stops at the first missing one with a message in SonucAciklama. It
 * then calls Oku to see whether the row with ID 1 exists, inserts that row through
 * VtIslem.VtDorlezaId if it does not, and in both cases writes the object's fields with an UPDATE
 * built by GetUpdate. Oku loads the ID 1 row column by column, passing each assigned value through
 * SetDegisenler.
 */
namespace Emlak.WS.CIslem
{
    using BelmeRo.Lib.CIstek;
    using BelmeRo.WS.Vt;
    using Emlak.Lib.CLib;
    using Kent.Common;
    using SabitTanitimlar.Lib.CLib;
    using SabitTanitimlar.WS.CIslem;
    using System.Data;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Has no fields, so one instance can serve any number of calls; each lookup builds its own
    /// helper objects.
    /// </summary>
    public class EmlakGenelParametreCI
    {
        /// <summary>
        /// On a failed check this returns a new object that carries only SonucAciklama. On success
        /// it returns the caller's own instance, changed in place, with KayitEdildimi set to true.
        /// </summary>
        public EmlakGenelParametreCL Kayit(EmlakGenelParametreCL paramGenelParametre, ServisIstek paramIstek)
        {
            // The same variable is reused for all six lookups, so the first instance created here
            // is simply overwritten.
            SbtVergiKalemiCL vt = new SbtVergiKalemiCL();
            string sorgu = "";
            EmlakGenelParametreCL retVal = new EmlakGenelParametreCL();
            // The checks run in a fixed order: Bina, Arsa, Arazi, Deprem, EkVergi, KulturVarligi.
            // For example, if both ArsaId and AraziId are missing, only the Arsa message comes
            // back.
            vt = new SbtVergiKalemiCI().OkuId(paramGenelParametre.BinaId);
            if (!vt.KayitVarmi)
            {
                retVal.SonucAciklama = "Bina-İşyeri vergi kalemi tanımsız(EmlakGenelParametreCI_Kayit)";
                return retVal;
            }
            vt = new SbtVergiKalemiCI().OkuId(paramGenelParametre.ArsaId);
            if (!vt.KayitVarmi)
            {
                retVal.SonucAciklama = "Arsa vergi kalemi tanımsız(EmlakGenelParametreCI_Kayit)";
                return retVal;
            }
            vt = new SbtVergiKalemiCI().OkuId(paramGenelParametre.AraziId);
            if (!vt.KayitVarmi)
            {
                retVal.SonucAciklama = "Arazi vergi kalemi tanımsız(EmlakGenelParametreCI_Kayit)";
                return retVal;
            }
            vt = new SbtVergiKalemiCI().OkuId(paramGenelParametre.Deprem1999Id);
            if (!vt.KayitVarmi)
            {
                retVal.SonucAciklama = "Deprem-1998 vergi kalemi tanımsız(EmlakGenelParametreCI_Kayit)";
                return retVal;
            }
            vt = new SbtVergiKalemiCI().OkuId(paramGenelParametre.EkVergi2003Id);
            if (!vt.KayitVarmi)
            {
                retVal.SonucAciklama = "EkVergi-2003 vergi kalemi tanımsız(EmlakGenelParametreCI_Kayit)";
                return retVal;
            }
            vt = new SbtVergiKalemiCI().OkuId(paramGenelParametre.KulturVarligiId);
            if (!vt.KayitVarmi)
            {
                retVal.SonucAciklama = "Kültür varlığı vergi kalemi tanımsız(EmlakGenelParametreCI_Kayit)";
                return retVal;
            }
            // The stored parameters are read from row ID 1, so Kayit treats the table as holding a
            // single row.
            EmlakGenelParametreCL kayitli = this.Oku();
            // From here on, retVal is the same object as paramGenelParametre, so every change
            // below is also seen by the caller.
            retVal = paramGenelParametre;
            if (kayitli.KayitVarmi)
            {
                retVal.KayitVarmi = true;
                // The stored Id is copied onto the object, so the update targets the existing row
                // whatever Id the caller sent.
                retVal.SetDegisenler(retVal.Id = kayitli.Id);
            }
            // LogIslemNo is assigned to itself, so its current value is passed through
            // SetDegisenler like the audit fields below.
            retVal.SetDegisenler(retVal.LogIslemNo = retVal.LogIslemNo);
            retVal.SetDegisenler(retVal.LinkId = paramIstek.LinkNo);
            retVal.SetDegisenler(retVal.SonKayitKullaniciId = paramIstek.KullaniciId);
            retVal.SetDegisenler(retVal.SonKayitTarihi = paramIstek.SistemTarih);
            // The first-record columns are removed by name from the change set, so an update keeps
            // the original creator and creation date. They are written only by the insert below.
            retVal.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            retVal.SetDegisenlerBosalt("ILKKAYITTARIHI");
            // KayitEdildimi stays false if the insert or the update below throws.
            retVal.KayitEdildimi = false;
            // The insert runs only when no row is stored and the Id converts to 0. If the caller
            // sent Id 5 with no stored row, the insert is skipped and the UPDATE below is built
            // with Id 5.
            if ((!retVal.KayitVarmi) && ((ObjeDonustur.KentLong(retVal.Id) == 0L)))
            {
                KentIdReturn vtIdReturn = new KentIdReturn();
                // Creates the row with ID set to 1 in IdSabitKeyYok mode, seeding the four audit
                // columns and LOGISLEMNO. The other parameter columns are filled in by the UPDATE
                // that follows.
                vtIdReturn = VtIslem.VtDorlezaId(
                    "EMLAKGENELPARAMETRE",
                    new KentColumn()
                    {
                        ColAd = "ID",
                        ColValue = 1
                    },
                    KentIdIslemTuru.IdSabitKeyYok,
                    null, new System.Collections.Generic.List<KentColumn>() {
                           new KentColumn () { ColAd="ILKKAYITKULLANICIID",ColValue=paramIstek.KullaniciId},
                           new KentColumn () { ColAd="ILKKAYITTARIHI",ColValue=paramIstek.SistemTarih},
                           new KentColumn () { ColAd="SONKAYITKULLANICIID",ColValue=paramIstek.KullaniciId},
                           new KentColumn () { ColAd="SONKAYITTARIHI",ColValue=paramIstek.SistemTarih},
                           new KentColumn () {ColAd="LOGISLEMNO",ColValue=retVal.LogIslemNo} });

                // The key returned by the insert becomes the object's Id, so GetUpdate addresses
                // the new row.
                retVal.SetDegisenler(retVal.Id = vtIdReturn.PkValue);
            }
            // Both paths end here, so the parameter fields are always written by this UPDATE,
            // after the row is known to exist.
            sorgu = retVal.GetUpdate();
            VtIslem.ExecuteNonQuery(sorgu);
            retVal.KayitEdildimi = true;
            return retVal;
        }

        /// <summary>
        /// When no row matches, the new object is returned with KayitVarmi never set to true. If
        /// several rows matched, the values of the last one would remain.
        /// </summary>
        public EmlakGenelParametreCL Oku()
        {
            EmlakGenelParametreCL retVal = new EmlakGenelParametreCL();
            // The fixed ID 1 here matches the ID column value used by the insert in Kayit.
            string sorgu = "Select * FROM EMLAKGENELPARAMETRE WHERE ID = 1";
            DataTable vt = null;
            vt = VtIslem.ExecuteReader(sorgu);
            if (vt.Rows.Count > 0)
            {
                for (int i = 0; i < vt.Rows.Count; i++)
                {
                    retVal.KayitVarmi = true;
                    // Each column goes through the ObjeDonustur.KentDb converter for its property
                    // type: Long for ids, String for text, Int for flags and years, Date for
                    // timestamps.
                    retVal.SetDegisenler(retVal.Id = ObjeDonustur.KentDbLong(vt.Rows[i]["ID"]));
                    retVal.SetDegisenler(retVal.RaporBaslik1 = ObjeDonustur.KentDbString(vt.Rows[i]["RAPORBASLIK1"]));
                    retVal.SetDegisenler(retVal.RaporBaslik2 = ObjeDonustur.KentDbString(vt.Rows[i]["RAPORBASLIK2"]));
                    retVal.SetDegisenler(retVal.RaporBaslik3 = ObjeDonustur.KentDbString(vt.Rows[i]["RAPORBASLIK3"]));
                    retVal.SetDegisenler(retVal.RaporBaslik4 = ObjeDonustur.KentDbString(vt.Rows[i]["RAPORBASLIK4"]));
                    retVal.SetDegisenler(retVal.Onaylayan = ObjeDonustur.KentDbString(vt.Rows[i]["ONAYLAYAN"]));
                    retVal.SetDegisenler(retVal.OnaylayanUnvani = ObjeDonustur.KentDbString(vt.Rows[i]["ONAYLAYANUNVANI"]));
                    retVal.SetDegisenler(retVal.YazismaNo = ObjeDonustur.KentDbString(vt.Rows[i]["YAZISMANO"]));
                    retVal.SetDegisenler(retVal.Yetkili1 = ObjeDonustur.KentDbString(vt.Rows[i]["YETKILI1"]));
                    retVal.SetDegisenler(retVal.Yetkili1Unvan = ObjeDonustur.KentDbString(vt.Rows[i]["YETKILI1UNVANI"]));
                    retVal.SetDegisenler(retVal.Yetkili2 = ObjeDonustur.KentDbString(vt.Rows[i]["YETKILI2"]));
                    retVal.SetDegisenler(retVal.Yetkili2Unvan = ObjeDonustur.KentDbString(vt.Rows[i]["YETKILI2UNVANI"]));
                    // Yes/no settings are read as ints, not bools, so callers compare them
                    // numerically.
                    retVal.SetDegisenler(retVal.DonemBasiMatrahHesapSekliMi = ObjeDonustur.KentDbInt(vt.Rows[i]["DONEMBASIMATRAHHESAPSEKLIMI"]));
                    retVal.SetDegisenler(retVal.Tahakkukiptalmi = ObjeDonustur.KentDbInt(vt.Rows[i]["TAHAKKUKIPTALMI"]));
                    // Some column names differ from their property names, for example
                    // VERGIZAYIOTOMATIKMI feeds VergiZayiCezaOtomatikmi and VERGIMATRAHYUVARLAMA
                    // feeds MatrahYuvarlama. Renaming either side must keep this mapping.
                    retVal.SetDegisenler(retVal.VergiZayiCezaOtomatikmi = ObjeDonustur.KentDbInt(vt.Rows[i]["VERGIZAYIOTOMATIKMI"]));
                    retVal.SetDegisenler(retVal.GeriDonukTahakkukYili = ObjeDonustur.KentDbInt(vt.Rows[i]["GERIDONUKTAHAKUKYILI"]));
                    retVal.SetDegisenler(retVal.GeriDonukHesapYili = ObjeDonustur.KentDbInt(vt.Rows[i]["GERIDONUKHESAPYILI"]));
                    retVal.SetDegisenler(retVal.BuyukSehirmi = ObjeDonustur.KentDbInt(vt.Rows[i]["BUYUKSEHIRMI"]));
                    retVal.SetDegisenler(retVal.TapuRayicDokumDurumu = ObjeDonustur.KentDbInt(vt.Rows[i]["TAPURAYICDOKUMDURUMU"]));
                    retVal.SetDegisenler(retVal.MatrahYuvarlama = ObjeDonustur.KentDbInt(vt.Rows[i]["VERGIMATRAHYUVARLAMA"]));
                    retVal.SetDegisenler(retVal.YenibinamuafiyetId = ObjeDonustur.KentDbLong(vt.Rows[i]["YENIBINASBTMUAFIYETID"]));
                    retVal.SetDegisenler(retVal.Binamuafiyetiotamatikmi = ObjeDonustur.KentDbInt(vt.Rows[i]["BINAMUAFIYETIOTOMATIKMI"]));
                    retVal.SetDegisenler(retVal.AraziistisnaId = ObjeDonustur.KentDbLong(vt.Rows[i]["ARAZIISTISNAID"]));
                    retVal.SetDegisenler(retVal.IptalTahakkukGorunecekmi = ObjeDonustur.KentDbInt(vt.Rows[i]["IPTALTAHHUKGORUNECEKMI"]));
                    retVal.SetDegisenler(retVal.Beyancogaltmavarmi = ObjeDonustur.KentDbInt(vt.Rows[i]["BEYANCOGALTMAVARMI"]));
                    retVal.SetDegisenler(retVal.IntikalSicilId = ObjeDonustur.KentDbLong(vt.Rows[i]["INTIKALBVKSICILID"]));
                    retVal.SetDegisenler(retVal.Takbisturu = ObjeDonustur.KentDbInt(vt.Rows[i]["TAKBISTURU"]));
                    retVal.SetDegisenler(retVal.AraziIstisnaVarmi = ObjeDonustur.KentDbInt(vt.Rows[i]["ARAZIISTISNAVARMI"]));
                    // EMLAKGENELPARAMETRE stores EmeklimuafiyetIdler as one string, not a numeric
                    // id, so any parsing of it is up to the caller.
                    retVal.SetDegisenler(retVal.EmeklimuafiyetIdler = ObjeDonustur.KentDbString(vt.Rows[i]["EMEKLIMUAFIYETIDLER"]));
                    retVal.SetDegisenler(retVal.GeriDonukTahakkuk5Yilimi = ObjeDonustur.KentDbInt(vt.Rows[i]["GERIDONUKTAHAKUK5YILIMI"]));
                    retVal.SetDegisenler(retVal.TcNoCepKontrolVarmi = ObjeDonustur.KentDbInt(vt.Rows[i]["TCNOCEPKONTROLVARMI"]));
                    retVal.SetDegisenler(retVal.AdaparselborcVarmi = ObjeDonustur.KentDbInt(vt.Rows[i]["ADAPARSELBORC"]));
                    retVal.SetDegisenler(retVal.LogIslemNo = ObjeDonustur.KentDbString(vt.Rows[i]["LOGISLEMNO"]));
                    retVal.SetDegisenler(retVal.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(vt.Rows[i]["ILKKAYITKULLANICIID"]));
                    retVal.SetDegisenler(retVal.SonKayitKullaniciId = ObjeDonustur.KentDbLong(vt.Rows[i]["SONKAYITKULLANICIID"]));
                    retVal.SetDegisenler(retVal.IlkKayitTarihi = ObjeDonustur.KentDbDate(vt.Rows[i]["ILKKAYITTARIHI"]));
                    retVal.SetDegisenler(retVal.SonKayitTarihi = ObjeDonustur.KentDbDate(vt.Rows[i]["SONKAYITTARIHI"]));
                    retVal.SetDegisenler(retVal.LinkId = ObjeDonustur.KentDbLong(vt.Rows[i]["LINKID"]));
                }
            }

            // The audit fields read here are also present on the returned object, unlike on the
            // object Kayit writes.
            return retVal;
        }
    }
}
