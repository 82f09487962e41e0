/*
 * Reads, saves and deletes rows of the RHGUZERGAH table, which holds permit records with vehicle,
 * route, address, decision and staff columns, and writes an audit log entry for each save and
 * delete. A record is found either by its ID or by the key of usage type (KULLANIMTURU), year
 * (YILI) and code (KODU). OkuKey resolves that key to an ID and hands off to OkuId, which builds
 * the full object. KayitKonumlan and OkuSonKod return only codes within one type and year. Kayit
 * and Iptal both use OkuId to take a before-snapshot of the record for the log. The class has no
 * fields: each method opens and closes its own VtBaglan or goes through the static VtIslem
 * helpers.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Oracle.DataAccess.Client;
using Kent.Common;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using ZabitaRuhsat.Lib.CLib;
using BireyKurum.WS.CIslem;
using Numarataj.WS.CIslem;
using Numarataj.Lib.CLib;
using BelmeRo.Lib.CIstek;
using static Kent.Common.ObjeDonustur;

namespace ZabitaRuhsat.WS.CIslem
{
    /// <summary>
    /// The class keeps no state between calls, so the same instance can serve any number of
    /// requests in any order.
    /// </summary>
    public class RhGuzergahCI
    {

        /// <summary>
        /// Lists every permit of one registry person (BVKSICILID) as a DataSet, with the usage type
        /// turned into a readable label.
        /// </summary>
        public DataSet OncekiRuhsatListesi(long paramSicilID)
        {
            DataSet ds = new DataSet();
            VtBaglan VeriBaglanti = new VtBaglan();

            VeriBaglanti.Open();
            // The (+) markers are Oracle outer joins, so a permit with no matching BVKSICIL row
            // still appears, with empty TCKIMLIKNO and YETKILISI. A KULLANIMTURU outside 1 to 5
            // gives a NULL TUR, because the CASE has no ELSE.
            string SqlCum = @"SELECT A.ID,A.KODU,A.VERILISTARIH,A.YILI,B.TCKIMLIKNO,B.YETKILISI,A.ADI AS FIRMAADI,
                            CASE A.KULLANIMTURU when 1 then 'Servis Aracı' when 2 then 'Okul Servisi'  when 3 then 'Şehir İçi Minübüs'  when 4 then 'Gsm Ruhsatı' when 5 then 'Gayri Sıhhi Ruhsatı' end as TUR,A.ACIKADRES
            FROM RHGUZERGAH A,BVKSICIL B,NUMBAGIMSIZBOLUM D
	        WHERE A.BVKSICILID=B.ID(+) AND A.BAGIMSIZBOLUMID=D.ID(+)  ";

            SqlCum += "  AND A.BVKSICILID=" + SqlVtIslem.SqlKolonEkle(paramSicilID);

            SqlCum += "ORDER BY A.YILI,A.KODU DESC";

            VeriBaglanti.CmdIslem.CommandText = SqlCum;
            // The adapter is given the connection string rather than VeriBaglanti's command, so it
            // opens its own connection for the fill. If nothing matches, the result is a DataSet
            // with an empty "RHGUZERGAH" table.
            OracleDataAdapter da = new OracleDataAdapter(SqlCum, VeriBaglanti.ConnetionString);
            da.Fill(ds, "RHGUZERGAH");
            VeriBaglanti.Close();
            return ds;
        }

        /// <summary>
        /// Loads one permit by ID into a RhGuzergahCL and also fills the nested objects for the
        /// reason, the independent unit and the five registry people. Each of those is a separate
        /// read through its own CI class, so one call costs up to eight queries.
        /// </summary>
        public RhGuzergahCL OkuId(Int64 id)
        {
            RhGuzergahCL Cl = new RhGuzergahCL();
            string SqlCum = "";
            DataTable dr = null;


            // The outer join on SERVISKULLANICI gives the locking user's name, or NULL if the
            // record is not locked. "A.ID > 0" means an id of 0 or below never matches.
            SqlCum = @"Select A.*,B.ADI AS KILITLEYENKULLANICIADI FROM RHGUZERGAH A,SERVISKULLANICI B WHERE A.KILITKULLANICIID=B.ID(+) AND A.ID > 0  AND A.ID = " + SqlVtIslem.SqlKolonEkle(id);

            dr = VtIslem.ExecuteReader(SqlCum);
            // When no row matches, the fresh RhGuzergahCL is returned untouched and KayitVarmi is
            // never set to true, which is how callers such as Iptal tell a missing record from a
            // found one. When several rows match, each pass overwrites the same object and the
            // last row wins.
            if (dr.Rows.Count > 0)
            {
                for (int i = 0; i < dr.Rows.Count; i++)
                {
                    Cl.KayitVarmi = true;

                    ObjeDonustur.KentDbLong(dr.Rows[i]["ID"]);
                    // Each assignment's value is passed on to SetDegisenler, so every column read
                    // here goes through the same call that Kayit later relies on when GetUpdate
                    // and GetLog are built.
                    Cl.SetDegisenler((Cl.Id = ObjeDonustur.KentDbLong(dr.Rows[i]["ID"])));
                    Cl.SetDegisenler((Cl.Yili = ObjeDonustur.KentDbLong(dr.Rows[i]["YILI"])));
                    Cl.SetDegisenler((Cl.Kodu = ObjeDonustur.KentDbLong(dr.Rows[i]["KODU"])));
                    Cl.SetDegisenler((Cl.Tur = ObjeDonustur.KentDbLong(dr.Rows[i]["KULLANIMTURU"])));
                    Cl.SetDegisenler((Cl.VerilisTarihi = ObjeDonustur.KentDbDate(dr.Rows[i]["VERILISTARIH"])));
                    Cl.SetDegisenler((Cl.Adi = ObjeDonustur.KentDbString(dr.Rows[i]["ADI"])));

                    Cl.SetDegisenler((Cl.RhVerilisNedeniId = ObjeDonustur.KentDbLong(dr.Rows[i]["RHVERILISNEDENID"])));
                    // The reason and independent-unit lookups are replaced with empty objects when
                    // they return null, so code that reads their members does not have to check
                    // for null. The BvkSicilCI lookups below are stored exactly as returned.
                    Cl.SetDegisenler((Cl.VeilisNedeniBilgisi = new TntRhVerilisNedenCI().OkuId(ObjeDonustur.KentDbLong(dr.Rows[i]["RHVERILISNEDENID"]))));
                    if (Cl.VeilisNedeniBilgisi == null)
                    {
                        Cl.VeilisNedeniBilgisi = new TntRhVerilisNedenCL();
                    }


                    Cl.SetDegisenler((Cl.BvkSicilId = ObjeDonustur.KentDbLong(dr.Rows[i]["BVKSICILID"])));
                    Cl.SetDegisenler((Cl.IkametgahAdresi = ObjeDonustur.KentDbString(dr.Rows[i]["IKAMETADRES"])));
                    Cl.SetDegisenler((Cl.NumMahalleId = ObjeDonustur.KentDbLong(dr.Rows[i]["MAHALEID"])));
                    Cl.SetDegisenler((Cl.NumCsbmId = ObjeDonustur.KentDbLong(dr.Rows[i]["CSBMID"])));
                    Cl.SetDegisenler((Cl.NumBinaId = ObjeDonustur.KentDbLong(dr.Rows[i]["BINAID"])));

                    Cl.SetDegisenler((Cl.NumBagimsizBolumId = ObjeDonustur.KentDbLong(dr.Rows[i]["BAGIMSIZBOLUMID"])));
                    Cl.SetDegisenler((Cl.BagimsizBolumBilgisi = new NumBagimsizBolumCI().OkuId(ObjeDonustur.KentDbLong(dr.Rows[i]["BAGIMSIZBOLUMID"]))));
                    if (Cl.BagimsizBolumBilgisi == null)
                    {
                        Cl.BagimsizBolumBilgisi = new NumBagimsizBolumCL();
                    }

                    Cl.SetDegisenler((Cl.AcikAdres = ObjeDonustur.KentDbString(dr.Rows[i]["ACIKADRES"])));
                    Cl.SetDegisenler((Cl.Alani = ObjeDonustur.KentDbDecimal(dr.Rows[i]["ALANI"])));
                    Cl.SetDegisenler((Cl.Parsel = ObjeDonustur.KentDbString(dr.Rows[i]["PARSEL"])));
                    Cl.SetDegisenler((Cl.Ada = ObjeDonustur.KentDbString(dr.Rows[i]["ADA"])));
                    Cl.SetDegisenler((Cl.Pafta = ObjeDonustur.KentDbString(dr.Rows[i]["PAFTA"])));
                    Cl.SetDegisenler((Cl.Blok = ObjeDonustur.KentDbString(dr.Rows[i]["BLOK"])));
                    Cl.SetDegisenler((Cl.EvTelefonu = ObjeDonustur.KentDbString(dr.Rows[i]["EVTEL"])));
                    Cl.SetDegisenler((Cl.IsTelefonu = ObjeDonustur.KentDbString(dr.Rows[i]["ISTEL"])));
                    Cl.SetDegisenler((Cl.Faxs = ObjeDonustur.KentDbString(dr.Rows[i]["FAKS"])));
                    Cl.SetDegisenler((Cl.EPosta = ObjeDonustur.KentDbString(dr.Rows[i]["EPOSTA"])));
                    Cl.SetDegisenler((Cl.SicilBilgisi = new BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(dr.Rows[i]["BVKSICILID"]))));


                    Cl.SetDegisenler((Cl.GsmTelefon = ObjeDonustur.KentDbString(dr.Rows[i]["GSM"])));
                    Cl.SetDegisenler((Cl.WebAdresi = ObjeDonustur.KentDbString(dr.Rows[i]["WEB"])));
                    Cl.SetDegisenler((Cl.GidecegiGuzergah = ObjeDonustur.KentDbString(dr.Rows[i]["GUZERGAH"])));
                    Cl.SetDegisenler((Cl.Plakasi = ObjeDonustur.KentDbString(dr.Rows[i]["PLAKASI"])));
                    Cl.SetDegisenler((Cl.Markasi = ObjeDonustur.KentDbString(dr.Rows[i]["MARKASI"])));
                    Cl.SetDegisenler((Cl.Modeli = ObjeDonustur.KentDbString(dr.Rows[i]["MODELI"])));
                    Cl.SetDegisenler((Cl.AracTuru = ObjeDonustur.KentDbString(dr.Rows[i]["ARACTURU"])));
                    Cl.SetDegisenler((Cl.ModelYili = ObjeDonustur.KentDbString(dr.Rows[i]["MODELYILI"])));
                    Cl.SetDegisenler((Cl.YolcuKapasitesi = ObjeDonustur.KentDbInt(dr.Rows[i]["YOLCUKAPASITE"])));

                    Cl.SetDegisenler((Cl.GecerlilikTarihi = ObjeDonustur.KentDbDate(dr.Rows[i]["GECERLILIKTARIHI"])));

                    

                    Cl.SetDegisenler((Cl.BvkSicilIdIlgiliMemur = ObjeDonustur.KentDbLong(dr.Rows[i]["BVKSICILIDILGILIMEMUR"])));
                    Cl.SetDegisenler((Cl.BvkSicilIdDaireMemur = ObjeDonustur.KentDbLong(dr.Rows[i]["BVKSICILIDDAIREMEMUR"])));
                    Cl.SetDegisenler((Cl.BvkSicilIdDuzenleyenMemur = ObjeDonustur.KentDbLong(dr.Rows[i]["BVKSICILIDDUZENLEYENMEMUR"])));
                    Cl.SetDegisenler((Cl.BvkSicilIdOnaylayanMemur = ObjeDonustur.KentDbLong(dr.Rows[i]["BVKSICILIDONAYLAYANMEMUR"])));
                    // The four staff ids each trigger their own BvkSicilCI read, even when two of
                    // them hold the same id.
                    Cl.SetDegisenler((Cl.SicilIlgiliMemurBilgisi = new BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(dr.Rows[i]["BVKSICILIDILGILIMEMUR"]))));
                    Cl.SetDegisenler((Cl.SicilDaireMemurBilgisi = new BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(dr.Rows[i]["BVKSICILIDDAIREMEMUR"]))));
                    Cl.SetDegisenler((Cl.SicilDuzenleyenMemurBilgisi = new BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(dr.Rows[i]["BVKSICILIDDUZENLEYENMEMUR"]))));
                    Cl.SetDegisenler((Cl.SicilOnaylayanMemurBilgisi = new BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(dr.Rows[i]["BVKSICILIDONAYLAYANMEMUR"]))));

                    Cl.SetDegisenler((Cl.RuhsatIptal = ObjeDonustur.KentDbLong(dr.Rows[i]["RUHSATIPTAL"])));
                    Cl.SetDegisenler((Cl.IptalNedeni = ObjeDonustur.KentDbString(dr.Rows[i]["IPTALNEDENI"])));
                    Cl.SetDegisenler((Cl.DilekceTarihi = ObjeDonustur.KentDbDate(dr.Rows[i]["DILEKCETARIHI"])));
                    Cl.SetDegisenler((Cl.KararTarihi = ObjeDonustur.KentDbDate(dr.Rows[i]["KARARTARIHI"])));
                    Cl.SetDegisenler((Cl.KararNo = ObjeDonustur.KentDbString(dr.Rows[i]["KARARNO"])));
                    Cl.SetDegisenler((Cl.EncumenTarihi = ObjeDonustur.KentDbDate(dr.Rows[i]["ENCUMENTARIHI"])));
                    Cl.SetDegisenler((Cl.EncumenNo = ObjeDonustur.KentDbString(dr.Rows[i]["ENCUMENNO"])));
                    Cl.SetDegisenler((Cl.Karar1 = ObjeDonustur.KentDbString(dr.Rows[i]["KARAR1"])));
                    Cl.SetDegisenler((Cl.Karar2 = ObjeDonustur.KentDbString(dr.Rows[i]["KARAR2"])));
                    Cl.SetDegisenler((Cl.AraciKullanan1 = ObjeDonustur.KentDbString(dr.Rows[i]["ARACKULANAN1"])));
                    Cl.SetDegisenler((Cl.AraciKullanan2 = ObjeDonustur.KentDbString(dr.Rows[i]["ARACKULANAN2"])));
                    Cl.SetDegisenler((Cl.AraciKullanan3 = ObjeDonustur.KentDbString(dr.Rows[i]["ARACKULANAN3"])));
                    Cl.SetDegisenler((Cl.AraciKullanan4 = ObjeDonustur.KentDbString(dr.Rows[i]["ARACKULANAN4"])));
                    Cl.SetDegisenler((Cl.AraciKullanan5 = ObjeDonustur.KentDbString(dr.Rows[i]["ARACKULANAN5"])));
                    Cl.SetDegisenler((Cl.AraciKullanan6 = ObjeDonustur.KentDbString(dr.Rows[i]["ARACKULANAN6"])));
                    Cl.SetDegisenler((Cl.Okul = ObjeDonustur.KentDbString(dr.Rows[i]["OKUL"])));
                    Cl.SetDegisenler((Cl.SoforOdaUyeNo = ObjeDonustur.KentDbString(dr.Rows[i]["SOFORODAUYENO"])));
                    Cl.SetDegisenler((Cl.SurucuBelgeAciklama = ObjeDonustur.KentDbString(dr.Rows[i]["SURUCUBELGEBILGI"])));
                    Cl.SetDegisenler((Cl.RehberPersonel = ObjeDonustur.KentDbString(dr.Rows[i]["REHBERPERSONEL"])));

                    Cl.SetDegisenler((Cl.Aciklama = ObjeDonustur.KentDbString(dr.Rows[i]["ACIKLAMA"])));
                    Cl.SetDegisenler((Cl.GenelAciklama = ObjeDonustur.KentDbString(dr.Rows[i]["GENELACIKLAMA"])));

                    // The lock owner, lock flag and lock date are loaded together with the joined
                    // user name.
                    Cl.SetDegisenler((Cl.KilitleyenKullaniciId = ObjeDonustur.KentDbLong(dr.Rows[i]["KILITKULLANICIID"])));
                    Cl.SetDegisenler((Cl.KilitleyenKullaniciAdi = ObjeDonustur.KentDbString(dr.Rows[i]["KILITLEYENKULLANICIADI"])));
                    Cl.SetDegisenler((Cl.Kilit = ObjeDonustur.KentDbInt(dr.Rows[i]["KILIT"])));
                    Cl.SetDegisenler((Cl.KilitlemeTarihi = ObjeDonustur.KentDbDate(dr.Rows[i]["KILITTARIH"])));

                    Cl.SetDegisenler((Cl.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dr.Rows[i]["ILKKAYITKULLANICIID"])));
                    Cl.SetDegisenler((Cl.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dr.Rows[i]["SONKAYITKULLANICIID"])));
                    Cl.SetDegisenler((Cl.IlkKayitTarihi = ObjeDonustur.KentDbDate(dr.Rows[i]["ILKKAYITTARIHI"])));
                    Cl.SetDegisenler((Cl.SonKayitTarihi = ObjeDonustur.KentDbDate(dr.Rows[i]["SONKAYITTARIHI"])));

                    Cl.SetDegisenler((Cl.LinkId = ObjeDonustur.KentDbLong(dr.Rows[i]["LINKID"])));

                }
            }
            return Cl;
        }

        /// <summary>
        /// Finds a permit by usage type, year and code, then loads it through OkuId. For example,
        /// tur 1, yil 2020, kodu 7 selects the ID of that row, and OkuId fills the rest. If no row
        /// matches, an empty object is returned, with KayitVarmi left as the constructor sets it.
        /// </summary>
        public ZabitaRuhsat.Lib.CLib.RhGuzergahCL OkuKey(Int64 tur, Int64 yil, Int64 kodu)
        {
            RhGuzergahCL Cl = new RhGuzergahCL();
            string SqlCum = "";
            DataTable dr = null;


            SqlCum = @"Select ID FROM RHGUZERGAH WHERE ID > 0 AND  KULLANIMTURU = " + SqlVtIslem.SqlKolonEkle(tur) +
            " AND YILI= " + SqlVtIslem.SqlKolonEkle(yil) +
            " AND KODU= " + SqlVtIslem.SqlKolonEkle(kodu);

            dr = VtIslem.ExecuteReader(SqlCum);
            if (dr.Rows.Count > 0)
            {
                for (int i = 0; i < dr.Rows.Count; i++)
                {
                    // If the key matches more than one row, each match is read in full and only
                    // the last one is kept.
                    Cl = OkuId(ObjeDonustur.KentLong(dr.Rows[i]["ID"]));
                }
            }
            return Cl;
        }


        /// <summary>
        /// Suggests the next code for a usage type and year as the highest positive code plus one.
        /// For example, existing codes 3 and 7 give 8, and no codes at all give 1 through NVL.
        /// Codes of 0 or below are ignored.
        /// </summary>
        public Int64 OkuSonKod(Int64 paramTur, Int64 Yil)
        {
            RhGuzergahCL Cl = new RhGuzergahCL();
            VtBaglan VeriBaglanti = new VtBaglan();

            VeriBaglanti.Open();

            string SqlCum = "";
            Int64 result;

            result = 0;


            // The value is read without a lock, so two callers at the same moment can get the same
            // number. Kayit takes the stored code from VtDorlezaId instead.
            SqlCum = @"Select NVL(MAX(KODU),0)+1 AS SONKODU FROM RHGUZERGAH WHERE ID > 0 AND KODU > 0 AND KULLANIMTURU=" + SqlVtIslem.SqlKolonEkle(paramTur) + " AND YILI=" + SqlVtIslem.SqlKolonEkle(Yil);

            VeriBaglanti.CmdIslem.CommandText = SqlCum;
            OracleDataReader dr = VeriBaglanti.CmdIslem.ExecuteReader();
            // An aggregate with no GROUP BY always returns one row, so result stays 0 only when
            // the read itself yields nothing.
            if (dr.HasRows && dr.Read())
            {
                result = ObjeDonustur.KentLong(dr["SONKODU"]);
            }

            dr.Dispose();
            dr.Close();

            VeriBaglanti.Close();
            return result;
        }

        /// <summary>
        /// Saves a permit. A new record is first created through VtDorlezaId, which assigns its ID
        /// and code. Both new and existing records then get all their changed columns written by
        /// one UPDATE, and a log entry records the before and after states. The object passed in is
        /// the one modified and returned.
        /// </summary>
        public RhGuzergahCL Kayit(RhGuzergahCL paramSicil, ServisIstek paramIstek)
        {
            string SqlCum = "";
            string BasLog = "";
            string SonLog = "";

            RhGuzergahCL OncekiSicil = new RhGuzergahCL();
            int KayitTipi = 2;



            // The before-snapshot is taken from the database only for an existing record with a
            // positive ID. For a new record, BasLog stays empty.
            if (paramSicil.KayitVarmi && paramSicil.Id > 0)
            {

                OncekiSicil = OkuId(paramSicil.Id);
                BasLog = OncekiSicil.GetLog();
            }

            OncekiSicil = new RhGuzergahCL();
            // From here on OncekiSicil refers to the caller's own object, so the link, audit and
            // id changes below are visible to the caller as well.
            OncekiSicil = paramSicil;

            // The first-record user and date are handed to SetDegisenlerBosalt by column name. On
            // an insert they are written through ColumnsInsert instead.
            OncekiSicil.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            OncekiSicil.SetDegisenlerBosalt("ILKKAYITTARIHI");

            OncekiSicil.SetDegisenler((OncekiSicil.LinkId = paramIstek.LinkNo));
            OncekiSicil.SetDegisenler((OncekiSicil.SonKayitKullaniciId = paramIstek.KullaniciId));
            OncekiSicil.SetDegisenler((OncekiSicil.SonKayitTarihi = paramIstek.SistemTarih));

            // Each link id that is 0 has its column name passed to SetDegisenlerBosalt, so a 0 is
            // treated as "no link" and not as a value to store.
            if (OncekiSicil.BvkSicilId == 0)
            {
                OncekiSicil.SetDegisenlerBosalt("BVKSICILID");
            }

            if (OncekiSicil.NumMahalleId == 0)
            {
                OncekiSicil.SetDegisenlerBosalt("MAHALEID");
            }

            if (OncekiSicil.NumCsbmId == 0)
            {
                OncekiSicil.SetDegisenlerBosalt("CSBMID");
            }

            if (OncekiSicil.NumBinaId == 0)
            {
                OncekiSicil.SetDegisenlerBosalt("BINAID");
            }

            if (OncekiSicil.NumBagimsizBolumId == 0)
            {
                OncekiSicil.SetDegisenlerBosalt("BAGIMSIZBOLUMID");
            }
            
            if (OncekiSicil.BvkSicilIdIlgiliMemur == 0)
            {
                OncekiSicil.SetDegisenlerBosalt("BVKSICILIDILGILIMEMUR");
            }

            if (OncekiSicil.BvkSicilIdDaireMemur == 0)
            {
                OncekiSicil.SetDegisenlerBosalt("BVKSICILIDDAIREMEMUR");
            }

            if (OncekiSicil.BvkSicilIdDuzenleyenMemur == 0)
            {
                OncekiSicil.SetDegisenlerBosalt("BVKSICILIDDUZENLEYENMEMUR");
            }

            if (OncekiSicil.BvkSicilIdOnaylayanMemur == 0)
            {
                OncekiSicil.SetDegisenlerBosalt("BVKSICILIDONAYLAYANMEMUR");
            }

            if (OncekiSicil.RhVerilisNedeniId == 0)
            {
                OncekiSicil.SetDegisenlerBosalt("RHVERILISNEDENID");
            }



            // The flag stays false until the UPDATE and the log have both gone through. If either
            // throws, the returned state never shows the record as saved.
            OncekiSicil.KayitEdildimi = false;

            VtBaglan VeriBaglanti = new VtBaglan();

            VeriBaglanti.Open();
            Log Log = new Log();


            Log.KentNesneId = paramIstek.KentNesneId;
            Log.LinkId = paramIstek.LinkNo;
            Log.Tablo = OncekiSicil.TabloAdi;

            // The insert path is taken only when the object is marked as not existing and its ID
            // is 0. Any other combination goes straight to the UPDATE below.
            if (!OncekiSicil.KayitVarmi && ObjeDonustur.KentLong(OncekiSicil.Id) == 0)
            {
                List<KentColumn> ColumnsUpdate = new List<KentColumn>();
                List<KentColumn> ColumnsInsert = new List<KentColumn>();

                // Type, year and code are passed as the key group, and IdArttirKeyArttir asks for
                // both a new ID and a new code within that group. The code the caller set is
                // therefore replaced by UiValue.
                ColumnsUpdate.Add(new KentColumn { ColAd = "KULLANIMTURU", ColValue = OncekiSicil.Tur });
                ColumnsUpdate.Add(new KentColumn { ColAd = "YILI", ColValue = OncekiSicil.Yili });
                ColumnsUpdate.Add(new KentColumn { ColAd = "KODU", ColValue = OncekiSicil.Kodu });


                // These columns are written only when the new row is created: the owner and the
                // first and last record audit stamps.
                ColumnsInsert.Add(new KentColumn { ColAd = "BVKSICILID", ColValue = OncekiSicil.BvkSicilId });
                ColumnsInsert.Add(new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId });
                ColumnsInsert.Add(new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih });
                ColumnsInsert.Add(new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId });
                ColumnsInsert.Add(new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih });

                KentIdReturn idResult = new KentIdReturn();
                idResult = VtIslem.VtDorlezaId("RHGUZERGAH", new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir, ColumnsUpdate, ColumnsInsert);

                // Setting Id here lets GetUpdate target the row that VtDorlezaId has just created.
                OncekiSicil.SetDegisenler((OncekiSicil.Id = idResult.PkValue));
                OncekiSicil.SetDegisenler((OncekiSicil.Kodu = ObjeDonustur.KentLong(idResult.UiValue)));
                KayitTipi = 1;

            }


            // The UPDATE runs for new records too, filling all remaining columns of the row
            // created above.
            SqlCum = OncekiSicil.GetUpdate();

            VeriBaglanti.CmdIslem.CommandText = SqlCum;
            VeriBaglanti.CmdIslem.ExecuteNonQuery();

            SonLog = OncekiSicil.GetLog();


            Log.TabloKayitId = OncekiSicil.Id;
            // KayitTipi is 1 for a new record and 2 for an update, cast to VtIslemTur to record
            // the kind of operation.
            Log.Islem = (VtIslemTur)KayitTipi;
            Log.VeriOncekiKayit = BasLog;
            Log.VeriSonrakiKayit = SonLog;
            Log.LogYaz();


            OncekiSicil.KayitEdildimi = true;
            VeriBaglanti.Close();
            return OncekiSicil;
        }

        /// <summary>
        /// Deletes a permit by ID and logs the deleted state. An ID of 0 or below does nothing and
        /// returns an empty object with IptalEdildimi left unset.
        /// </summary>
        public RhGuzergahCL Iptal(RhGuzergahCL paramSicil, ServisIstek paramIstek)
        {
            string SqlCum = "";
            string BasLog = "";
            RhGuzergahCL OncekiSicil = new RhGuzergahCL();



            // The current row is read before anything changes, so the log keeps the full record.
            // If the row is already gone, BasLog stays empty but the delete still runs.
            if (ObjeDonustur.KentLong(paramSicil.Id) > 0)
            {

                OncekiSicil = OkuId(paramSicil.Id);



                if (OncekiSicil.KayitVarmi)
                {
                    BasLog = OncekiSicil.GetLog();
                }
                VtBaglan VeriBaglanti = new VtBaglan();

                VeriBaglanti.Open();


                // Stamps the deleting user and time on the row just before it is removed.
                SqlCum = string.Format(@"UPDATE RHGUZERGAH
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramSicil.Id),
                    SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));



                try
                {
                    VtIslem.ExecuteNonQuery(SqlCum);

                }
                catch (OracleException ex)
                {
                    // If this stamp fails, the Oracle message is put on the caller's object, which
                    // is returned, and no delete takes place. The DELETE below is not inside the
                    // try, so its errors reach the caller.
                    paramSicil.SonucAciklama = ex.Message;
                    VeriBaglanti.Close();
                    return paramSicil;
                }


                SqlCum = "Delete FROM RHGUZERGAH WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramSicil.Id);
                VeriBaglanti.CmdIslem.CommandText = SqlCum;
                VeriBaglanti.CmdIslem.ExecuteNonQuery();


                // The log keeps the previous state as the before-snapshot and an empty
                // after-snapshot, marked as a delete.
                new Log
                {
                    KentNesneId = paramIstek.KentNesneId,
                    LinkId = paramIstek.LinkNo,
                    Tablo = OncekiSicil.TabloAdi,
                    TabloKayitId = OncekiSicil.Id,
                    Islem = VtIslemTur.Delete,
                    VeriOncekiKayit = BasLog,
                    VeriSonrakiKayit = ""
                }.LogYaz();



                // A fresh object with IptalEdildimi set is returned, so the caller receives no
                // data of the deleted record.
                OncekiSicil = new RhGuzergahCL();
                OncekiSicil.IptalEdildimi = true;
                VeriBaglanti.Close();
            }
            return OncekiSicil;
        }

        /// <summary>
        /// Moves to the first, previous, next or last code within one type and year, chosen by
        /// paramIslemTuru. For example, with codes 2, 5 and 9 and paramKodu 5, "KAYITONCEKI" gives
        /// 2 and "KAYITSONRAKI" gives 9. Only Kodu and KayitVarmi are filled, so the full record is
        /// read afterwards, for example through OkuKey.
        /// </summary>
        public RhGuzergahCL KayitKonumlan(string paramIslemTuru, Int64 paramTuru, Int64 paramYili, Int64 paramKodu)
        {
            RhGuzergahCL Cl = new RhGuzergahCL();
            VtBaglan VeriBaglanti = new VtBaglan();

            VeriBaglanti.Open();

            string SqlCum = "";

            if (paramIslemTuru == "KAYITILK")
            {
                SqlCum = "Select MIN(KODU) AS KODU FROM RHGUZERGAH WHERE ID > 0 AND  KODU > 0 AND YILI=" + SqlVtIslem.SqlKolonEkle(paramYili) + " AND KULLANIMTURU=" + SqlVtIslem.SqlKolonEkle(paramTuru);

            }
            if (paramIslemTuru == "KAYITONCEKI")
            {
                // Unlike the other three queries, KAYITONCEKI has no KODU > 0 filter. A result of
                // 0 or below still leaves KayitVarmi unset.
                SqlCum = "Select MAX(KODU) AS KODU FROM RHGUZERGAH WHERE ID > 0 AND  KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu) + " AND YILI=" + SqlVtIslem.SqlKolonEkle(paramYili) + " AND KULLANIMTURU=" + SqlVtIslem.SqlKolonEkle(paramTuru);
            }
            if (paramIslemTuru == "KAYITSONRAKI")
            {
                SqlCum = "Select MIN(KODU) AS KODU FROM RHGUZERGAH WHERE ID > 0 AND  KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu) + " AND YILI=" + SqlVtIslem.SqlKolonEkle(paramYili) + " AND KULLANIMTURU=" + SqlVtIslem.SqlKolonEkle(paramTuru);
            }
            if (paramIslemTuru == "KAYITSON")
            {
                SqlCum = "Select MAX(KODU) AS KODU FROM RHGUZERGAH WHERE ID > 0 AND  KODU > 0 AND YILI=" + SqlVtIslem.SqlKolonEkle(paramYili) + " AND KULLANIMTURU=" + SqlVtIslem.SqlKolonEkle(paramTuru);
            }

            VeriBaglanti.CmdIslem.CommandText = SqlCum;
            OracleDataReader dr = VeriBaglanti.CmdIslem.ExecuteReader();
            // MIN or MAX over no matching rows returns one row holding NULL. This is what happens
            // past the first or last record, and KayitVarmi is set only when the converted code is
            // above 0.
            if (dr.HasRows && dr.Read())
            {
                Cl.Kodu = ObjeDonustur.KentLong(dr["KODU"]);
                if (Cl.Kodu > 0)
                {
                    Cl.KayitVarmi = true;
                }
            }

            dr.Dispose();
            dr.Close();


            VeriBaglanti.Close();
            return Cl;
        }

    }
}
