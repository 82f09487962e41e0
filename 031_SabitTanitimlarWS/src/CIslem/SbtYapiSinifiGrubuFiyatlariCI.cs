/*
 * Reads, saves and lists yearly prices in SBTYAPISINIFIGRUBUFIYATLARI, where a row is identified
 * by year, yapı sınıfı id and yapı grubu id. OkuKey finds a row's ID by that three-part key and
 * passes it to OkuId, which loads every column plus the linked class and group records. Kayit
 * walks the incoming table and uses OkuKey to decide whether a row must first be inserted. It then
 * writes the price and audit columns with an update. DataYukle builds the grid for one year by
 * pairing each listed class with each listed group and filling in any stored price.
 */
using Kent.Common;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using BelmeRo.WS.Vt;
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.Vt;

namespace SabitTanitimlar.WS.CIslem
{
    public class SbtYapiSinifiGrubuFiyatlariCI
    {
        /// <summary>
        /// Returns a newly constructed object, and KayitVarmi is set only when a row with this ID
        /// is found. Because the query also requires ID &gt; 0, an id of zero or less never
        /// matches, and the empty object comes back.
        /// </summary>
        public SbtYapiSinifiGrubuFiyatlariCL OkuId(long id)
        {
            SbtYapiSinifiGrubuFiyatlariCL SbtYapiSinifiGrubuFiyatlaric = new SbtYapiSinifiGrubuFiyatlariCL();
            string tsql = "Select * FROM SBTYAPISINIFIGRUBUFIYATLARI WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dataTable = null;
            dataTable = VtIslem.ExecuteReader(tsql);
            if (dataTable.Rows.Count > 0)
            {
                // If several rows came back, each pass would overwrite the same object and the
                // last one would win.
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    SbtYapiSinifiGrubuFiyatlaric.KayitVarmi = true;
                    SbtYapiSinifiGrubuFiyatlaric.SetDegisenler(SbtYapiSinifiGrubuFiyatlaric.Id = ObjeDonustur.KentLong(dataTable.Rows[i]["ID"]));
                    SbtYapiSinifiGrubuFiyatlaric.SetDegisenler(SbtYapiSinifiGrubuFiyatlaric.Yili = ObjeDonustur.KentLong(dataTable.Rows[i]["YILI"]));
                    SbtYapiSinifiGrubuFiyatlaric.SetDegisenler(SbtYapiSinifiGrubuFiyatlaric.YapiSinifiId = ObjeDonustur.KentLong(dataTable.Rows[i]["SBTYAPISINIFIID"]));
                    SbtYapiSinifiGrubuFiyatlaric.SetDegisenler(SbtYapiSinifiGrubuFiyatlaric.YapiGrubuId = ObjeDonustur.KentLong(dataTable.Rows[i]["SBTYAPIGRUBUID"]));
                    // The linked class and group are read through their own CI classes using the
                    // ids assigned just above, so those two assignments must come first. One OkuId
                    // call therefore runs further reads beyond its own query.
                    SbtYapiSinifiGrubuFiyatlaric.SetDegisenler(SbtYapiSinifiGrubuFiyatlaric.YapiSinifi = new SbtYapiSinifiCI().OkuId(ObjeDonustur.KentLong(SbtYapiSinifiGrubuFiyatlaric.YapiSinifiId)));
                    SbtYapiSinifiGrubuFiyatlaric.SetDegisenler(SbtYapiSinifiGrubuFiyatlaric.YapiGrubu = new SbtYapiGrubuCI().OkuId(ObjeDonustur.KentLong(SbtYapiSinifiGrubuFiyatlaric.YapiGrubuId)));
                    SbtYapiSinifiGrubuFiyatlaric.SetDegisenler(SbtYapiSinifiGrubuFiyatlaric.Fiyati = ObjeDonustur.KentDecimal(dataTable.Rows[i]["FIYATI"]));
                    SbtYapiSinifiGrubuFiyatlaric.SetDegisenler(SbtYapiSinifiGrubuFiyatlaric.LogIslemNo = ObjeDonustur.KentString(dataTable.Rows[i]["LOGISLEMNO"]));
                    SbtYapiSinifiGrubuFiyatlaric.SetDegisenler(SbtYapiSinifiGrubuFiyatlaric.IlkKayitKullaniciId = ObjeDonustur.KentLong(dataTable.Rows[i]["ILKKAYITKULLANICIID"]));
                    SbtYapiSinifiGrubuFiyatlaric.SetDegisenler(SbtYapiSinifiGrubuFiyatlaric.SonKayitKullaniciId = ObjeDonustur.KentLong(dataTable.Rows[i]["SONKAYITKULLANICIID"]));
                    SbtYapiSinifiGrubuFiyatlaric.SetDegisenler(SbtYapiSinifiGrubuFiyatlaric.IlkKayitTarihi = ObjeDonustur.KentDate(dataTable.Rows[i]["ILKKAYITTARIHI"]));
                    SbtYapiSinifiGrubuFiyatlaric.SetDegisenler(SbtYapiSinifiGrubuFiyatlaric.SonKayitTarihi = ObjeDonustur.KentDate(dataTable.Rows[i]["SONKAYITTARIHI"]));
                    SbtYapiSinifiGrubuFiyatlaric.SetDegisenler(SbtYapiSinifiGrubuFiyatlaric.LinkId = ObjeDonustur.KentLong(dataTable.Rows[i]["LINKID"]));
                    // Log is taken only after all fields have gone through SetDegisenler.
                    SbtYapiSinifiGrubuFiyatlaric.Log = SbtYapiSinifiGrubuFiyatlaric.GetLog();
                }
            }
            return SbtYapiSinifiGrubuFiyatlaric;
        }

        /// <summary>
        /// Finds the record for a year, class id and group id. Only ID is selected here, and the
        /// full load is left to OkuId. With no match, the returned object is freshly constructed,
        /// which is why Kayit checks KayitVarmi on it.
        /// </summary>
        public SbtYapiSinifiGrubuFiyatlariCL OkuKey(int yili, long yapiSinifiId, long yapiGrubuId)
        {
            SbtYapiSinifiGrubuFiyatlariCL SbtYapiSinifiGrubuFiyatlaric = new SbtYapiSinifiGrubuFiyatlariCL();
            string tsql = "Select ID FROM SBTYAPISINIFIGRUBUFIYATLARI WHERE ID > 0 "
                + " AND YILI = " + SqlVtIslem.SqlKolonEkle(yili)
                + " AND SBTYAPISINIFIID = " + SqlVtIslem.SqlKolonEkle(yapiSinifiId)
                + " AND SBTYAPIGRUBUID = " + SqlVtIslem.SqlKolonEkle(yapiGrubuId);
            DataTable dataTable = null;
            dataTable = VtIslem.ExecuteReader(tsql);
            if (dataTable.Rows.Count > 0)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    SbtYapiSinifiGrubuFiyatlaric.Id = ObjeDonustur.KentLong(dataTable.Rows[i]["ID"]);
                    if (SbtYapiSinifiGrubuFiyatlaric.Id > 0)
                        SbtYapiSinifiGrubuFiyatlaric = OkuId(SbtYapiSinifiGrubuFiyatlaric.Id);
                }
            }
            return SbtYapiSinifiGrubuFiyatlaric;
        }

        /// <summary>
        /// Handles each row of pType.Tablo under the single year pType.Yili. Each row is looked up
        /// by key, inserted if absent, and then updated in turn. The Id carried in the incoming row
        /// is not used; the key decides which record is written.
        /// </summary>
        public void Kayit(SbtYapiSinifiGrubuFiyatlariType pType)
        {
            string tsql = "";
            SbtYapiSinifiGrubuFiyatlariCL clc = new SbtYapiSinifiGrubuFiyatlariCL();
            foreach (SbtYapiSinifiGrubuFiyatlariTablo item in pType.Tablo)
            {
                long yapiSinifiId = item.YapiSinifiId;
                long yapiGrubuId = item.YapiGrubuId;
                decimal fiyat = item.Fiyati;

                long id = 0;

                // This lookup decides which ID the update below targets: the existing row's ID, or
                // the key produced by the insert.
                clc = OkuKey(pType.Yili, yapiSinifiId, yapiGrubuId);

                bool kayitVar = clc.KayitVarmi;
                if (kayitVar)
                {
                    id = clc.Id;
                }

                if (!kayitVar)
                {
                    // A missing row is created with only its key columns, the first-save and
                    // last-save audit columns and LOGISLEMNO. ID is passed as 0, and the generated
                    // key is read back from PkValue. Price and LinkId are left to the update that
                    // follows, so both the new-row and existing-row paths end in the same update.
                    var result = VtIslem.VtDorlezaId("SBTYAPISINIFIGRUBUFIYATLARI", new KentColumn()
                    {
                        ColAd = "ID",
                        ColValue = 0
                    },
                    KentIdIslemTuru.IdArttirKeySabit,
                    new List<KentColumn>()
                        {
                            new KentColumn()
                            {
                                ColAd="YILI",
                                ColValue= pType.Yili
                            },
                            new KentColumn()
                            {
                                ColAd="SBTYAPISINIFIID",
                                ColValue= yapiSinifiId
                            },
                            new KentColumn()
                            {
                                ColAd="SBTYAPIGRUBUID",
                                ColValue= yapiGrubuId
                            }
                        },
                        new List<KentColumn>()
                        {
                            new KentColumn(){ColAd="ILKKAYITKULLANICIID", ColValue=pType.ServisKontrol.KullaniciId},
                            new KentColumn(){ColAd="ILKKAYITTARIHI", ColValue=pType.ServisKontrol.SistemTarih},
                            new KentColumn(){ColAd="SONKAYITKULLANICIID", ColValue=pType.ServisKontrol.KullaniciId},
                            new KentColumn(){ColAd="SONKAYITTARIHI", ColValue=pType.ServisKontrol.SistemTarih},
                            new KentColumn(){ColAd= "LOGISLEMNO", ColValue=pType.LogIslemNo}
                        }
                        );

                    id = result.PkValue;
                }
                // A fresh object has its change list emptied before the assignments, so the update
                // is built from the values passed to SetDegisenler below. The ILKKAYIT columns are
                // not among them, so an existing row keeps its first-save user and date.
                clc = new SbtYapiSinifiGrubuFiyatlariCL();
                clc.SetDegisenlerBosalt();
                clc.SetDegisenler(clc.Id = id);
                clc.SetDegisenler(clc.Yili = pType.Yili);
                clc.SetDegisenler(clc.YapiSinifiId = yapiSinifiId);
                clc.SetDegisenler(clc.YapiGrubuId = yapiGrubuId);
                clc.SetDegisenler(clc.Fiyati = fiyat);
                clc.SetDegisenler(clc.LogIslemNo = pType.LogIslemNo);

                clc.SetDegisenler(clc.LinkId = pType.ServisKontrol.LinkNo);
                clc.SetDegisenler(clc.SonKayitKullaniciId = pType.ServisKontrol.KullaniciId);
                clc.SetDegisenler(clc.SonKayitTarihi = pType.ServisKontrol.SistemTarih);

                tsql = clc.GetUpdate();
                VtIslem.ExecuteNonQuery(tsql);
            }
        }

        /// <summary>
        /// Produces one Tablo row per class/group pair from the two Liste results, whether or not a
        /// price is stored for paramYili. For example, 3 classes and 4 groups give 12 rows and 12
        /// OkuKey queries. Each pair that is found adds an OkuId read plus its class and group
        /// reads.
        /// </summary>
        public SbtYapiSinifiGrubuFiyatlariType DataYukle(int paramYili)
        {
            SbtYapiSinifiGrubuFiyatlariType SbtYapiSinifiGrubuFiyatlariTypec = new SbtYapiSinifiGrubuFiyatlariType();
            SbtYapiSinifiCI SbtYapiSinifiCIc = new SbtYapiSinifiCI();
            SbtYapiGrubuCI SbtYapiGrubuCIc = new SbtYapiGrubuCI();
            List<SbtYapiSinifiCL> SbtYapiSinifiCLc = SbtYapiSinifiCIc.Liste();
            List<SbtYapiGrubuCL> SbtYapiGrubuCLc = SbtYapiGrubuCIc.Liste();
            foreach (SbtYapiSinifiCL YapiSinifi in SbtYapiSinifiCLc)
            {
                foreach (SbtYapiGrubuCL YapiGrubu in SbtYapiGrubuCLc)
                {
                    SbtYapiSinifiGrubuFiyatlariCL clc = new SbtYapiSinifiGrubuFiyatlariCL();
                    // For a pair with no stored price, OkuKey returns a new object, so Id and
                    // Fiyati carry that object's default values.
                    clc = OkuKey(paramYili, YapiSinifi.Id, YapiGrubu.Id);
                    SbtYapiSinifiGrubuFiyatlariTablo SbtYapiSinifiGrubuFiyatlariTabloc = new SbtYapiSinifiGrubuFiyatlariTablo();
                    SbtYapiSinifiGrubuFiyatlariTabloc.Id = clc.Id;
                    // Codes and names come from the listed class and group rather than from clc,
                    // so pairs without a stored record still show them.
                    SbtYapiSinifiGrubuFiyatlariTabloc.YapiSinifiId = YapiSinifi.Id;
                    SbtYapiSinifiGrubuFiyatlariTabloc.YapiSinifiKodu = YapiSinifi.Kodu;
                    SbtYapiSinifiGrubuFiyatlariTabloc.YapiSinifiAdi = YapiSinifi.Adi;
                    SbtYapiSinifiGrubuFiyatlariTabloc.YapiGrubuId = YapiGrubu.Id;
                    SbtYapiSinifiGrubuFiyatlariTabloc.YapiGrubuKodu = YapiGrubu.Kodu;
                    SbtYapiSinifiGrubuFiyatlariTabloc.YapiGrubuAdi = YapiGrubu.Adi;
                    SbtYapiSinifiGrubuFiyatlariTabloc.Fiyati = clc.Fiyati;
                    SbtYapiSinifiGrubuFiyatlariTypec.Tablo.Add(SbtYapiSinifiGrubuFiyatlariTabloc);
                }
            }
            return SbtYapiSinifiGrubuFiyatlariTypec;
        }
    }
}
