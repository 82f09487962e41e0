/*
 * Reads, saves and deletes workplace licence rows in the RHISYERI table and their SMS rows in
 * RHSMS, building SQL text with SqlVtIslem.SqlKolonEkle and running it through VtIslem or a
 * VtBaglan connection. The list methods return raw DataTable or DataSet results, while OkuId fills
 * an RhIsyeriCL object and pulls in related records through other CI classes. OkuKey, OkuSonKod
 * and KayitKonumlan work on the per-type code KODU, scoped by YILI or not depending on a flag, and
 * OkuKey hands the found ID to OkuId. Kayit and SmsKayit insert a skeleton row when the object is
 * new and then write the tracked changes with the object's own GetUpdate, so the object must carry
 * its change set before the call. Iptal reads the row for a before-image, stamps it, deletes it
 * and writes a log entry.
 */
using System.Data;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using BireyKurum.Lib.CLib;
using BireyKurum.WS.CIslem;
using Numarataj.Lib.CLib;
using Numarataj.WS;
using Numarataj.WS.CIslem;
using Oracle.DataAccess.Client;
using SabitTanitimlar.WS.CIslem;
using System.Collections.Generic;
using System.Data.Common;
using ZabitaRuhsat.Lib.CLib;
namespace ZabitaRuhsat.WS.CIslem 
{
	/// <summary>
	/// Holds no fields, so each call builds its own SQL and opens any connection it needs, and an
	/// instance can be created per call.
	/// </summary>
	public class RhIsyeriCI 
	{

        /// <summary>
        /// Returns a one-table DataSet for printing the licence with ID paramRaporID, with firm,
        /// activity, type and owner columns added next to every RHISYERI column.
        /// </summary>
        public DataSet RuhsatYazdir(long paramRaporID)
        {
            DataSet ds = new DataSet();
            // The (+) markers are Oracle outer joins, so a missing owner, unit or activity still
            // yields the licence row with NULL in those columns; RHTUR has no (+), so a row whose
            // RHTURID has no match in RHTUR is dropped. The sub-select looks up the secondary
            // activity name from SBTFAALIYETTURUIDTALI, and the birth date and tax number are
            // turned into text for the report.
            string sqlIfade = @"SELECT   A.*,A.ADI AS FIRMAUNVANI,C.ADI AS FALIYETTURUADI,(SELECT ADI FROM SBTFAALIYETTURU WHERE ID=SBTFAALIYETTURUIDTALI) AS FALIYETTALIADI,T.ADI AS TUR,B.ADI AS SICILADI,B.SOYADI AS SICILSOYADI,B.DOGUMYERI AS SICILDOGUMYER,TO_CHAR(B.DOGUMTARIHI,'DD.MM.YYYY') AS SICILDOGUMTARIH,B.BABAADI AS SICILBABAADI,B.TCKIMLIKNO AS SICILTCKIMLIKNO,TO_CHAR(B.VERGINO) AS SICILVERGINO
                            
            FROM RHISYERI A,BVKSICIL B,SBTFAALIYETTURU C,NUMBAGIMSIZBOLUM D,RHTUR T
            WHERE A.BVKSICILID=B.ID(+) AND A.BAGIMSIZBOLUMID=D.ID(+) AND A.SBTFAALIYETTURUID=C.ID(+) AND A.RHTURID=T.ID "
                                + " " + " AND A.ID=" + SqlVtIslem.SqlKolonEkle(paramRaporID)
                                 + "ORDER BY A.YILI,A.KODU DESC";
            DataTable dt = new DataTable("RHISYERI");
            dt = VtIslem.ExecuteReader(sqlIfade);
            // Sets the name on whatever table ExecuteReader returned, since the table made just
            // above is replaced by the call; consumers of the DataSet find it under RHISYERI.
            dt.TableName = "RHISYERI";
            ds.Tables.Add(dt);

            return ds;
        }

        /// <summary>
        /// Lists the other active licences registered at one independent unit, for checking whether
        /// an address already holds a licence.
        /// </summary>
        public System.Data.DataTable AdresRuhsatKontrol(long paramId, long paramBagimsizBolumID)
        {

            // NVL turns a NULL RUHSATIPTAL into 0, so rows never marked as cancelled count as
            // active alongside rows holding 0.
            string sqlIfade = @"SELECT R.*,RT.ADI AS RUHSATTUR FROM RHISYERI R,RHTUR RT WHERE R.RHTURID=RT.ID AND R.ID>0 AND NVL(R.RUHSATIPTAL,0)=0";
            // When an existing licence is edited its own ID is excluded so it does not match
            // itself; with paramId 0 for a new record nothing is excluded. For example paramId 15
            // and unit 40 return every active licence at unit 40 except row 15.
            if(paramId>0)
            {
                sqlIfade = sqlIfade + "  AND R.ID!=" + SqlVtIslem.SqlKolonEkle(paramId);
            }
            // The unit filter is always added, so the result is limited to a single
            // BAGIMSIZBOLUMID.
            sqlIfade = sqlIfade +"  AND R.BAGIMSIZBOLUMID="+ SqlVtIslem.SqlKolonEkle(paramBagimsizBolumID);


            
            DataTable sonuclar = new DataTable("RHISYERI");
            sonuclar = VtIslem.ExecuteReader(sqlIfade);
            sonuclar.TableName = "RHISYERI";
            return sonuclar;
        }

        /// <summary>
        /// Returns all licences linked to the BVKSICIL record paramSicilID, with a few summary
        /// columns, in one table named RHISYERI.
        /// </summary>
        public DataSet OncekiRuhsatListesi(long paramSicilID)
        {
            DataSet ds = new DataSet();
            string sqlIfade = @"SELECT A.ID,A.KODU,A.VERILISTARIH,A.YILI,B.TCKIMLIKNO,B.YETKILISI,A.ADI AS FIRMAADI,C.ADI AS FALIYETTURUADI,
                            T.ADI as TUR,A.ISYERIADRES
            FROM RHISYERI A,BVKSICIL B,SBTFAALIYETTURU C,NUMBAGIMSIZBOLUM D,RHTUR T
	        WHERE A.BVKSICILID=B.ID(+) AND A.BAGIMSIZBOLUMID=D.ID(+) AND A.SBTFAALIYETTURUID=C.ID(+) AND A.RHTURID=T.ID"
                                + "  AND A.BVKSICILID=" + SqlVtIslem.SqlKolonEkle(paramSicilID)
                                + "ORDER BY A.YILI,A.KODU DESC";
            DataTable dt = new DataTable("RHISYERI");
            dt = VtIslem.ExecuteReader(sqlIfade);
            dt.TableName = "RHISYERI";
            ds.Tables.Add(dt);

            return ds;
        }

        /// <summary>
        /// Returns the accrual and collection detail rows of one declaration from the view
        /// V_BVKTAHAKKUKTAHSILATDETAY, adding the declaration type name through the database
        /// function FN_BVKBEYANTIPIADI; the table is named RHISYERI even though its rows come from
        /// the view.
        /// </summary>
        public DataSet TahakkukListesi(long paramBeyanID)
        {
            DataSet ds = new DataSet();
            string sqlIfade = @"SELECT A.*,FN_BVKBEYANTIPIADI(A.BEYANTIPI) AS BEYANADI 
            FROM  V_BVKTAHAKKUKTAHSILATDETAY A
            where A.BVKBEYANID=" + SqlVtIslem.SqlKolonEkle(paramBeyanID);
           
            DataTable dt = new DataTable("RHISYERI");
            dt = VtIslem.ExecuteReader(sqlIfade);
            dt.TableName = "RHISYERI";
            ds.Tables.Add(dt);
            return ds;
        }

       

        /// <summary>
        /// Returns the RHSMS rows stored for one licence and one SMS kind, oldest first by
        /// first-record time; SmsKayit writes these rows with the same RUHSATID and TUR columns.
        /// </summary>
        public DataTable RuhsatSmsListesi(int paramTur,long paramId)
        {

            string sqlIfade = "SELECT * FROM RHSMS" + "  WHERE TUR=" + SqlVtIslem.SqlKolonEkle(paramTur)
                   + "  AND RUHSATID=" + SqlVtIslem.SqlKolonEkle(paramId)
              + "ORDER BY ILKKAYITTARIHI";
            
            DataTable sonuclar = new DataTable("RHSMS");
            sonuclar = VtIslem.ExecuteReader(sqlIfade);
            sonuclar.TableName = "RHSMS";
            return sonuclar;
        }

        /// <summary>
        /// Loads one licence by ID into an RhIsyeriCL and fills its linked records; on no match, or
        /// for an ID of 0 or below, it returns a fresh object whose KayitVarmi is left as
        /// constructed.
        /// </summary>
        public RhIsyeriCL OkuId(long id)
        {
            RhIsyeriCL sonuc = new RhIsyeriCL();
            // SERVISKULLANICI is outer joined so the row is found even when no user holds the
            // lock; KILITLEYENKULLANICIADI is then NULL.
            string sqlIfade = "Select A.*,B.ADI AS KILITLEYENKULLANICIADI FROM RHISYERI A,SERVISKULLANICI B WHERE A.KILITKULLANICIID=B.ID(+) AND A.ID > 0  AND A.ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable sonuclar = null;
            sonuclar = VtIslem.ExecuteReader(sqlIfade);
                    
                   // The body runs once per returned row; with several rows, each later row
                   // overwrites the fields set by the one before.
                   if( sonuclar.Rows.Count>0)
                     for (int i = 0; i < sonuclar.Rows.Count; i++)
                    {
                        sonuc.KayitVarmi = true;
                        // The raw result table is kept on the object in DsBilgi next to the typed
                        // fields.
                        sonuc.DsBilgi.Tables.Add(sonuclar);
                        // Each value is assigned and passed to SetDegisenler in the same
                        // expression; Kayit later removes columns from this set by name with
                        // SetDegisenlerBosalt before GetUpdate builds the UPDATE.
                        sonuc.SetDegisenler(sonuc.Id = Kent.Common.ObjeDonustur.KentDbLong(sonuclar.Rows[i]["ID"]));
                        sonuc.SetDegisenler(sonuc.Yili = Kent.Common.ObjeDonustur.KentDbLong(sonuclar.Rows[i]["YILI"]));
                        sonuc.SetDegisenler(sonuc.Kodu = Kent.Common.ObjeDonustur.KentDbLong(sonuclar.Rows[i]["KODU"]));
                        sonuc.SetDegisenler(sonuc.Tur = Kent.Common.ObjeDonustur.KentDbLong(sonuclar.Rows[i]["RHTURID"]));
                        // Each linked lookup below is a separate call into another CI class, so
                        // loading one licence issues several further reads.
                        sonuc.SetDegisenler(sonuc.RuhsatTurBilgisi = new TntRhTurCI().OkuId(Kent.Common.ObjeDonustur.KentDbLong(sonuclar.Rows[i]["RHTURID"])));
                        sonuc.SetDegisenler(sonuc.VerilisTarihi = Kent.Common.ObjeDonustur.KentDbDate(sonuclar.Rows[i]["VERILISTARIH"]));
                        sonuc.SetDegisenler(sonuc.Adi = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["ADI"]));
                        sonuc.SetDegisenler(sonuc.GecerlilikTarihi = Kent.Common.ObjeDonustur.KentDbDate(sonuclar.Rows[i]["GECERLILIKTARIH"]));
                        sonuc.SetDegisenler(sonuc.BvkSicilId = Kent.Common.ObjeDonustur.KentDbLong(sonuclar.Rows[i]["BVKSICILID"]));
                        sonuc.SetDegisenler(sonuc.IsyeriSahibininAdresi = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["ISYERISAHIPADRES"]));
                        sonuc.SetDegisenler(sonuc.IsyeriYetkilisi = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["ISYERIYETKILISI"]));
                        sonuc.SetDegisenler(sonuc.NumMahalleId = Kent.Common.ObjeDonustur.KentDbLong(sonuclar.Rows[i]["MAHALEID"]));
                        sonuc.SetDegisenler(sonuc.NumCsbmId = Kent.Common.ObjeDonustur.KentDbLong(sonuclar.Rows[i]["CSBMID"]));
                        sonuc.SetDegisenler(sonuc.NumBinaId = Kent.Common.ObjeDonustur.KentDbLong(sonuclar.Rows[i]["BINAID"]));
                        sonuc.SetDegisenler(sonuc.NumBagimsizBolumId = Kent.Common.ObjeDonustur.KentDbLong(sonuclar.Rows[i]["BAGIMSIZBOLUMID"]));
                        sonuc.SetDegisenler(sonuc.BagimsizBolumBilgisi = new NumBagimsizBolumCI().OkuId(Kent.Common.ObjeDonustur.KentDbLong(sonuclar.Rows[i]["BAGIMSIZBOLUMID"])));
                        // A missing unit is replaced by an empty NumBagimsizBolumCL so callers can
                        // read its members without a null check; the same is done below for the
                        // transfer, both activity, issue reason, four officer and class lookups,
                        // but not for RuhsatTurBilgisi, SicilBilgisi or RuhsatBasvuruBilgileri.
                        if (sonuc.BagimsizBolumBilgisi == null)
                        {
                            sonuc.BagimsizBolumBilgisi = new NumBagimsizBolumCL();
                        }
                        // DevirBul is called with this licence's own ID to find its transfer
                        // record.
                        sonuc.SetDegisenler(sonuc.RuhsatDevirBilgisi = new RhIsyeriDevirCI().DevirBul(Kent.Common.ObjeDonustur.KentDbLong(sonuclar.Rows[i]["ID"])));
                        if (sonuc.RuhsatDevirBilgisi == null)
                        {
                            sonuc.RuhsatDevirBilgisi = new RhIsyeriDevirCL();
                        }
                        sonuc.SetDegisenler(sonuc.SbtFaliyetTuruId = Kent.Common.ObjeDonustur.KentDbLong(sonuclar.Rows[i]["SBTFAALIYETTURUID"]));
                        sonuc.SetDegisenler(sonuc.FaliyetTuruBilgisi = new SbtFaaliyetTuruCI().OkuId(Kent.Common.ObjeDonustur.KentDbLong(sonuclar.Rows[i]["SBTFAALIYETTURUID"])));
                        if (sonuc.FaliyetTuruBilgisi == null)
                        {
                            sonuc.FaliyetTuruBilgisi = new SabitTanitimlar.Lib.CLib.SbtFaaliyetTuruCL();
                        }
						// The secondary activity goes through the same SbtFaaliyetTuruCI lookup as
						// the main one, only keyed by SBTFAALIYETTURUIDTALI.
						sonuc.SetDegisenler(sonuc.FaliyetTuruTaliBilgisi = new SbtFaaliyetTuruCI().OkuId(Kent.Common.ObjeDonustur.KentDbLong(sonuclar.Rows[i]["SBTFAALIYETTURUIDTALI"])));
                        if (sonuc.FaliyetTuruTaliBilgisi == null)
                        {
                            sonuc.FaliyetTuruTaliBilgisi = new SabitTanitimlar.Lib.CLib.SbtFaaliyetTuruCL();
                        }
                        sonuc.SetDegisenler(sonuc.SbtFaliyetTuruTaliId = Kent.Common.ObjeDonustur.KentDbLong(sonuclar.Rows[i]["SBTFAALIYETTURUIDTALI"]));
                        sonuc.SetDegisenler(sonuc.Alani = Kent.Common.ObjeDonustur.KentDbDecimal(sonuclar.Rows[i]["ALANI"]));
                        sonuc.SetDegisenler(sonuc.Parsel = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["PARSEL"]));
                        sonuc.SetDegisenler(sonuc.Ada = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["ADA"]));
                        sonuc.SetDegisenler(sonuc.Pafta = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["PAFTA"]));
                        sonuc.SetDegisenler(sonuc.Blok = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["BLOK"]));
                        sonuc.SetDegisenler(sonuc.EvTelefonu = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["EVTEL"]));
                        sonuc.SetDegisenler(sonuc.IsTelefonu = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["ISTEL"]));
						sonuc.SetDegisenler(sonuc.Faxs = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["FAKS"]));
                        sonuc.SetDegisenler(sonuc.EPosta = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["EPOSTA"]));
                        sonuc.SetDegisenler(sonuc.SicilBilgisi = new BvkSicilCI().OkuId(Kent.Common.ObjeDonustur.KentDbLong(sonuclar.Rows[i]["BVKSICILID"])));
                        sonuc.SetDegisenler(sonuc.GsmTelefon = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["GSM"])); 
                        sonuc.SetDegisenler(sonuc.WebAdresi = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["WEB"])); 
                        sonuc.SetDegisenler(sonuc.KapanmaSaati = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["KAPANMASAAT"])); 
                        sonuc.SetDegisenler(sonuc.AcilisSaati = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["ACILISSAAT"])); 
						sonuc.SetDegisenler(sonuc.RhVerilisNedeniId = Kent.Common.ObjeDonustur.KentDbLong(sonuclar.Rows[i]["RHVERILISNEDENID"])); 
                        sonuc.SetDegisenler(sonuc.VeilisNedeniBilgisi = new TntRhVerilisNedenCI().OkuId(Kent.Common.ObjeDonustur.KentDbLong(sonuclar.Rows[i]["RHVERILISNEDENID"])));
                        if (sonuc.VeilisNedeniBilgisi == null)
                        {
                            sonuc.VeilisNedeniBilgisi = new TntRhVerilisNedenCL();
                        }
						sonuc.SetDegisenler(sonuc.KullanilanToplamMotorGucu = Kent.Common.ObjeDonustur.KentDbDecimal(sonuclar.Rows[i]["KULTOPLAMMOTORGUC"])); 
						sonuc.SetDegisenler(sonuc.KullanilanToplamMotorGucuChp = Kent.Common.ObjeDonustur.KentDbDecimal(sonuclar.Rows[i]["KULTOPLAMMOTORGUCHP"])); 
						sonuc.SetDegisenler(sonuc.BvkSicilIdIlgiliMemur = Kent.Common.ObjeDonustur.KentDbLong(sonuclar.Rows[i]["BVKSICILIDILGILIMEMUR"])); 
						sonuc.SetDegisenler(sonuc.BvkSicilIdDaireMemur = Kent.Common.ObjeDonustur.KentDbLong(sonuclar.Rows[i]["BVKSICILIDDAIREMEMUR"])); 
						sonuc.SetDegisenler(sonuc.BvkSicilIdDuzenleyenMemur = Kent.Common.ObjeDonustur.KentDbLong(sonuclar.Rows[i]["BVKSICILIDDUZENLEYENMEMUR"])); 
						sonuc.SetDegisenler(sonuc.BvkSicilIdOnaylayanMemur = Kent.Common.ObjeDonustur.KentDbLong(sonuclar.Rows[i]["BVKSICILIDONAYLAYANMEMUR"])); 
						sonuc.SetDegisenler(sonuc.IlgiliMemurUnvan = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["ILGILIMEMURUNVAN"])); 
						sonuc.SetDegisenler(sonuc.DaireMemurUnvan = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["DAIREMEMURUNVAN"])); 
						sonuc.SetDegisenler(sonuc.DuzenleyenMemurUnvan = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["DUZENLEYENMEMURUNVAN"])); 
						sonuc.SetDegisenler(sonuc.OnaylayanMemurUnvan = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["ONAYLAYANMEMURUNVAN"])); 
                        // Each of the four officer roles holds a BVKSICIL ID and a title column,
                        // and each ID is looked up with BvkSicilCI in turn.
                        sonuc.SetDegisenler(sonuc.SicilIlgiliMemurBilgisi = new BvkSicilCI().OkuId(Kent.Common.ObjeDonustur.KentDbLong(sonuclar.Rows[i]["BVKSICILIDILGILIMEMUR"])));
                        if (sonuc.SicilIlgiliMemurBilgisi == null)
                        {
                            sonuc.SicilIlgiliMemurBilgisi = new BvkSicilCL();
                        }
                        sonuc.SetDegisenler(sonuc.SicilDaireMemurBilgisi = new BvkSicilCI().OkuId(Kent.Common.ObjeDonustur.KentDbLong(sonuclar.Rows[i]["BVKSICILIDDAIREMEMUR"])));
                        if (sonuc.SicilDaireMemurBilgisi == null)
                        {
                            sonuc.SicilDaireMemurBilgisi = new BvkSicilCL();
                        }
                        sonuc.SetDegisenler(sonuc.SicilDuzenleyenMemurBilgisi = new BvkSicilCI().OkuId(Kent.Common.ObjeDonustur.KentDbLong(sonuclar.Rows[i]["BVKSICILIDDUZENLEYENMEMUR"])));
                        if (sonuc.SicilDuzenleyenMemurBilgisi == null)
                        {
                            sonuc.SicilDuzenleyenMemurBilgisi = new BvkSicilCL();
                        }
                        sonuc.SetDegisenler(sonuc.SicilOnaylayanMemurBilgisi = new BvkSicilCI().OkuId(Kent.Common.ObjeDonustur.KentDbLong(sonuclar.Rows[i]["BVKSICILIDONAYLAYANMEMUR"])));
                        if (sonuc.SicilOnaylayanMemurBilgisi == null)
                        {
                            sonuc.SicilOnaylayanMemurBilgisi = new BvkSicilCL();
                        }
                        sonuc.SetDegisenler(sonuc.RuhsatIptal = Kent.Common.ObjeDonustur.KentDbLong(sonuclar.Rows[i]["RUHSATIPTAL"]));
						sonuc.SetDegisenler(sonuc.IptalNedeni = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["IPTALNEDENI"])); 
						sonuc.SetDegisenler(sonuc.DilekceTarihi = Kent.Common.ObjeDonustur.KentDbDate(sonuclar.Rows[i]["DILEKCETARIHI"])); 
						sonuc.SetDegisenler(sonuc.KararTarihi = Kent.Common.ObjeDonustur.KentDbDate(sonuclar.Rows[i]["KARARTARIHI"])); 
						sonuc.SetDegisenler(sonuc.KararNo = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["KARARNO"])); 
						sonuc.SetDegisenler(sonuc.HarcTutari = Kent.Common.ObjeDonustur.KentDbDecimal(sonuclar.Rows[i]["HARCTUTARI"])); 
						sonuc.SetDegisenler(sonuc.MakbuzTarihi = Kent.Common.ObjeDonustur.KentDbDate(sonuclar.Rows[i]["MAKBUZTARIHI"])); 
						sonuc.SetDegisenler(sonuc.MakbuzNo = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["MAKBUZNO"])); 
						sonuc.SetDegisenler(sonuc.Depo1 = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["DEPO1"])); 
						sonuc.SetDegisenler(sonuc.Depo2 = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["DEPO2"])); 
						sonuc.SetDegisenler(sonuc.Depo3 = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["DEPO3"])); 
						sonuc.SetDegisenler(sonuc.Depo4 = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["DEPO4"])); 
						sonuc.SetDegisenler(sonuc.Depo5 = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["DEPO5"])); 
						sonuc.SetDegisenler(sonuc.Depo6 = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["DEPO6"])); 
						sonuc.SetDegisenler(sonuc.YaniciMadde1 = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["YANICI1"])); 
						sonuc.SetDegisenler(sonuc.YaniciMadde2 = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["YANICI2"])); 
						sonuc.SetDegisenler(sonuc.YaniciMadde3 = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["YANICI3"])); 
						sonuc.SetDegisenler(sonuc.YaniciMadde4 = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["YANICI4"])); 
						sonuc.SetDegisenler(sonuc.YaniciMadde5 = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["YANICI5"])); 
						sonuc.SetDegisenler(sonuc.YaniciMadde6 = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["YANICI6"])); 
						sonuc.SetDegisenler(sonuc.GayriSihhi = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["GAYRISIHHI"])); 
						sonuc.SetDegisenler(sonuc.Sihhi = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["SIHHI"])); 
						sonuc.SetDegisenler(sonuc.FaliyetAciklamasi = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["FALIYETACIKLAMA"])); 
						sonuc.SetDegisenler(sonuc.RhIsyeriSinifiId = Kent.Common.ObjeDonustur.KentDbLong(sonuclar.Rows[i]["RHISYERISINIFIID"])); 
                        sonuc.SetDegisenler(sonuc.IsyeriSinifiBilgisi = new TntRhIsyeriSinifiCI().OkuId(Kent.Common.ObjeDonustur.KentDbLong(sonuclar.Rows[i]["RHISYERISINIFIID"])));
                        if (sonuc.IsyeriSinifiBilgisi == null)
                        {
                            sonuc.IsyeriSinifiBilgisi = new TntRhIsyeriSinifiCL();
                        }
						sonuc.SetDegisenler(sonuc.RhIsyeriId = Kent.Common.ObjeDonustur.KentDbLong(sonuclar.Rows[i]["RHISYERID"])); 
						sonuc.SetDegisenler(sonuc.BvkBeyanId = Kent.Common.ObjeDonustur.KentDbLong(sonuclar.Rows[i]["BVKBEYANID"])); 
						sonuc.SetDegisenler(sonuc.IsyeriAdresi = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["ISYERIADRES"])); 
						sonuc.SetDegisenler(sonuc.NaceKodu = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["NACEKODU"])); 
						sonuc.SetDegisenler(sonuc.UmumiAcik = Kent.Common.ObjeDonustur.KentDbLong(sonuclar.Rows[i]["UMUMAACIK"])); 
						// RHBASVURUID is not copied to a separate property here; only the
						// application record loaded from it is kept.
						sonuc.SetDegisenler(sonuc.RuhsatBasvuruBilgileri = new RhBasvuruCI().OkuId(Kent.Common.ObjeDonustur.KentDbLong(sonuclar.Rows[i]["RHBASVURUID"]))); 
						// Lock state comes from KILITKULLANICIID, KILIT and KILITTARIH, with the
						// user name taken from the joined SERVISKULLANICI row.
						sonuc.SetDegisenler(sonuc.KilitleyenKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(sonuclar.Rows[i]["KILITKULLANICIID"])); 
						sonuc.SetDegisenler(sonuc.KilitleyenKullaniciAdi = Kent.Common.ObjeDonustur.KentDbString(sonuclar.Rows[i]["KILITLEYENKULLANICIADI"])); 
						sonuc.SetDegisenler(sonuc.Kilit = Kent.Common.ObjeDonustur.KentDbInt(sonuclar.Rows[i]["KILIT"])); 
						sonuc.SetDegisenler(sonuc.KilitlemeTarihi = Kent.Common.ObjeDonustur.KentDbDate(sonuclar.Rows[i]["KILITTARIH"])); 
						sonuc.SetDegisenler(sonuc.IlkKayitKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(sonuclar.Rows[i]["ILKKAYITKULLANICIID"])); 
						sonuc.SetDegisenler(sonuc.SonKayitKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(sonuclar.Rows[i]["SONKAYITKULLANICIID"])); 
						sonuc.SetDegisenler(sonuc.IlkKayitTarihi = Kent.Common.ObjeDonustur.KentDbDate(sonuclar.Rows[i]["ILKKAYITTARIHI"])); 
						sonuc.SetDegisenler(sonuc.SonKayitTarihi = Kent.Common.ObjeDonustur.KentDbDate(sonuclar.Rows[i]["SONKAYITTARIHI"])); 
						sonuc.SetDegisenler(sonuc.LinkId = Kent.Common.ObjeDonustur.KentDbLong(sonuclar.Rows[i]["LINKID"])); 
                    }

            return sonuc;

        }

        /// <summary>
        /// Finds a licence by its business key of type and code, plus year unless
        /// paramHerYilArtisOlmasin is 1, and then loads it fully through OkuId.
        /// </summary>
        public RhIsyeriCL OkuKey(int paramHerYilArtisOlmasin, long tur, long yil, long kodu)
        {
            RhIsyeriCL sonuc = new RhIsyeriCL();
            string sqlIfade = "SELECT ID FROM RHISYERI WHERE ID > 0 AND  RHTURID = " + SqlVtIslem.SqlKolonEkle(tur);
                          
            // With the flag at 1 codes are numbered across years, so the year is not part of the
            // key; any other value adds YILI. For type 3 and code 12 with the flag at 1, a code-12
            // row of type 3 matches whatever its year.
            if (paramHerYilArtisOlmasin != 1)
            {
                sqlIfade = sqlIfade + " AND YILI= " + SqlVtIslem.SqlKolonEkle(yil);
            }
            sqlIfade = sqlIfade +" AND KODU= " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable sonuclar = null;
            sonuclar = VtIslem.ExecuteReader(sqlIfade);
            // Each matching ID is loaded in turn and the last one is returned; with no match the
            // empty RhIsyeriCL made at the start comes back.
            if (sonuclar.Rows.Count>0)
                    for (int i = 0; i < sonuclar.Rows.Count; i++)
                    {
                        sonuc = OkuId(Kent.Common.ObjeDonustur.KentLong(sonuclar.Rows[i]["ID"]));
                    }

            return sonuc;
        }


        /// <summary>
        /// Bu fonksiyon max+1 yapar. 
        /// </summary>
        public long OkuSonKod(int paramHerYilArtisOlmasin, long paramTur, long Yil)
        {
            // Returns the next free code for a licence type, the highest KODU above 0 plus one, on
            // its own connection that is closed before returning. For existing codes 1, 4 and 7
            // the result is 8; with no rows NVL turns the NULL maximum into 0 and the result is 1.
            RhIsyeriCL sonuc = new RhIsyeriCL();
            VtBaglan bgl = new VtBaglan();
            bgl.Open();
            long enSonId = 0;
            string sqlIfade = "Select NVL(MAX(KODU),0)+1 AS SONKODU FROM RHISYERI WHERE ID > 0 AND KODU > 0" + " " + "AND RHTURID=" + SqlVtIslem.SqlKolonEkle(paramTur);
            // As in OkuKey, the flag 1 counts codes over all years, and any other value restarts
            // numbering for each YILI.
            if (paramHerYilArtisOlmasin != 1)
            {
                sqlIfade = sqlIfade +  " AND YILI=" + SqlVtIslem.SqlKolonEkle(Yil);
            }
            bgl.CmdIslem.CommandText = sqlIfade;
            OracleDataReader dr = bgl.CmdIslem.ExecuteReader();
            // An aggregate query returns one row, so the read sets enSonId; the 0 set above is
            // kept only if nothing is read.
            if (dr.HasRows)
            {
                if (dr.Read())
                {
                    enSonId = Kent.Common.ObjeDonustur.KentLong(dr["SONKODU"]);
                }
            }
            dr.Dispose();
            dr.Close();
            bgl.Close();
            return enSonId;
        }

        /// <summary>
        ///Kayıt yapmadan önce nesneyi O id ile çağırın. Bu fonksiyon nesneyi ID ile veri tabanında arar. Bulduysa update yapar bulamadıysa insert yapar. 
        /// </summary>
        public RhIsyeriCL Kayit(RhIsyeriCL paramSicil,ServisIstek paramIstek)
        {
            string sqlIfade = "";
            RhIsyeriCL oncekiKayit = new RhIsyeriCL();
            // When the object is marked as existing with a positive ID, the stored row is read
            // again and GetLog is called on it before saving.
            if (paramSicil.KayitVarmi && paramSicil.Id > 0)
            {
                oncekiKayit = OkuId(paramSicil.Id);
                oncekiKayit.GetLog();
            }
            RhIsyeriCL sonuclar = new RhIsyeriCL();
            // sonuclar refers to the same object as paramSicil, so every change below, including
            // the new Id and Kodu, is also seen by the caller.
            sonuclar = paramSicil;
            // The first-record audit columns are taken out of the change set so the UPDATE never
            // overwrites them; for a new row the insert below sets them once.
            sonuclar.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            sonuclar.SetDegisenlerBosalt("ILKKAYITTARIHI");
            // LinkId and the last-record user and time are taken from the request on every save.
            sonuclar.SetDegisenler(sonuclar.LinkId = paramIstek.LinkNo);
            sonuclar.SetDegisenler(sonuclar.SonKayitKullaniciId = paramIstek.KullaniciId);
            sonuclar.SetDegisenler( sonuclar.SonKayitTarihi = paramIstek.SistemTarih);

            // A 0 in a link field means no link: the column is left out of the UPDATE instead of
            // writing 0, so its stored value stays as it was, NULL on a row just inserted. The
            // same rule is applied to each of the ID fields that follow.
            if (sonuclar.BvkSicilId == 0)
            {
                sonuclar.SetDegisenlerBosalt("BVKSICILID");
            }
            if (sonuclar.NumMahalleId == 0)
            {
                sonuclar.SetDegisenlerBosalt("MAHALEID");
            }
            if (sonuclar.NumCsbmId == 0)
            {
                sonuclar.SetDegisenlerBosalt("CSBMID");
            }
            if (sonuclar.NumBinaId == 0)
            {
                sonuclar.SetDegisenlerBosalt("BINAID");
            }
            if (sonuclar.NumBagimsizBolumId == 0)
            {
                sonuclar.SetDegisenlerBosalt("BAGIMSIZBOLUMID");
            }
            if (sonuclar.SbtFaliyetTuruId == 0)
            {
                sonuclar.SetDegisenlerBosalt("SBTFAALIYETTURUID");
            }
            if (sonuclar.SbtFaliyetTuruTaliId == 0)
            {
                sonuclar.SetDegisenlerBosalt("SBTFAALIYETTURUIDTALI");
            }
            if (sonuclar.BvkSicilIdIlgiliMemur == 0)
            {
                sonuclar.SetDegisenlerBosalt("BVKSICILIDILGILIMEMUR");
            }
            if (sonuclar.BvkSicilIdDaireMemur == 0)
            {
                sonuclar.SetDegisenlerBosalt("BVKSICILIDDAIREMEMUR");
            }
            if (sonuclar.BvkSicilIdDuzenleyenMemur == 0)
            {
                sonuclar.SetDegisenlerBosalt("BVKSICILIDDUZENLEYENMEMUR");
            }
            if (sonuclar.BvkSicilIdOnaylayanMemur == 0)
            {
                sonuclar.SetDegisenlerBosalt("BVKSICILIDONAYLAYANMEMUR");
            }
             
				
   if (sonuclar.RhIsyeriSinifiId == 0)
            {
                sonuclar.SetDegisenlerBosalt("RHISYERISINIFIID");
				 }
	if (sonuclar.RhVerilisNedeniId == 0)
            {
                sonuclar.SetDegisenlerBosalt("RHVERILISNEDENID");
		     }				 
				
	if (sonuclar.RhIsyeriId == 0)
            {
                sonuclar.SetDegisenlerBosalt("RHISYERID");
            }
			

            // KayitEdildimi stays false if any statement below throws, and is set true only after
            // the UPDATE has run.
            sonuclar.KayitEdildimi = false;
            VtBaglan bgl = new VtBaglan();
            bgl.Open();
                        // A new row is created only when the object is not marked as existing and
                        // its ID is 0; an object with KayitVarmi false but a positive ID goes
                        // straight to the UPDATE.
                        if (!sonuclar.KayitVarmi && (Kent.Common.ObjeDonustur.KentLong(sonuclar.Id) == 0))
            {
                 
                KentIdReturn kenReturn = new KentIdReturn();
                // IdArttirKeyArttir assigns the key and code from the current maximum, scoped by RHTURID,
                // YILI and KODU. The row starts with the owner and both audit stamps. The
                // remaining fields come from the UPDATE that follows.
                kenReturn = VtIslem.VtDorlezaId("RHISYERI", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir, (new List<KentColumn>() {
                                                        new KentColumn() { ColAd = "RHTURID", ColValue = sonuclar.Tur}
                            ,new KentColumn() { ColAd = "YILI", ColValue = sonuclar.Yili}
                            ,new KentColumn() { ColAd = "KODU", ColValue = sonuclar.Kodu} }),

                                                        (new List<KentColumn>() {
                                                            new KentColumn() { ColAd = "BVKSICILID", ColValue = sonuclar.BvkSicilId}
                            ,new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId}
                            ,new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih}
                            ,new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId}
                            ,new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih}
                            })
                                                        );
                 // The generated ID and code are copied back onto the object before GetUpdate,
                 // because the UPDATE needs the ID to reach the new row and must carry the
                 // assigned KODU.
                 sonuclar.SetDegisenler(sonuclar.Id = kenReturn.PkValue);
                sonuclar.SetDegisenler(sonuclar.Kodu = Kent.Common.ObjeDonustur.KentLong(kenReturn.UiValue));

            }
            // GetUpdate builds the statement from the object's change set, which is why all
            // SetDegisenler and SetDegisenlerBosalt calls above must come first.
            sqlIfade = sonuclar.GetUpdate();
            bgl.CmdIslem.CommandText = sqlIfade;
            bgl.CmdIslem.ExecuteNonQuery();
   
            sonuclar.KayitEdildimi = true;
            
            bgl.Close();
            return sonuclar;

        }

        /// <summary>
        /// Veri tabanındaki kaydı siler.
        /// </summary>
        public RhIsyeriCL Iptal(RhIsyeriCL paramSicil,ServisIstek paramIstek)
        {
            string sqlIfade = "";
			string oncekiKayit = "";
            RhIsyeriCL sonuclar = new RhIsyeriCL();
           
            // Only a positive ID is acted on; otherwise a fresh RhIsyeriCL is returned without any
            // database call.
            if (Kent.Common.ObjeDonustur.KentLong(paramSicil.Id) > 0)
            {
                sonuclar = OkuId(paramSicil.Id);
                // The log before-image is taken only when the row still exists; otherwise
                // oncekiKayit stays empty.
                if(sonuclar.KayitVarmi)
				{
				oncekiKayit= sonuclar.GetLog();
				}

				VtBaglan bgl = new VtBaglan();
                bgl.Open();
                try
                {
                    // The row is first stamped with the deleting user and time, so the last values
                    // stored before the DELETE name who removed it.
                    sqlIfade = string.Format(@"UPDATE RHISYERI
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramSicil.Id),
                        SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                        SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));

                     VtIslem.ExecuteNonQuery( sqlIfade);

                }
                catch (OracleException ex)
                {
                    // If the stamping update fails, the Oracle message is placed on the caller's
                    // object and that object is returned, and no delete takes place.
                    paramSicil.SonucAciklama = ex.Message;
                    return paramSicil;
                }

                // The delete runs on the connection opened above, while the stamping update went
                // through VtIslem.
                sqlIfade = "Delete FROM RHISYERI WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramSicil.Id);
                bgl.CmdIslem.CommandText = sqlIfade;
                bgl.CmdIslem.ExecuteNonQuery();

                // The log records the delete with the row's previous content and an empty
                // after-image, using the table name and ID of the object read before deletion.
                Log tmpLog = new Log()
                {
                    KentNesneId = paramIstek.KentNesneId,
                    LinkId = paramIstek.LinkNo,
                    Tablo = sonuclar.TabloAdi,
                    TabloKayitId = sonuclar.Id,
                    Islem = VtIslemTur.Delete,
                    VeriOncekiKayit = oncekiKayit,
                    VeriSonrakiKayit = ""
                };
                tmpLog.LogYaz();
                // The caller gets a new empty object flagged with IptalEdildimi in place of the
                // deleted record.
                sonuclar = new RhIsyeriCL();
                sonuclar.IptalEdildimi = true;

                bgl.Close();



            }
            return sonuclar;
        }

        public RhIsyeriCL KayitKonumlan(string paramIslemTuru, long paramTuru, long paramYili, long paramKodu,int paramHerYilArtisYok)
        {
            // Finds the code to move to when browsing licences of one type: first, previous, next
            // or last relative to paramKodu. Only Kodu and KayitVarmi are filled, so the caller
            // must load the row itself, for example with OkuKey.
            RhIsyeriCL sonuc = new RhIsyeriCL();
            VtBaglan bgl = new VtBaglan();
            bgl.Open();
            string sqlIfade = "";
            // With codes 3, 5 and 9 and paramKodu 5, KAYITILK gives 3, KAYITONCEKI 3, KAYITSONRAKI
            // 9 and KAYITSON 9. At paramKodu 9, KAYITSONRAKI finds no larger code and MIN yields
            // NULL.
            if (paramIslemTuru == "KAYITILK")
            {
                sqlIfade = "Select MIN(KODU) AS KODU FROM RHISYERI WHERE ID > 0 AND  KODU > 0 " + " AND RHTURID=" + SqlVtIslem.SqlKolonEkle(paramTuru);
                
            }
            if (paramIslemTuru == "KAYITONCEKI")
            {
                sqlIfade = "Select MAX(KODU) AS KODU FROM RHISYERI WHERE ID > 0 AND  KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu) + " AND RHTURID=" + SqlVtIslem.SqlKolonEkle(paramTuru);
                
            }
            if (paramIslemTuru == "KAYITSONRAKI")
            {
                sqlIfade = "Select MIN(KODU) AS KODU FROM RHISYERI WHERE ID > 0 AND  KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu) + " AND RHTURID=" + SqlVtIslem.SqlKolonEkle(paramTuru);
            }
            if (paramIslemTuru == "KAYITSON")
            {
                sqlIfade = "Select MAX(KODU) AS KODU FROM RHISYERI WHERE ID > 0 AND  KODU > 0 " + " AND RHTURID=" + SqlVtIslem.SqlKolonEkle(paramTuru);
            }
            // Here the year is added only when the flag is exactly 0, while OkuKey and OkuSonKod
            // add it for any value other than 1.
            if (paramHerYilArtisYok ==0)
            {
                sqlIfade =sqlIfade+ "AND YILI=" + SqlVtIslem.SqlKolonEkle(paramYili);
            }
            bgl.CmdIslem.CommandText = sqlIfade;
            OracleDataReader dr = bgl.CmdIslem.ExecuteReader();
            if (dr.HasRows)
            {
                if (dr.Read())
                {
                    sonuc.Kodu = Kent.Common.ObjeDonustur.KentLong(dr["KODU"]);
                    // KayitVarmi is set only for a code above 0, so the caller can tell when there
                    // is no record to move to.
                    if (sonuc.Kodu > 0)
                    {
                        sonuc.KayitVarmi = true;
                    }
                }
            }
            dr.Dispose();
            dr.Close();
            bgl.Close();
            return sonuc;


        }

         public RhSmsCL SmsKayit( RhSmsCL paramTur, ServisIstek paramIstek)
        {
            // Saves one RHSMS row with the same two-step pattern as Kayit: insert a skeleton row
            // when new, then write the tracked changes with GetUpdate.
            string sqlIfade = "";
            RhSmsCL sonuclar = new RhSmsCL();
            sonuclar = new RhSmsCL();
            // sonuclar and paramTur are the same object from here on, so the caller's object
            // receives the new Id and audit values.
            sonuclar = paramTur;
            sonuclar.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            sonuclar.SetDegisenlerBosalt("ILKKAYITTARIHI");
            sonuclar.SetDegisenler(sonuclar.LinkId = paramIstek.LinkNo);
            sonuclar.SetDegisenler(sonuclar.SonKayitKullaniciId = paramIstek.KullaniciId);
            sonuclar.SetDegisenler(sonuclar.SonKayitTarihi = Kent.Common.ObjeDonustur.KentDate(paramIstek.SistemTarih));
            sonuclar.SetDegisenler(sonuclar.LinkId = paramIstek.LinkNo);

            sonuclar.KayitEdildimi = false;
            VtBaglan bgl = new VtBaglan();
            bgl.Open();
            if (!paramTur.KayitVarmi && (Kent.Common.ObjeDonustur.KentLong(paramTur.Id) == 0))
            {
                KentIdReturn kenReturn = new KentIdReturn();
                // IdArttirKeyYok with no key columns gives the row only a new ID, and RUHSATID,
                // TUR and the four audit columns are written with the insert.
                kenReturn = VtIslem.VtDorlezaId("RHSMS", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null,
                                                        (new List<KentColumn>() {
                                                            new KentColumn() { ColAd = "RUHSATID", ColValue = sonuclar.RuhsatId}
                            ,new KentColumn() { ColAd = "TUR", ColValue = sonuclar.Turu}
                            ,new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId}
                            ,new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih}
                            ,new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId}
                            ,new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih} })
                                                        );
                // The ID is put on the object before GetUpdate so the UPDATE reaches the row just
                // inserted.
                sonuclar.SetDegisenler(sonuclar.Id = kenReturn.PkValue);

            }
            sqlIfade = sonuclar.GetUpdate();
            bgl.CmdIslem.CommandText = sqlIfade;
            bgl.CmdIslem.ExecuteNonQuery();

            sonuclar.KayitEdildimi = true;
            
            bgl.Close();
            return sonuclar;

        }
		
		
		
    }
}
