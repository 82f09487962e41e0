/*
 * Reads, numbers, saves, deletes and steps through rows of the RHMESULMUDUR table for a record
 * linked to a workplace row in RHISYERI. OkuId turns one row into a RhMesulMudurCL object and
 * fills its linked registry and workplace objects through BvkSicilCI and RhIsyeriCI. OkuKey, Kayit
 * and Iptal all go back through OkuId. Kayit keeps the stored state for the audit log, gets a new
 * ID and code on a first save, writes the object's tracked columns and then logs the change. Iptal
 * stamps the last user and date, deletes the row and logs it. When paramHerYilArtisOlmasin is 1,
 * codes run across all years and the year filter is left out.
 */
namespace ZabitaRuhsat.WS.CIslem
{
    public class RhMesulMudurCI
    {
        /// <summary>
        /// Builds the print data set for one record by joining it to its workplace, registry,
        /// activity type, independent unit and type tables. The (+) outer joins keep the row when a
        /// workplace has no registry, activity type or unit link, but a missing RHTUR match or
        /// workplace drops it.
        /// </summary>
        public System.Data.DataSet RuhsatYazdir(long paramRaporID)
        {
            System.Data.DataSet ds = new System.Data.DataSet();

            BelmeRo.WS.Vt.VtBaglan vt = new BelmeRo.WS.Vt.VtBaglan();
            vt.Open();
            string slc = @"SELECT  TR.*, A.*,A.ADI AS FIRMAUNVANI,C.ADI AS FALIYETTURUADI,T.ADI AS TUR
                          
            FROM RHISYERI A,BVKSICIL B,SBTFAALIYETTURU C,NUMBAGIMSIZBOLUM D,RHTUR T,RHMESULMUDUR TR
            WHERE A.BVKSICILID=B.ID(+) AND A.BAGIMSIZBOLUMID=D.ID(+) AND A.SBTFAALIYETTURUID=C.ID(+) AND A.RHTURID=T.ID AND TR.RHISYERIID=A.ID";
            slc = slc + "  AND TR.ID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramRaporID);
            slc = slc + "ORDER BY TR.YILI,TR.KODU DESC";
            vt.CmdIslem.CommandText = slc;
            var adtrh = new Oracle.DataAccess.Client.OracleDataAdapter(slc, vt.ConnetionString);
            // The filled table is named RHMESULMUDUR, so callers find the joined row under that
            // table name.
            adtrh.Fill(ds, "RHMESULMUDUR");
            vt.Close();
            return ds;

        }
        /// <summary>
        /// Returns a new, empty object with KayitVarmi false when no row matches. Every value read
        /// is also passed to SetDegisenler, the same change tracking that Kayit trims with
        /// SetDegisenlerBosalt before it calls GetUpdate.
        /// </summary>
        public ZabitaRuhsat.Lib.CLib.RhMesulMudurCL OkuId(long id)
        {
            ZabitaRuhsat.Lib.CLib.RhMesulMudurCL crKayit = new ZabitaRuhsat.Lib.CLib.RhMesulMudurCL();

            // The ID > 0 condition means an id of 0 or below matches nothing and yields the empty
            // object.
            var slc = "Select * FROM RHMESULMUDUR WHERE ID > 0  AND ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(id);

            System.Data.DataTable dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(slc);
            if (dt.Rows.Count > 0)
            {
                // Each row overwrites the same object, so if several rows matched, the last one
                // read would win.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    crKayit.KayitVarmi = true;
                    crKayit.SetDegisenler(crKayit.Id = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    crKayit.SetDegisenler(crKayit.Yili = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["YILI"]));
                    crKayit.SetDegisenler(crKayit.Kodu = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["KODU"]));
                    crKayit.SetDegisenler(crKayit.VerilisTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["VERILISTARIH"]));
                    crKayit.SetDegisenler(crKayit.BvkSicilId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILID"]));
                    // Linked records are loaded with one nested lookup each: five BvkSicilCI reads
                    // and one RhIsyeriCI read. A single OkuId therefore runs six further reads.
                    crKayit.SetDegisenler(crKayit.SicilMesulMudurBilgisi = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILID"])));
                    crKayit.SetDegisenler(crKayit.IsyeriRuhsatBilgisi = new RhIsyeriCI().OkuId(Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["RHISYERIID"])));
                    crKayit.SetDegisenler(crKayit.MesulMudurAdresi = Kent.Common.ObjeDonustur.KentDbString(dt.Rows[i]["MESULMUDURADRES"]));
                    crKayit.SetDegisenler(crKayit.RuhsatIptal = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["RUHSATIPTAL"]));
                    crKayit.SetDegisenler(crKayit.IptalNedeni = Kent.Common.ObjeDonustur.KentDbString(dt.Rows[i]["IPTALNEDENI"]));
                    crKayit.SetDegisenler(crKayit.DilekceTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["DILEKCETARIHI"]));
                    crKayit.SetDegisenler(crKayit.KararTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["KARARTARIHI"]));
                    crKayit.SetDegisenler(crKayit.KararNo = Kent.Common.ObjeDonustur.KentDbString(dt.Rows[i]["KARARNO"]));
                    crKayit.SetDegisenler(crKayit.HarcTutari = Kent.Common.ObjeDonustur.KentDbDecimal(dt.Rows[i]["HARCTUTARI"]));
                    crKayit.SetDegisenler(crKayit.MakbuzTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["MAKBUZTARIHI"]));
                    crKayit.SetDegisenler(crKayit.MakbuzNo = Kent.Common.ObjeDonustur.KentDbString(dt.Rows[i]["MAKBUZNO"]));
                    crKayit.SetDegisenler(crKayit.BvkBeyanId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["BVKBEYANID"]));
                    crKayit.SetDegisenler(crKayit.FaliyetAciklama = Kent.Common.ObjeDonustur.KentDbString(dt.Rows[i]["FALIYETACIKLAMA"]));
                    crKayit.SetDegisenler(crKayit.SicilIlgiliMemurBilgisi = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILIDILGILIMEMUR"])));
                    crKayit.SetDegisenler(crKayit.SicilDaireMemurBilgisi = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILIDDAIREMEMUR"])));
                    crKayit.SetDegisenler(crKayit.SicilDuzenleyenMemurBilgisi = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILIDDUZENLEYENMEMUR"])));
                    crKayit.SetDegisenler(crKayit.SicilOnaylayanMemurBilgisi = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILIDONAYLAYANMEMUR"])));
                    crKayit.SetDegisenler(crKayit.IlkKayitKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    crKayit.SetDegisenler(crKayit.SonKayitKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    crKayit.SetDegisenler(crKayit.IlkKayitTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    crKayit.SetDegisenler(crKayit.SonKayitTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    crKayit.SetDegisenler(crKayit.LinkId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
            }
            return crKayit;
        }
        
        /// <summary>
        /// Finds the record's ID from its year and code and then loads the full record through
        /// OkuId. If nothing matches, it returns the empty object with KayitVarmi false.
        /// </summary>
        public ZabitaRuhsat.Lib.CLib.RhMesulMudurCL OkuKey(int paramHerYilArtisOlmasin, long yil, long kodu)
        {
            ZabitaRuhsat.Lib.CLib.RhMesulMudurCL crKayit = new ZabitaRuhsat.Lib.CLib.RhMesulMudurCL();

            var slc = "Select ID FROM RHMESULMUDUR WHERE ID > 0 ";
            // With flag 0 and kodu 15, the query becomes "... WHERE ID > 0 AND YILI= <yil> AND
            // KODU= 15". With flag 1 the YILI part is left out, so codes are searched across every
            // year.
            if (paramHerYilArtisOlmasin != 1)
            {
                slc += " AND YILI= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(yil);
            }
            slc += " AND KODU= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kodu);

            System.Data.DataTable dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(slc);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // If several IDs share the key, each one is loaded in turn and only the last
                    // is returned.
                    crKayit = OkuId(Kent.Common.ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                }
            }
            return crKayit;
        }
        /// <summary>
        /// Returns the next free code, which is the largest positive KODU plus one, taken per year
        /// unless the flag is 1. For stored codes 3 and 7 it returns 8. NVL turns an empty table
        /// into 0 + 1 = 1.
        /// </summary>
        public long OkuSonKod(int paramHerYilArtisOlmasin, long Yil)
        {
            BelmeRo.WS.Vt.VtBaglan vt = new BelmeRo.WS.Vt.VtBaglan();
            long IsyeriSonKod = 0;
            vt.Open();
            string Sql = "Select NVL(MAX(KODU),0)+1 AS SONKODU FROM RHMESULMUDUR WHERE ID > 0 AND KODU > 0 ";
            if (paramHerYilArtisOlmasin != 1)
            {
                Sql += " AND YILI= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil);
            }
            vt.CmdIslem.CommandText = Sql;
            var dr = vt.CmdIslem.ExecuteReader();

            if (dr.HasRows)
            {
                if (dr.Read())
                {
                    // An aggregate query returns one row, so this read normally runs. IsyeriSonKod
                    // stays 0 only if no row comes back.
                    IsyeriSonKod = Kent.Common.ObjeDonustur.KentLong(dr["SONKODU"]);
                }
            }
            dr.Dispose();
            dr.Close();
            vt.Close();
            return IsyeriSonKod;
        }
        /// <summary>
        /// Saves paramSicil as an insert or an update and writes an audit log entry. The returned
        /// object is the caller's own instance, now carrying the assigned Id and Kodu and
        /// KayitEdildimi set to true.
        /// </summary>
        public ZabitaRuhsat.Lib.CLib.RhMesulMudurCL Kayit(ZabitaRuhsat.Lib.CLib.RhMesulMudurCL paramSicil, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string Sql = "";
            string LogEski = "";
            string LogYeni = "";
            ZabitaRuhsat.Lib.CLib.RhMesulMudurCL OncekiKayit = new ZabitaRuhsat.Lib.CLib.RhMesulMudurCL();
            int IslemTur = 2; //UPDATE                       
            // The stored row is read only for an existing record with a positive Id, and it gives
            // the "before" log text. For a new record LogEski stays empty.
            if (paramSicil.KayitVarmi == true)
            {
                if (paramSicil.Id > 0)
                {
                    OncekiKayit = OkuId(paramSicil.Id);
                    LogEski = OncekiKayit.GetLog();
                }

            }

            OncekiKayit = new ZabitaRuhsat.Lib.CLib.RhMesulMudurCL();
            // From here OncekiKayit points at the caller's object itself, so every change below is
            // visible to the caller.
            OncekiKayit = paramSicil;
            // The first-save user and date are removed from the tracked columns so an update never
            // overwrites them. On an insert they are supplied through the column list given to
            // VtDorlezaId instead.
            OncekiKayit.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            OncekiKayit.SetDegisenlerBosalt("ILKKAYITTARIHI");
            // A staff registry id of 0 means none was chosen. The column is dropped from the
            // tracked set so 0 is not written to it.
            if (OncekiKayit.BvkSicilIdIlgiliMemur == 0)
                OncekiKayit.SetDegisenlerBosalt("BVKSICILIDILGILIMEMUR");
            if (OncekiKayit.BvkSicilIdDaireMemur == 0)
                OncekiKayit.SetDegisenlerBosalt("BVKSICILIDDAIREMEMUR");
            if (OncekiKayit.BvkSicilIdDuzenleyenMemur == 0)
                OncekiKayit.SetDegisenlerBosalt("BVKSICILIDDUZENLEYENMEMUR");
            if (OncekiKayit.BvkSicilIdOnaylayanMemur == 0)
                OncekiKayit.SetDegisenlerBosalt("BVKSICILIDONAYLAYANMEMUR");
            OncekiKayit.SetDegisenler(OncekiKayit.LinkId = paramIstek.LinkNo);
            OncekiKayit.SetDegisenler(OncekiKayit.SonKayitKullaniciId = paramIstek.KullaniciId);
            OncekiKayit.SetDegisenler(OncekiKayit.SonKayitTarihi = paramIstek.SistemTarih);
            // This stays false if the write below throws, so callers can tell the save did not
            // finish.
            OncekiKayit.KayitEdildimi = false;

            BelmeRo.WS.Vt.VtBaglan vt = new BelmeRo.WS.Vt.VtBaglan();
            vt.Open();
            BelmeRo.WS.Vt.Log vtLog = new BelmeRo.WS.Vt.Log();
            vtLog.KentNesneId = paramIstek.KentNesneId;
            vtLog.LinkId = paramIstek.LinkNo;
            vtLog.Tablo = OncekiKayit.TabloAdi;
            // İlk Kayıt Yapılıyorsa
            if (OncekiKayit.KayitVarmi == false && Kent.Common.ObjeDonustur.KentLong(OncekiKayit.Id) == 0)
            {
                BelmeRo.WS.Vt.KentIdReturn vtId = new BelmeRo.WS.Vt.KentIdReturn();
                // Creates the row with IdArttirKeyArttir, keyed on YILI and KODU, and fills the
                // workplace, registry and audit columns. The returned PkValue becomes Id and
                // UiValue becomes Kodu, so the stored code can differ from the Kodu the caller
                // passed in.
                vtId = BelmeRo.WS.Vt.VtIslem.VtDorlezaId("RHMESULMUDUR", new BelmeRo.WS.Vt.KentColumn { ColAd = "ID", ColValue = 0 }, BelmeRo.WS.Vt.KentIdIslemTuru.IdArttirKeyArttir,
                    new System.Collections.Generic.List<BelmeRo.WS.Vt.KentColumn>() {
                                new BelmeRo.WS.Vt.KentColumn { ColAd = "YILI", ColValue = OncekiKayit.Yili },
                                new BelmeRo.WS.Vt.KentColumn { ColAd = "KODU", ColValue = OncekiKayit.Kodu }
                    },
                    new System.Collections.Generic.List<BelmeRo.WS.Vt.KentColumn>() {
                                  new BelmeRo.WS.Vt.KentColumn { ColAd = "RHISYERIID", ColValue = OncekiKayit.RhIsyeriId },
                                  new BelmeRo.WS.Vt.KentColumn { ColAd = "BVKSICILID", ColValue = OncekiKayit.BvkSicilId },
                                  new BelmeRo.WS.Vt.KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                  new BelmeRo.WS.Vt.KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                  new BelmeRo.WS.Vt.KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                  new BelmeRo.WS.Vt.KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih }
                                });

                OncekiKayit.SetDegisenler(OncekiKayit.Id = vtId.PkValue);
                OncekiKayit.SetDegisenler(OncekiKayit.Kodu = Kent.Common.ObjeDonustur.KentLong(vtId.UiValue));
                // IslemTur is cast to VtIslemTur for the log, with 1 for an insert and the default
                // 2 for an update.
                IslemTur = 1;//İNSERT
            }

            // Nesnene içerisindeki Yalnızca Değiştirilen Kolonların Sql'ini Hazırlıyor;
            Sql = OncekiKayit.GetUpdate();

            // Hazırlanan Sql Kaydediliyor.
            vt.CmdIslem.CommandText = Sql;
            // On a first save this update still runs after the insert above. It writes the
            // remaining tracked columns onto the newly created row.
            vt.CmdIslem.ExecuteNonQuery();

            // Log Alınıyor
            LogYeni = OncekiKayit.GetLog();
            // The log ties the before and after snapshots to the table and record id. For an
            // insert the before snapshot is empty.
            vtLog.TabloKayitId = OncekiKayit.Id;
            vtLog.Islem = (BelmeRo.WS.Vt.VtIslemTur)IslemTur;
            vtLog.VeriOncekiKayit = LogEski;
            vtLog.VeriSonrakiKayit = LogYeni;
            vtLog.LogYaz();
            OncekiKayit.KayitEdildimi = true;
            vt.Close();
            return OncekiKayit;
        }

        /// <summary>
        /// Deletes a record and logs the deletion. When Id is not positive it does nothing and
        /// returns an empty object.
        /// </summary>
        public ZabitaRuhsat.Lib.CLib.RhMesulMudurCL Iptal(ZabitaRuhsat.Lib.CLib.RhMesulMudurCL paramSicil, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string Sql = "";
            string LogEski = "";
            ZabitaRuhsat.Lib.CLib.RhMesulMudurCL OncekiKayit = new ZabitaRuhsat.Lib.CLib.RhMesulMudurCL();
            if (Kent.Common.ObjeDonustur.KentLong(paramSicil.Id) > 0)
            {
                OncekiKayit = OkuId(paramSicil.Id);
                if (OncekiKayit.KayitVarmi == true)
                {
                    LogEski = OncekiKayit.GetLog();
                }

                BelmeRo.WS.Vt.VtBaglan vt = new BelmeRo.WS.Vt.VtBaglan();
                vt.Open();
                try
                {
                    // Before deleting, this stamps the row with the requesting user and system
                    // date, so the row carries the deleter's details at the moment it is removed.
                    Sql = string.Format(@"UPDATE RHMESULMUDUR
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramSicil.Id)
                    , BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId)
                    , BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                    BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(Sql);
                }
                catch (Oracle.DataAccess.Client.OracleException e)
                {
                    // If this update raises an OracleException, the delete is skipped and the
                    // caller's own object comes back with the error text in SonucAciklama.
                    paramSicil.SonucAciklama = e.Message;
                    return paramSicil;
                }
                Sql = "Delete FROM RHMESULMUDUR WHERE ID > 0 AND ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramSicil.Id);
                vt.CmdIslem.CommandText = Sql;
                vt.CmdIslem.ExecuteNonQuery();

                // Log Alınıyor
                var vtlog = new BelmeRo.WS.Vt.Log
                {
                    KentNesneId = paramIstek.KentNesneId,
                    LinkId = paramIstek.LinkNo,
                    Tablo = OncekiKayit.TabloAdi,
                    TabloKayitId = OncekiKayit.Id,
                    Islem = BelmeRo.WS.Vt.VtIslemTur.Delete,
                    VeriOncekiKayit = LogEski,
                    VeriSonrakiKayit = ""
                };
                // The log uses the Delete operation, with the pre-delete snapshot as the old data
                // and an empty new snapshot.
                vtlog.LogYaz();
                // A successful delete returns a fresh object whose only set flag is IptalEdildimi.
                OncekiKayit = new ZabitaRuhsat.Lib.CLib.RhMesulMudurCL();
                OncekiKayit.IptalEdildimi = true;
                vt.Close();
            }
            return OncekiKayit;
        }
        /// <summary>
        /// Finds a code to move to, based on paramIslemTuru. KAYITILK gives the smallest positive
        /// code, KAYITONCEKI the largest code below paramKodu, KAYITSONRAKI the smallest code above
        /// it, and KAYITSON the largest. For codes 2, 5 and 9 with paramKodu 5, KAYITONCEKI gives 2
        /// and KAYITSONRAKI gives 9.
        /// </summary>
        public ZabitaRuhsat.Lib.CLib.RhMesulMudurCL KayitKonumlan(int paramHerYilArtisOlmasin, string paramIslemTuru, long paramYili, long paramKodu)
        {
            ZabitaRuhsat.Lib.CLib.RhMesulMudurCL OncekiKayit = new ZabitaRuhsat.Lib.CLib.RhMesulMudurCL();
            BelmeRo.WS.Vt.VtBaglan vt = new BelmeRo.WS.Vt.VtBaglan();
            vt.Open();
            string Sql = "";
            if (paramIslemTuru == "KAYITILK")
                Sql = "Select MIN(KODU) AS KODU FROM RHMESULMUDUR WHERE ID > 0 AND  KODU > 0 ";
            if (paramIslemTuru == "KAYITONCEKI")
                Sql = "Select MAX(KODU) AS KODU FROM RHMESULMUDUR WHERE ID > 0 AND  KODU < " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSONRAKI")
                Sql = "Select MIN(KODU) AS KODU FROM RHMESULMUDUR WHERE ID > 0 AND  KODU > " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSON")
                Sql = "Select MAX(KODU) AS KODU FROM RHMESULMUDUR WHERE ID > 0 AND  KODU > 0";
            // The year filter is added to whichever query was chosen, so navigation stays inside
            // paramYili unless the flag is 1.
            if (paramHerYilArtisOlmasin != 1)
            {
                Sql += " AND YILI= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramYili);
            }
            vt.CmdIslem.CommandText = Sql;
            var dr = vt.CmdIslem.ExecuteReader();

            if (dr.HasRows)
            {
                if (dr.Read())
                {
                    // Only Kodu and KayitVarmi are filled in. KayitVarmi becomes true only when
                    // the code read is above zero, and OkuKey can turn that code into a full
                    // record.
                    OncekiKayit.Kodu = Kent.Common.ObjeDonustur.KentLong(dr["KODU"]);
                    if (OncekiKayit.Kodu > 0)
                        OncekiKayit.KayitVarmi = true;
                }
            }
            dr.Dispose();
            dr.Close();
            vt.Close();
            return OncekiKayit;
        }
    }
}
