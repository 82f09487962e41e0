/*
 * Reads and writes SBTGRUPDERECEFIYATLARI price rows keyed by year, group and degree. OkuId loads
 * one row by ID into a SbtGrupDereceFiyatlariCL, and OkuKey finds the row for a key and hands its
 * ID to OkuId. Kayit walks each group in the request and, for degrees 1 to 5, looks the key up
 * with OkuKey, creates the row through VtDorlezaId if it is absent, then writes the price with the
 * statement from GetUpdate. DataYukle goes the other way, reading groups 1 to 7 back into one
 * table entry per group holding its five degree prices.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using System.Data;

namespace SabitTanitimlar.WS.CIslem
{
    public class SbtGrupDereceFiyatlariCI
    {
        /// <summary>
        /// Returns a fresh object when no row matches; KayitVarmi is set to true only inside the
        /// row loop, so callers use it to tell a hit from a miss. The ID &gt; 0 clause means an id
        /// of 0 or below never matches anything.
        /// </summary>
        public SbtGrupDereceFiyatlariCL OkuId(long id)
        {
            SbtGrupDereceFiyatlariCL result = new SbtGrupDereceFiyatlariCL();
            string sql = "Select * FROM SBTGRUPDERECEFIYATLARI WHERE ID > 0 " +
                                        " AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable oraDt = null;
            oraDt = VtIslem.ExecuteReader(sql);
            if (oraDt.Rows.Count > 0)
            {
                // Every row overwrites the same object, so only the values of the last row read
                // remain.
                for (int i = 0; i < oraDt.Rows.Count; i++)
                {
                    result.KayitVarmi = true;
                    // Each value is assigned and, in the same expression, passed to SetDegisenler.
                    result.SetDegisenler(result.Id = ObjeDonustur.KentLong(oraDt.Rows[i]["ID"]));
                    result.SetDegisenler(result.Yili = ObjeDonustur.KentInt(oraDt.Rows[i]["YILI"]));
                    result.SetDegisenler(result.Grup = ObjeDonustur.KentInt(oraDt.Rows[i]["GRUP"]));
                    result.SetDegisenler(result.Derece = ObjeDonustur.KentInt(oraDt.Rows[i]["DERECE"]));
                    result.SetDegisenler(result.Fiyati = ObjeDonustur.KentDecimal(oraDt.Rows[i]["FIYATI"]));
                    result.SetDegisenler(result.LogIslemNo = ObjeDonustur.KentString(oraDt.Rows[i]["LOGISLEMNO"]));
                    result.SetDegisenler(result.IlkKayitKullaniciId = ObjeDonustur.KentLong(oraDt.Rows[i]["ILKKAYITKULLANICIID"]));
                    result.SetDegisenler(result.SonKayitKullaniciId = ObjeDonustur.KentLong(oraDt.Rows[i]["SONKAYITKULLANICIID"]));
                    result.SetDegisenler(result.IlkKayitTarihi = ObjeDonustur.KentDate(oraDt.Rows[i]["ILKKAYITTARIHI"]));
                    result.SetDegisenler(result.SonKayitTarihi = ObjeDonustur.KentDate(oraDt.Rows[i]["SONKAYITTARIHI"]));
                    result.SetDegisenler(result.LinkId = ObjeDonustur.KentLong(oraDt.Rows[i]["LINKID"]));
                    // Log is taken only after every column has been assigned.
                    result.Log = result.GetLog();
                }
            }
            return result;
        }
        /// <summary>
        /// Two-step read: this query only locates the row for the key and OkuId then loads it, so a
        /// hit costs two queries. With no match the fresh object is returned with KayitVarmi as
        /// constructed.
        /// </summary>
        public SbtGrupDereceFiyatlariCL OkuKey(int yili, int grup, int derece)
        {
            SbtGrupDereceFiyatlariCL result = new SbtGrupDereceFiyatlariCL();
            string sql = "Select * FROM SBTGRUPDERECEFIYATLARI WHERE ID > 0 ";
            sql += " AND YILI = " + SqlVtIslem.SqlKolonEkle(yili);
            sql += " AND GRUP = " + SqlVtIslem.SqlKolonEkle(grup);
            sql += " AND DERECE = " + SqlVtIslem.SqlKolonEkle(derece);
            DataTable oraDt = null;
            oraDt = VtIslem.ExecuteReader(sql);
            if (oraDt.Rows.Count > 0)
            {
                // If several rows share the key, OkuId runs for each and the last one is returned.
                for (int i = 0; i < oraDt.Rows.Count; i++)
                {
                    result = OkuId(ObjeDonustur.KentLong(oraDt.Rows[i]["ID"]));
                }
            }
            return result;
        }
        /// <summary>
        /// Each entry in pType.Tablo is one group, and each group always expands to five rows,
        /// degrees 1 to 5, all for pType.Yili. For example two entries give ten lookups and ten
        /// updates. Each row is written by its own statements, so rows handled before a failure
        /// stay written.
        /// </summary>
        public void Kayit(SbtGrupDereceFiyatlariType pType)
        {
            string sql = "";
            SbtGrupDereceFiyatlariCL dBilgi = new SbtGrupDereceFiyatlariCL();

            foreach (SbtGrupDereceFiyatlariTablo t in pType.Tablo)
            {
                int mGrup = t.Grup;

                for (int derece = 1; derece <= 5; derece++)
                {
                    long mId = 0;
                    dBilgi = OkuKey(pType.Yili, mGrup, derece);
                    bool yeniKayit = dBilgi.KayitVarmi;

                    // An existing row keeps its id. Otherwise VtDorlezaId creates a row for the
                    // key and returns the new id.
                    if (yeniKayit)
                    {
                        mId = dBilgi.Id;
                    }
                    else
                    {
                        KentIdReturn result = new KentIdReturn();
                        // The Ilk* creation columns are written only here, when the row is
                        // created; the update below sets only the Son* columns, so an existing row
                        // keeps its original creator and creation date.
                        result = VtIslem.VtDorlezaId("SBTGRUPDERECEFIYATLARI",
                                                    new KentColumn()
                                                    { ColAd = "ID", ColValue = 0 },
                                                    KentIdIslemTuru.IdArttirKeySabit,
                                                    new System.Collections.Generic.List<KentColumn>()
                                                    {
                                                    new KentColumn { ColAd = "YILI", ColValue = pType.Yili},
                                                    new KentColumn { ColAd = "GRUP", ColValue = mGrup},
                                                    new KentColumn { ColAd = "DERECE", ColValue = derece},
                                                    },
                                                    new System.Collections.Generic.List<KentColumn>()
                                                    {
                                                        new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId },
                                                        new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih },
                                                        new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId },
                                                        new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih},
                                                        new KentColumn { ColAd = "LOGISLEMNO", ColValue = pType.LogIslemNo}
                                                    }
                                                    );
                        mId = result.PkValue;
                    }

                    // A new object is built instead of reusing the one from OkuKey, and
                    // SetDegisenlerBosalt runs before any field is set, so the update is built
                    // from an object holding only the values assigned below.
                    dBilgi = new SbtGrupDereceFiyatlariCL();
                    dBilgi.SetDegisenlerBosalt();
                    dBilgi.SetDegisenler(dBilgi.Id = mId);
                    dBilgi.SetDegisenler(dBilgi.LogIslemNo = pType.LogIslemNo);
                    dBilgi.SetDegisenler(dBilgi.Yili = pType.Yili);
                    dBilgi.SetDegisenler(dBilgi.Grup = mGrup);
                    dBilgi.SetDegisenler(dBilgi.Derece = derece);
                    // Picks the price for this degree, for example derece 3 takes t.DereceFiyati3;
                    // the loop keeps derece within 1 to 5, so exactly one branch matches.
                    decimal Fiyati = 0;
                    if (derece == 1) Fiyati = t.DereceFiyati1;
                    if (derece == 2) Fiyati = t.DereceFiyati2;
                    if (derece == 3) Fiyati = t.DereceFiyati3;
                    if (derece == 4) Fiyati = t.DereceFiyati4;
                    if (derece == 5) Fiyati = t.DereceFiyati5;
                    dBilgi.SetDegisenler(dBilgi.Fiyati = Fiyati);
                    dBilgi.SetDegisenler(dBilgi.LinkId = pType.ServisKontrol.LinkNo);
                    dBilgi.SetDegisenler(dBilgi.SonKayitKullaniciId = pType.ServisKontrol.KullaniciId);
                    dBilgi.SetDegisenler(dBilgi.SonKayitTarihi = pType.ServisKontrol.SistemTarih);
                    // By now the row exists with mId as its id, either found by OkuKey or created
                    // by VtDorlezaId, so the update has a row to hit.
                    sql = dBilgi.GetUpdate();
                    VtIslem.ExecuteNonQuery(sql);
                }
            }
        }

        /// <summary>
        /// Always returns exactly seven entries, groups 1 to 7, whatever is stored, each with Id 0
        /// and five degree prices. That is 35 OkuKey calls, each costing up to two queries.
        /// </summary>
        public SbtGrupDereceFiyatlariType DataYukle(int paramYili)
        {
            SbtGrupDereceFiyatlariType result = new SbtGrupDereceFiyatlariType();
            decimal DereceFiyati1;
            decimal DereceFiyati2;
            decimal DereceFiyati3;
            decimal DereceFiyati4;
            decimal DereceFiyati5;
            for (int Grup = 1; Grup <= 7; Grup++)
            {
                // Reset per group so a group never carries over prices from the previous one.
                DereceFiyati1 = 0;
                DereceFiyati2 = 0;
                DereceFiyati3 = 0;
                DereceFiyati4 = 0;
                DereceFiyati5 = 0;
                for (int Derece = 1; Derece <= 5; Derece++)
                {
                    SbtGrupDereceFiyatlariCL oBilgi = new SbtGrupDereceFiyatlariCL();
                    // A missing key yields a fresh object, so that degree gets whatever Fiyati
                    // holds on a new SbtGrupDereceFiyatlariCL.
                    oBilgi = OkuKey(paramYili, Grup, Derece);
                    if (Derece == 1) DereceFiyati1 = oBilgi.Fiyati;
                    if (Derece == 2) DereceFiyati2 = oBilgi.Fiyati;
                    if (Derece == 3) DereceFiyati3 = oBilgi.Fiyati;
                    if (Derece == 4) DereceFiyati4 = oBilgi.Fiyati;
                    if (Derece == 5) DereceFiyati5 = oBilgi.Fiyati;
                }
                SbtGrupDereceFiyatlariTablo nOgrenimTablo = new SbtGrupDereceFiyatlariTablo();
                nOgrenimTablo.Id = 0;
                nOgrenimTablo.Grup = Grup;
                nOgrenimTablo.DereceFiyati1 = DereceFiyati1;
                nOgrenimTablo.DereceFiyati2 = DereceFiyati2;
                nOgrenimTablo.DereceFiyati3 = DereceFiyati3;
                nOgrenimTablo.DereceFiyati4 = DereceFiyati4;
                nOgrenimTablo.DereceFiyati5 = DereceFiyati5;
                result.Tablo.Add(nOgrenimTablo);
            }
            return result;
        }
    }
}
