/*
 * Reads and writes the BVKGENELPARAMETRE row whose ID is 1, and runs a date check against it. Oku
 * maps that row column by column into a BvkGenelParametreCL, wrapping each assignment in
 * SetDegisenler. Kayit takes the caller's object and stamps the last-record user, date and link
 * from the ServisIstek. Depending on Id, it may first insert the row through VtDorlezaId, then it
 * runs the UPDATE text from GetUpdate. Kontol calls Oku, may rewrite TARIHI and KONTROL and read
 * again, and decides from the current time and KONTROL whether to run its query or return an empty
 * table.
 */
using System;
using System.Data;
using System.Transactions;
using Kent.Common;
using BelmeRo.Lib.CLib;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using BireyKurum.Lib.CLib;
using SabitTanitimlar.Lib.CLib;
using BelmeRo.Lib.CIstek;

namespace BireyKurum.WS.CIslem
{
        public class BvkGenelParametreCI
    {
            public BvkGenelParametreCL Oku()
            {
                BvkGenelParametreCL Sonuc = new BvkGenelParametreCL();
                string SqlStr = "Select * FROM BVKGENELPARAMETRE WHERE ID = 1";
                DataTable Dt = null;

                Dt = VtIslem.ExecuteReader(SqlStr);

                // The if has no braces, so it governs the whole for loop. Each matching row
                // overwrites every field, so with several rows the last one wins. With no rows,
                // the object keeps its defaults and KayitVarmi is never set.
                if (Dt.Rows.Count > 0)

                    for (int i = 0; i < Dt.Rows.Count; i++)
                    {
                    Sonuc.KayitVarmi = true;


                    // Each assignment sits inside the SetDegisenler call, so the field is set
                    // first and its new value is then passed as the argument.
                    Sonuc.SetDegisenler(Sonuc.Id = ObjeDonustur.KentDbLong(Dt.Rows[i]["ID"]));

                        Sonuc.SetDegisenler(Sonuc.RaporBaslik1 = ObjeDonustur.KentDbString(Dt.Rows[i]["RAPORBASLIK1"]));
                        Sonuc.SetDegisenler(Sonuc.RaporBaslik2 = ObjeDonustur.KentDbString(Dt.Rows[i]["RAPORBASLIK2"]));
                        Sonuc.SetDegisenler(Sonuc.RaporBaslik3 = ObjeDonustur.KentDbString(Dt.Rows[i]["RAPORBASLIK3"]));
                        Sonuc.SetDegisenler(Sonuc.RaporBaslik4 = ObjeDonustur.KentDbString(Dt.Rows[i]["RAPORBASLIK4"]));
                        Sonuc.SetDegisenler(Sonuc.GelirMudurAdi = ObjeDonustur.KentDbString(Dt.Rows[i]["GELIRMUDURADI"]));
                        Sonuc.SetDegisenler(Sonuc.GelirMudurUnvan = ObjeDonustur.KentDbString(Dt.Rows[i]["GELIRMUDURUNVAN"]));
                        Sonuc.SetDegisenler(Sonuc.EmlakMudurAdi = ObjeDonustur.KentDbString(Dt.Rows[i]["EMLAKMUDURADI"]));
                        Sonuc.SetDegisenler(Sonuc.EmlakMudurUnvan = ObjeDonustur.KentDbString(Dt.Rows[i]["EMLAKMUDURUNVAN"]));
                        Sonuc.SetDegisenler(Sonuc.CtvMudurAdi = ObjeDonustur.KentDbString(Dt.Rows[i]["CTVMUDURADI"]));
                        Sonuc.SetDegisenler(Sonuc.CtvMudurUnvan = ObjeDonustur.KentDbString(Dt.Rows[i]["CTVMUDURUNVAN"]));
                        Sonuc.SetDegisenler(Sonuc.ReklamMudurAdi = ObjeDonustur.KentDbString(Dt.Rows[i]["REKLAMMUDURADI"]));
                        Sonuc.SetDegisenler(Sonuc.ReklamMudurUnvan = ObjeDonustur.KentDbString(Dt.Rows[i]["REKLAMMUDURUNVAN"]));
                        Sonuc.SetDegisenler(Sonuc.KiraMudurAdi = ObjeDonustur.KentDbString(Dt.Rows[i]["KIRAMMUDURADI"]));
                        Sonuc.SetDegisenler(Sonuc.KiraMudurUnvan = ObjeDonustur.KentDbString(Dt.Rows[i]["KIRAMUDURUNVAN"]));
                        Sonuc.SetDegisenler(Sonuc.IcraMudurAdi = ObjeDonustur.KentDbString(Dt.Rows[i]["ICRAMMUDURADI"]));
                        Sonuc.SetDegisenler(Sonuc.IcraMudurUnvan = ObjeDonustur.KentDbString(Dt.Rows[i]["ICRAMUDURUNVAN"]));
                        Sonuc.SetDegisenler(Sonuc.GenThkMudurAdi = ObjeDonustur.KentDbString(Dt.Rows[i]["GENTHKMUDURADI"]));
                        Sonuc.SetDegisenler(Sonuc.GenThkMudurUnvan = ObjeDonustur.KentDbString(Dt.Rows[i]["GENTHKMUDURUNVAN"]));
                        Sonuc.SetDegisenler(Sonuc.MaliHizDaireBaskaniAdi = ObjeDonustur.KentDbString(Dt.Rows[i]["MALIHIZDAIREBASKANIADI"]));
                        Sonuc.SetDegisenler(Sonuc.MaliHizDaireBaskaniUnvan = ObjeDonustur.KentDbString(Dt.Rows[i]["MALIHIZDAIREBASKANIUNVAN"]));
                        Sonuc.SetDegisenler(Sonuc.SonArtacakmi = ObjeDonustur.KentInt(Dt.Rows[i]["SONARTACAKMI"]));
                        Sonuc.SetDegisenler(Sonuc.Mevcutustsinir = ObjeDonustur.KentLong(Dt.Rows[i]["MEVCUTUSSINIR"]));
                        Sonuc.SetDegisenler(Sonuc.Tekrartcvarmi = ObjeDonustur.KentInt(Dt.Rows[i]["TEKRARTCVARMI"]));
                        Sonuc.SetDegisenler(Sonuc.CtvDosyaNoOrtakmi = ObjeDonustur.KentInt(Dt.Rows[i]["CTVDOSYANOORTAKMI"]));
                        Sonuc.SetDegisenler(Sonuc.ReklamDosyaNoOrtakmi = ObjeDonustur.KentInt(Dt.Rows[i]["REKLAMDOSYANOORTAKMI"]));
                        Sonuc.SetDegisenler(Sonuc.KiraDosyaNoOrtakmi = ObjeDonustur.KentInt(Dt.Rows[i]["KIRADOSYANOORTAKMI"]));
                        Sonuc.SetDegisenler(Sonuc.GenelDosyaNoOrtakmi = ObjeDonustur.KentInt(Dt.Rows[i]["GENELDOSYANOORTAKMI"]));
                        Sonuc.SetDegisenler(Sonuc.Kontrol = ObjeDonustur.KentInt(Dt.Rows[i]["KONTROL"]));
                        Sonuc.SetDegisenler(Sonuc.Tarihi = ObjeDonustur.KentDate(Dt.Rows[i]["TARIHI"]));
                        Sonuc.SetDegisenler(Sonuc.LogIslemNo = ObjeDonustur.KentDbString(Dt.Rows[i]["LOGISLEMNO"]));
                        Sonuc.SetDegisenler(Sonuc.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(Dt.Rows[i]["ILKKAYITKULLANICIID"]));
                        Sonuc.SetDegisenler(Sonuc.SonKayitKullaniciId = ObjeDonustur.KentDbLong(Dt.Rows[i]["SONKAYITKULLANICIID"]));
                        Sonuc.SetDegisenler(Sonuc.IlkKayitTarihi = ObjeDonustur.KentDbDate(Dt.Rows[i]["ILKKAYITTARIHI"]));
                        Sonuc.SetDegisenler(Sonuc.SonKayitTarihi = ObjeDonustur.KentDbDate(Dt.Rows[i]["SONKAYITTARIHI"]));
                        Sonuc.SetDegisenler(Sonuc.LinkId = ObjeDonustur.KentDbLong(Dt.Rows[i]["LINKID"]));

                    }
                return Sonuc;
            }

            public BvkGenelParametreCL Kayit(BvkGenelParametreCL pGenelParametre, ServisIstek paramIstek)
            {
                string SqlStr = "";
                BvkGenelParametreCL Sonuc = new BvkGenelParametreCL();
                bool YeniKayit = false;
                // An Id above 0 sets YeniKayit, which skips the VtDorlezaId step below; an Id of 0
                // or less runs that step first. Both paths end in the same UPDATE.
                if (pGenelParametre.Id > 0)
                {
                    YeniKayit = true;
                }
                Sonuc = Oku();
                Sonuc = pGenelParametre;
                // LinkId, SonKayitKullaniciId and SonKayitTarihi always come from paramIstek,
                // replacing whatever the caller sent.
                Sonuc.SetDegisenler(Sonuc.LinkId = paramIstek.LinkNo);
                Sonuc.SetDegisenler(Sonuc.SonKayitKullaniciId = paramIstek.KullaniciId);
                Sonuc.SetDegisenler(Sonuc.SonKayitTarihi = paramIstek.SistemTarih);
                // The two first-record columns go to SetDegisenlerBosalt before GetUpdate builds
                // the text. In the insert branch, VtDorlezaId writes them instead.
                Sonuc.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
                Sonuc.SetDegisenlerBosalt("ILKKAYITTARIHI");
                Sonuc.KayitEdildimi = false;

                if (!YeniKayit)
                {
                    KentIdReturn _sonuc = new KentIdReturn();
                    // The key column ID is given as 1, matching the ID Oku reads, together with
                    // the first and last record user and date and the caller's LogIslemNo. The
                    // returned PkValue becomes Sonuc.Id before the UPDATE text is built.
                    _sonuc = VtIslem.VtDorlezaId("BVKGENELPARAMETRE",
                                                new KentColumn { ColAd = "ID", ColValue = 1 },
                                                 KentIdIslemTuru.IdSabitKeyYok,
                                                 null,
                                                 new System.Collections.Generic.List<KentColumn>()
                                                 {
                                                  new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                                                  new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                                                  new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                                                  new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                                                  new KentColumn { ColAd = "LOGISLEMNO", ColValue = pGenelParametre.LogIslemNo},

                                                 }
                                                 );
                    Sonuc.SetDegisenler(Sonuc.Id = _sonuc.PkValue);
                }

                // GetUpdate is called only after every SetDegisenler and SetDegisenlerBosalt call
                // above. KayitEdildimi turns true only once ExecuteNonQuery returns.
                SqlStr = Sonuc.GetUpdate();
                VtIslem.ExecuteNonQuery(SqlStr);
                Sonuc.KayitEdildimi = true;
                return Sonuc;
            }

            public DataTable Kontol()
            {
                // Tarih is the current local time, compared below with the stored TARIHI.
                DateTime Tarih = new DateTime();
                Tarih = DateTime.Now;

                BvkGenelParametreCL Param = Oku();
                DateTime? Tarihi = Param.Tarihi;

                string SqlStr = "";
                DataTable Dt = new DataTable();

                // When the stored TARIHI is before the first fixed date, the row is reset to
                // KONTROL 0 with TARIHI set to the second fixed date. Oku then runs again, so
                // Param and Tarihi hold the written values.
                if (ObjeDonustur.KentDate(Param.Tarihi) < ObjeDonustur.KentDate("01.03.2023"))
                {
                    VtIslem.ExecuteNonQuery("UPDATE BVKGENELPARAMETRE SET KONTROL = 0, TARIHI=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDate("01.06.2023")) + " WHERE ID = 1");
                    Param = Oku();
                    Tarihi = Param.Tarihi;
                }

                // Tarihi is a nullable DateTime, so a null TARIHI makes Tarih > Tarihi false and
                // only Kontrol 1 can enter. Once KONTROL is written as 1 here, later calls keep
                // entering through that test until the reset above writes 0.
                if (Tarih > Tarihi || Param.Kontrol == 1)
                {
                    // Only this branch runs the query and returns its rows; the else path returns
                    // the empty table created above.
                    VtIslem.ExecuteNonQuery("UPDATE BVKGENELPARAMETRE SET KONTROL = 1 WHERE ID = 1");
                    SqlStr = "SELECTMAX(YILI) YILI FROM SBTYILLIKORANLAR1";
                    Dt = VtIslem.ExecuteReader(SqlStr);
                    return Dt;
                }
                else

                    return Dt;
            }
        }
}
