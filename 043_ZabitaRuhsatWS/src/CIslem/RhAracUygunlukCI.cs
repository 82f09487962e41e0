/*
 * Reads, saves, deletes and steps through RHARACUYGUNLUK records in an Oracle database, building
 * each SQL string by concatenating values passed through SqlKolonEkle. OkuId turns one row into a
 * RhAracUygunlukCL entity, passing each assigned value to SetDegisenler and loading related
 * records through other services; OkuKey, Kayit and Iptal all reuse OkuId. Kayit creates the row
 * through VtDorlezaId when the entity is new, then runs the statement from GetUpdate and logs the
 * GetLog snapshots taken before and after. Iptal stamps the last-modifier columns, deletes the row
 * and logs it. OkuSonKod and KayitKonumlan work out codes within one year for numbering and record
 * navigation.
 */
namespace ZabitaRuhsat.WS.CIslem
{
    using System.Data;
    using System.Collections.Generic;

    // Kent Framework
    using Kent.Common;

    /// <summary>
    /// Has no fields, so calls share no state except the database; the methods that use VtBaglan
    /// open it themselves and close it before a normal return.
    /// </summary>
    public class RhAracUygunlukCI
    {
        /// <summary>
        /// Returns a DataSet holding one table named RHARACUYGUNLUK with every record whose
        /// BVKSICILID equals paramSicilID, together with the holder's identity number and
        /// authorised person and the activity type name; no matching records gives an empty table,
        /// not null.
        /// </summary>
        public DataSet OncekiRuhsatListesi(long paramSicilID)
        {
            DataSet dsGrd = new DataSet();

            BelmeRo.WS.Vt.VtBaglan vt = new BelmeRo.WS.Vt.VtBaglan();
            vt.Open();
            // The Oracle (+) markers make B, C and D outer joins, so a record with no matching
            // registry, activity type or independent unit still comes back, with nulls in the
            // joined columns.
            string strSQLSorgu = @"SELECT A.ID,A.KODU,A.VERILISTARIH,A.YILI,B.TCKIMLIKNO,B.YETKILISI,A.ADI AS FIRMAADI,C.ADI AS FALIYETTURUADI, A.ACIKADRES
                                   FROM RHARACUYGUNLUK A,BVKSICIL B,SBTFAALIYETTURU C,NUMBAGIMSIZBOLUM D
	                                      WHERE A.BVKSICILID=B.ID(+) AND A.BAGIMSIZBOLUMID=D.ID(+) AND A.SBTFAALIYETTURUID=C.ID(+) ";
            strSQLSorgu = strSQLSorgu + "  AND A.BVKSICILID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramSicilID);
            // DESC applies only to KODU, so years run upward while codes within a year run
            // downward: 2020/3, 2020/1, 2021/5, 2021/2.
            strSQLSorgu = strSQLSorgu + "  ORDER BY A.YILI,A.KODU DESC";

            vt.CmdIslem.CommandText = strSQLSorgu;
            // The adapter is built from the query text and the connection string, so Fill uses a
            // connection of its own rather than the one vt opened.
            Oracle.DataAccess.Client.OracleDataAdapter adp = new Oracle.DataAccess.Client.OracleDataAdapter(strSQLSorgu, vt.ConnetionString);
            adp.Fill(dsGrd, "RHARACUYGUNLUK");
            vt.Close();

            return dsGrd;
        }

        /// <summary>
        /// Always returns an entity; when no row matches, KayitVarmi stays false and every field
        /// keeps its default, so callers test KayitVarmi rather than null. The A.ID &gt; 0
        /// condition means an id of 0 or below never loads anything. If several rows came back,
        /// each pass would overwrite the same entity and the last row would win.
        /// </summary>
        public Lib.CLib.RhAracUygunlukCL OkuId(long id)
        {
            Lib.CLib.RhAracUygunlukCL ent = new Lib.CLib.RhAracUygunlukCL();

            string strSQL = "Select A.*,B.ADI AS KILITLEYENKULLANICIADI FROM RHARACUYGUNLUK A,SERVISKULLANICI B WHERE A.KILITKULLANICIID=B.ID(+) AND A.ID > 0  AND A.ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(id);

            DataTable dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(strSQL);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each assignment below is wrapped in SetDegisenler, which receives the
                    // assigned value. This is the per-column tracking that Kayit later trims with
                    // SetDegisenlerBosalt before calling GetUpdate.
                    ent.KayitVarmi = true;

                    ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]);

                    // Genel Bilgiler
                    ent.SetDegisenler(ent.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    ent.SetDegisenler(ent.Yili = ObjeDonustur.KentDbLong(dt.Rows[i]["YILI"]));
                    ent.SetDegisenler(ent.Kodu = ObjeDonustur.KentDbLong(dt.Rows[i]["KODU"]));
                    ent.SetDegisenler(ent.VerilisTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["VERILISTARIH"]));
                    ent.SetDegisenler(ent.Adi = ObjeDonustur.KentDbString(dt.Rows[i]["ADI"]));
                    ent.SetDegisenler(ent.RhVerilisNedeniId = ObjeDonustur.KentDbLong(dt.Rows[i]["RHVERILISNEDENID"]));
                    // The reason lookup runs even when RHVERILISNEDENID is 0, and its result is
                    // stored through SetDegisenler before the null check that follows.
                    ent.SetDegisenler(ent.VeilisNedeniBilgisi = new TntRhVerilisNedenCI().OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["RHVERILISNEDENID"])));
                    // An empty reason object replaces null so callers can read VeilisNedeniBilgisi
                    // members without checking; this replacement is not passed to SetDegisenler.
                    if (ent.VeilisNedeniBilgisi == null) { ent.VeilisNedeniBilgisi = new ZabitaRuhsat.Lib.CLib.TntRhVerilisNedenCL(); }
                    
                    ent.SetDegisenler(ent.BvkSicilId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILID"]));
                    ent.SetDegisenler(ent.IkametgahAdresi = ObjeDonustur.KentDbString(dt.Rows[i]["IKAMETADRES"]));
                    ent.SetDegisenler(ent.NumMahalleId = ObjeDonustur.KentDbLong(dt.Rows[i]["MAHALEID"]));
                    ent.SetDegisenler(ent.NumCsbmId = ObjeDonustur.KentDbLong(dt.Rows[i]["CSBMID"]));
                    ent.SetDegisenler(ent.NumBinaId = ObjeDonustur.KentDbLong(dt.Rows[i]["BINAID"]));
                    ent.SetDegisenler(ent.NumBagimsizBolumId = ObjeDonustur.KentDbLong(dt.Rows[i]["BAGIMSIZBOLUMID"]));
                    // Unlike the reason lookup, the independent unit record is stored exactly as
                    // OkuId returns it, with no replacement for a missing one.
                    ent.SetDegisenler(ent.BagimsizBolumBilgisi = new Numarataj.WS.CIslem.NumBagimsizBolumCI().OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["BAGIMSIZBOLUMID"])));
                    ent.SetDegisenler(ent.AcikAdres = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKADRES"]));
                    ent.SetDegisenler(ent.Alani = ObjeDonustur.KentDbDecimal(dt.Rows[i]["ALANI"]));
                    ent.SetDegisenler(ent.Parsel = ObjeDonustur.KentDbString(dt.Rows[i]["PARSEL"]));
                    ent.SetDegisenler(ent.Ada = ObjeDonustur.KentDbString(dt.Rows[i]["ADA"]));
                    ent.SetDegisenler(ent.Pafta = ObjeDonustur.KentDbString(dt.Rows[i]["PAFTA"]));
                    ent.SetDegisenler(ent.Blok = ObjeDonustur.KentDbString(dt.Rows[i]["BLOK"]));
                    ent.SetDegisenler(ent.EvTelefonu = ObjeDonustur.KentDbString(dt.Rows[i]["EVTEL"]));
                    ent.SetDegisenler(ent.IsTelefonu = ObjeDonustur.KentDbString(dt.Rows[i]["ISTEL"]));
                    ent.SetDegisenler(ent.Faxs = ObjeDonustur.KentDbString(dt.Rows[i]["FAKS"]));
                    ent.SetDegisenler(ent.EPosta = ObjeDonustur.KentDbString(dt.Rows[i]["EPOSTA"]));
                    // Each related-record lookup is a separate service call and query, so loading
                    // one record costs several further database reads.
                    ent.SetDegisenler(ent.SicilBilgisi = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILID"])));
                    ent.SetDegisenler(ent.GsmTelefon = ObjeDonustur.KentDbString(dt.Rows[i]["GSM"]));
                    ent.SetDegisenler(ent.WebAdresi = ObjeDonustur.KentDbString(dt.Rows[i]["WEB"]));
                    ent.SetDegisenler(ent.GidecegiGuzergah = ObjeDonustur.KentDbString(dt.Rows[i]["GUZERGAH"]));
                    ent.SetDegisenler(ent.Plakasi = ObjeDonustur.KentDbString(dt.Rows[i]["PLAKASI"]));
                    ent.SetDegisenler(ent.Markasi = ObjeDonustur.KentDbString(dt.Rows[i]["MARKASI"]));
                    ent.SetDegisenler(ent.Modeli = ObjeDonustur.KentDbString(dt.Rows[i]["MODELI"]));
                    ent.SetDegisenler(ent.AracTuru = ObjeDonustur.KentDbString(dt.Rows[i]["ARACTURU"]));
                    ent.SetDegisenler(ent.ModelYili = ObjeDonustur.KentDbString(dt.Rows[i]["MODELYILI"]));
                    ent.SetDegisenler(ent.YolcuKapasitesi = ObjeDonustur.KentDbInt(dt.Rows[i]["YOLCUKAPASITE"]));
                    ent.SetDegisenler(ent.GecerlilikTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["GECERLILIKTARIHI"]));
                    
                    ent.SetDegisenler(ent.BvkSicilIdIlgiliMemur = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILIDILGILIMEMUR"]));
                    ent.SetDegisenler(ent.BvkSicilIdDaireMemur = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILIDDAIREMEMUR"]));
                    ent.SetDegisenler(ent.BvkSicilIdDuzenleyenMemur = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILIDDUZENLEYENMEMUR"]));
                    ent.SetDegisenler(ent.BvkSicilIdOnaylayanMemur = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILIDONAYLAYANMEMUR"]));

                    // The four officer lookups run once per officer column, including columns that
                    // hold 0.
                    ent.SetDegisenler(ent.SicilIlgiliMemurBilgisi = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILIDILGILIMEMUR"])));
                    ent.SetDegisenler(ent.SicilDaireMemurBilgisi = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILIDDAIREMEMUR"])));
                    ent.SetDegisenler(ent.SicilDuzenleyenMemurBilgisi = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILIDDUZENLEYENMEMUR"])));
                    ent.SetDegisenler(ent.SicilOnaylayanMemurBilgisi = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILIDONAYLAYANMEMUR"])));

                    ent.SetDegisenler(ent.RuhsatIptal = ObjeDonustur.KentDbLong(dt.Rows[i]["RUHSATIPTAL"]));
                    ent.SetDegisenler(ent.IptalNedeni = ObjeDonustur.KentDbString(dt.Rows[i]["IPTALNEDENI"]));
                    ent.SetDegisenler(ent.DilekceTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["DILEKCETARIHI"]));
                    ent.SetDegisenler(ent.KararTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["KARARTARIHI"]));
                    ent.SetDegisenler(ent.KararNo = ObjeDonustur.KentDbString(dt.Rows[i]["KARARNO"]));
                    ent.SetDegisenler(ent.EncumenTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ENCUMENTARIHI"]));
                    ent.SetDegisenler(ent.EncumenNo = ObjeDonustur.KentDbString(dt.Rows[i]["ENCUMENNO"]));
                    ent.SetDegisenler(ent.Karar1 = ObjeDonustur.KentDbString(dt.Rows[i]["KARAR1"]));
                    ent.SetDegisenler(ent.Karar2 = ObjeDonustur.KentDbString(dt.Rows[i]["KARAR2"]));

                    // Genel Bilgiler
                    ent.SetDegisenler(ent.Aciklama = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA"]));
                    ent.SetDegisenler(ent.GenelAciklama = ObjeDonustur.KentDbString(dt.Rows[i]["GENELACIKLAMA"]));

                    ent.SetDegisenler(ent.KilitleyenKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["KILITKULLANICIID"]));
                    // This name comes from the outer join with SERVISKULLANICI, so the row holds
                    // null here when KILITKULLANICIID has no matching user; KentDbString converts
                    // it like any other column.
                    ent.SetDegisenler(ent.KilitleyenKullaniciAdi = ObjeDonustur.KentDbString(dt.Rows[i]["KILITLEYENKULLANICIADI"]));
                    ent.SetDegisenler(ent.Kilit = ObjeDonustur.KentDbInt(dt.Rows[i]["KILIT"]));
                    ent.SetDegisenler(ent.KilitlemeTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["KILITTARIH"]));
                    ent.SetDegisenler(ent.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    ent.SetDegisenler(ent.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    ent.SetDegisenler(ent.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    ent.SetDegisenler(ent.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    ent.SetDegisenler(ent.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
            }

            return ent;
        }

        /// <summary>
        /// Finds the id for a year and code pair, then loads the full record through OkuId. When
        /// nothing matches, the returned entity has KayitVarmi false. If several ids matched, the
        /// record for the last one would be returned.
        /// </summary>
        public Lib.CLib.RhAracUygunlukCL OkuKey(long yil, long kodu)
        {
            Lib.CLib.RhAracUygunlukCL ent = new Lib.CLib.RhAracUygunlukCL();

            string strSQL = "Select ID FROM RHARACUYGUNLUK WHERE ID > 0" +
                           " AND YILI= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(yil) +
                           " AND KODU= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kodu);

            DataTable dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(strSQL);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ent = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                }
            }

            return ent;
        }

        /// <summary>
        /// Proposes the next code for a year as the highest positive code plus one. With codes 1, 2
        /// and 5 in 2021, it returns 6; a year with no codes returns 1 because of NVL. The number
        /// is only computed here, not reserved.
        /// </summary>
        public long OkuSonKod(long Yil)
        {
            Lib.CLib.RhAracUygunlukCL ent = new Lib.CLib.RhAracUygunlukCL();

            BelmeRo.WS.Vt.VtBaglan vt = new BelmeRo.WS.Vt.VtBaglan();
            vt.Open();

            long Kodu = 0;

            // A MAX aggregate without GROUP BY always yields exactly one row, so the reader
            // normally has a row to read. KODU > 0 leaves zero and negative codes out of the
            // maximum.
            string strSQL = "Select NVL(MAX(KODU),0)+1 AS SONKODU FROM RHARACUYGUNLUK WHERE ID > 0 AND KODU > 0  AND YILI=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil);
            vt.CmdIslem.CommandText = strSQL;
            Oracle.DataAccess.Client.OracleDataReader dr = vt.CmdIslem.ExecuteReader();
            if (dr.HasRows)
            {
                if (dr.Read())
                {
                    Kodu = ObjeDonustur.KentLong(dr["SONKODU"]);
                }
            }
            dr.Dispose();
            dr.Close();
            vt.Close();

            return Kodu;
        }        

        /// <summary>
        /// Saves the caller's entity. When it is new, a row with id, year, code and audit columns
        /// is created first; on both paths, the tracked fields are then written with the GetUpdate
        /// statement and a log entry is made. paramIslemTur starts at 2 and becomes 1 only on the
        /// new-record path; it is cast to VtIslemTur for the log.
        /// </summary>
        public Lib.CLib.RhAracUygunlukCL Kayit(Lib.CLib.RhAracUygunlukCL paramSicil, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string strSQL = "";
            string strLog = "";
            string strAktif = "";
            Lib.CLib.RhAracUygunlukCL entSicilAktif = new Lib.CLib.RhAracUygunlukCL();
            int paramIslemTur = 2;

            // A before-image is read only for a stored record with a positive id; for a new
            // record, strLog stays empty and the log gets no previous data.
            if (paramSicil.KayitVarmi == true && paramSicil.Id > 0)
            {
                entSicilAktif = OkuId(paramSicil.Id);
                strLog = entSicilAktif.GetLog();
            }

            Lib.CLib.RhAracUygunlukCL entSicil = new Lib.CLib.RhAracUygunlukCL();
            // From here on, entSicil refers to the caller's own object, so every change below is
            // made on paramSicil; the instance created just above is not used.
            entSicil = paramSicil;
            // The first-save user and date are removed from the tracked changes, so an update
            // never overwrites them; only the insert call below writes them.
            entSicil.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            entSicil.SetDegisenlerBosalt("ILKKAYITTARIHI");
            entSicil.SetDegisenler(entSicil.LinkId = paramIstek.LinkNo);
            entSicil.SetDegisenler(entSicil.SonKayitKullaniciId = paramIstek.KullaniciId);
            entSicil.SetDegisenler(entSicil.SonKayitTarihi = paramIstek.SistemTarih);

            // Zero ids are removed from the tracked changes, so the update does not write 0 into
            // these reference columns.
            if (entSicil.BvkSicilId == 0) { entSicil.SetDegisenlerBosalt("BVKSICILID"); }
            if (entSicil.NumMahalleId == 0) { entSicil.SetDegisenlerBosalt("MAHALEID"); }
            if (entSicil.NumCsbmId == 0) { entSicil.SetDegisenlerBosalt("CSBMID"); }
            if (entSicil.NumBinaId == 0) { entSicil.SetDegisenlerBosalt("BINAID"); }
            if (entSicil.NumBagimsizBolumId == 0) { entSicil.SetDegisenlerBosalt("BAGIMSIZBOLUMID"); }

            if (entSicil.BvkSicilIdIlgiliMemur == 0) { entSicil.SetDegisenlerBosalt("BVKSICILIDILGILIMEMUR"); }
            if (entSicil.BvkSicilIdDaireMemur == 0) { entSicil.SetDegisenlerBosalt("BVKSICILIDDAIREMEMUR"); }
            if (entSicil.BvkSicilIdDuzenleyenMemur == 0) { entSicil.SetDegisenlerBosalt("BVKSICILIDDUZENLEYENMEMUR"); }
            if (entSicil.BvkSicilIdOnaylayanMemur == 0) { entSicil.SetDegisenlerBosalt("BVKSICILIDONAYLAYANMEMUR"); }

            if (entSicil.RhVerilisNedeniId == 0) { entSicil.SetDegisenlerBosalt("RHVERILISNEDENID"); }

            // KayitEdildimi becomes true only after both the update and the log have run, so it
            // stays false if either throws.
            entSicil.KayitEdildimi = false;

            BelmeRo.WS.Vt.VtBaglan vt = new BelmeRo.WS.Vt.VtBaglan();
            vt.Open();

            BelmeRo.WS.Vt.Log log = new BelmeRo.WS.Vt.Log();
            log.KentNesneId = paramIstek.KentNesneId;
            log.LinkId = paramIstek.LinkNo;
            log.Tablo = entSicil.TabloAdi;


            // A record counts as new only when KayitVarmi is false and Id is 0; an entity with
            // KayitVarmi false but a nonzero Id skips creation and goes straight to the update.
            if (!entSicil.KayitVarmi && ObjeDonustur.KentLong(entSicil.Id) == 0)
            {
                BelmeRo.WS.Vt.KentIdReturn sonuc = new BelmeRo.WS.Vt.KentIdReturn();

                // The call receives the ID column, the YILI/KODU key columns and the initial
                // column values for the new row. Its result supplies the new id (PkValue) and code
                // (UiValue), which replace the values on the entity, so a Kodu proposed by
                // OkuSonKod can be replaced here.
                sonuc = BelmeRo.WS.Vt.VtIslem.VtDorlezaId("RHARACUYGUNLUK",
                    new BelmeRo.WS.Vt.KentColumn { ColAd = "ID", ColValue = 0 },
                    BelmeRo.WS.Vt.KentIdIslemTuru.IdArttirKeyArttir,
                    new List<BelmeRo.WS.Vt.KentColumn>
                        {
                            new BelmeRo.WS.Vt.KentColumn { ColAd = "YILI", ColValue = entSicil.Yili},
                            new BelmeRo.WS.Vt.KentColumn { ColAd = "KODU", ColValue = entSicil.Kodu }
                        },
                    new List<BelmeRo.WS.Vt.KentColumn>
                        {
                            new BelmeRo.WS.Vt.KentColumn { ColAd = "BVKSICILID", ColValue = entSicil.BvkSicilId },
                            new BelmeRo.WS.Vt.KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                            new BelmeRo.WS.Vt.KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                            new BelmeRo.WS.Vt.KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                            new BelmeRo.WS.Vt.KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih }
                        });


                entSicil.SetDegisenler(entSicil.Id = sonuc.PkValue);
                entSicil.SetDegisenler(entSicil.Kodu = ObjeDonustur.KentLong(sonuc.UiValue));
                paramIslemTur = 1;
            }

            // The statement from GetUpdate runs on both paths, so on a new record it writes the
            // remaining tracked fields onto the row that was just created.
            strSQL = entSicil.GetUpdate();

            vt.CmdIslem.CommandText = strSQL;
            vt.CmdIslem.ExecuteNonQuery();

            // The after-image is taken after the write, so the log records the values as saved,
            // including the new id and code.
            strAktif = entSicil.GetLog();

            log.TabloKayitId = entSicil.Id;
            log.Islem = (BelmeRo.WS.Vt.VtIslemTur)paramIslemTur;
            log.VeriOncekiKayit = strLog;
            log.VeriSonrakiKayit = strAktif;
            log.LogYaz();

            entSicil.KayitEdildimi = true;

            vt.Close();

            return entSicil;
        }

        /// <summary>
        /// Deletes the record with paramSicil.Id. A zero or negative id does nothing and returns a
        /// fresh entity whose IptalEdildimi is not set. Otherwise, the before-image is read and the
        /// last-modifier columns are stamped before the delete. The returned entity is then empty
        /// apart from IptalEdildimi being true.
        /// </summary>
        public Lib.CLib.RhAracUygunlukCL Iptal(Lib.CLib.RhAracUygunlukCL paramSicil, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string strSQL = "";
            string strLog = "";
            Lib.CLib.RhAracUygunlukCL entSicil = new Lib.CLib.RhAracUygunlukCL();

            if (ObjeDonustur.KentLong(paramSicil.Id) > 0)
            {
                entSicil = OkuId(paramSicil.Id);
                // If the id matches no row, strLog stays empty, but the stamp, the delete and the
                // log still run.
                if (entSicil.KayitVarmi == true)
                {
                    strLog = entSicil.GetLog();
                }

                BelmeRo.WS.Vt.VtBaglan vt = new BelmeRo.WS.Vt.VtBaglan();
                vt.Open();

                try
                {
                    // Tarih bilgileri guncelleniyor.
                    strSQL = string.Format(@"UPDATE RHARACUYGUNLUK
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramSicil.Id),
                                       BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                       BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));

                    // This update runs through VtIslem.ExecuteNonQuery, not through the vt command
                    // that later runs the delete.
                    BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(strSQL);
                }
                catch (Oracle.DataAccess.Client.OracleException ex)
                {
                    // An Oracle error during the stamp returns the caller's entity with the
                    // message in SonucAciklama; the delete and the log are skipped, and
                    // IptalEdildimi is not set.
                    paramSicil.SonucAciklama = ex.Message;
                    vt.Close();
                    return paramSicil;
                }

                // As in the reads, ID > 0 keeps an id of 0 or below from matching, although only
                // positive ids reach this point.
                strSQL = "Delete FROM RHARACUYGUNLUK WHERE ID > 0 AND ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramSicil.Id);

                vt.CmdIslem.CommandText = strSQL;
                vt.CmdIslem.ExecuteNonQuery();

                BelmeRo.WS.Vt.Log log = new BelmeRo.WS.Vt.Log();
                log.KentNesneId = paramIstek.KentNesneId;
                log.LinkId = paramIstek.LinkNo;
                log.Tablo = entSicil.TabloAdi;
                log.TabloKayitId = entSicil.Id;
                // The deletion is logged as an Update with an empty after-image, so the
                // before-image is the only copy of the deleted values in the log.
                log.Islem = BelmeRo.WS.Vt.VtIslemTur.Update;
                log.VeriOncekiKayit = strLog;
                log.VeriSonrakiKayit = "";
                log.LogYaz();

                // A new entity is returned, so KayitVarmi is false and the deleted values are not
                // passed back to the caller.
                entSicil = new Lib.CLib.RhAracUygunlukCL();
                entSicil.IptalEdildimi = true;

                vt.Close();
            }

            return entSicil;
        }

        /// <summary>
        /// Finds the code of the first, previous, next or last record within a year for KAYITILK,
        /// KAYITONCEKI, KAYITSONRAKI or KAYITSON. With codes 3, 7 and 9 and paramKodu 7, these give
        /// 3, 3, 9 and 9. The result carries only Kodu and KayitVarmi, not a full record.
        /// </summary>
        public Lib.CLib.RhAracUygunlukCL KayitKonumlan(string paramIslemTuru, long paramYili, long paramKodu)
        {
            Lib.CLib.RhAracUygunlukCL enstSicil = new Lib.CLib.RhAracUygunlukCL();

            BelmeRo.WS.Vt.VtBaglan vt = new BelmeRo.WS.Vt.VtBaglan();
            vt.Open();

            string strSQLSorgu = "";

            if (paramIslemTuru == "KAYITILK")
            {
                strSQLSorgu = "Select MIN(KODU) AS KODU FROM RHARACUYGUNLUK WHERE ID > 0 AND  KODU > 0 AND YILI=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramYili);
            }

            if (paramIslemTuru == "KAYITONCEKI")
            {
                // Unlike the other three queries, this one has no KODU > 0 condition, so it can
                // pick a zero or negative code. Such a code still leaves KayitVarmi false below.
                strSQLSorgu = "Select MAX(KODU) AS KODU FROM RHARACUYGUNLUK WHERE ID > 0 AND  KODU < " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramKodu) + " AND YILI=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramYili);

            }

            if (paramIslemTuru == "KAYITSONRAKI")
            {
                strSQLSorgu = "Select MIN(KODU) AS KODU FROM RHARACUYGUNLUK WHERE ID > 0 AND  KODU > " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramKodu) + " AND YILI=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramYili);
            }

            if (paramIslemTuru == "KAYITSON")
            {
                strSQLSorgu = "Select MAX(KODU) AS KODU FROM RHARACUYGUNLUK WHERE ID > 0 AND  KODU > 0 AND YILI=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramYili);
            }


            vt.CmdIslem.CommandText = strSQLSorgu;

            Oracle.DataAccess.Client.OracleDataReader dr = vt.CmdIslem.ExecuteReader();
            // Each MIN or MAX query returns a single row even when no code qualifies, for example
            // KAYITSONRAKI from the last code 9; in that case KODU is null.
            if (dr.HasRows)
            {
                if (dr.Read())
                {
                    enstSicil.Kodu = ObjeDonustur.KentLong(dr["KODU"]);
                    // KayitVarmi becomes true only for a positive code, so a null or non-positive
                    // result tells the caller there is no record in that direction.
                    if (enstSicil.Kodu > 0)
                    {
                        enstSicil.KayitVarmi = true;
                    }
                }
            }

            dr.Dispose();
            dr.Close();
            vt.Close();

            return enstSicil;
        }
    }
}
