/*
 * Reads and writes NUMMAHALLE rows and their parent koy, bucak, ilce and il names through VtIslem.
 * The list methods each start from a base SELECT, append one AND clause per non-empty or positive
 * argument, then sort by ADI. OkuId loads one row into a NumMahalleCL, and OkuKey finds rows by
 * KPSKODU and reloads them through OkuId. Kayit and KpsKayit create the row through VtDorlezaId
 * when the record is new, then run the object's GetUpdate statement. Iptal stamps the audit
 * columns and deletes the row in one TransactionScope, and KayitKonumlan steps through records in
 * KPSKODU order. The kpsIslemTur field is the state shared across calls: once KpsKayit sets it,
 * later OkuId calls on the same instance fill less.
 */
using System;
using BelmeRo;
using Numarataj.Lib.CLib;
using System.Data;
using System.Transactions;
using BelmeRo.Lib.Vt;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.WS.CIslem;
using BelmeRo.WS.Vt;
using Oracle.DataAccess.Client;

namespace Numarataj.WS.CIslem
{
    public class NumMahalleCI
    {
        /// <summary>
        /// Starts at 0. KpsKayit sets it to 1 and nothing in this class resets it, so after that
        /// call every OkuId on this instance fills only Id and KayitVarmi.
        /// </summary>
        private long kpsIslemTur = 0;

        /// <summary>
        /// Normalises comma-separated id text for an IN clause: each piece is trimmed of spaces and
        /// single quotes, parsed as a long and written back. For example "'5', 12 ,'7'" becomes
        /// "5,12,7". Any piece that does not parse, including an empty one from "5,", throws a
        /// FormatException before any query runs.
        /// </summary>
        private static string IdListesi(string paramIdler)
        {
            string[] parcalar = Kent.Common.ObjeDonustur.KentString(paramIdler).Split(',');
            for (int i = 0; i < parcalar.Length; i++)
            {
                // Both parsing and formatting use the invariant culture, so the output never
                // contains group separators or culture-specific signs.
                parcalar[i] = long.Parse(parcalar[i].Trim().Trim('\''), System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            return string.Join(",", parcalar);
        }

        /// <summary>
        /// Uses inner joins from ilce down to mahalle, so a mahalle without a full koy-bucak-ilce
        /// chain is left out. It adds constant SEC and TAMAM columns ('0') and GELEN (0).
        /// DATACSBMSAYI counts the NUMCSBM rows for each mahalle. A zero or empty argument skips
        /// its filter, but paramAdi must not be null because its Length is read.
        /// </summary>
        public DataTable UavtAktarimMahalleDoldur(long paramKpsKodu, string paramAdi, long paramKoyId, string paramKoyIdler, string paramMahalleIdler, int parTur)
        {
            int paramAdiLen = 0;
            string komut = @"SELECT   M.*,'0' AS SEC,'0' AS TAMAM,0 AS GELEN,M.ADI AS MAHALLEADI ,K.ADI AS KOYADI ,B.ADI AS BUCAKADI  ,I.ADI AS ILCEADI,
                (SELECT COUNT(*) FROM NUMCSBM WHERE NUMMAHALLEID=M.ID) AS DATACSBMSAYI
                 FROM  NUMILCE I
                 INNER JOIN NUMBUCAK B ON I.ID=B.NUMILCEID
                 INNER JOIN NUMKOY K ON  B.ID=K.NUMBUCAKID
                  INNER JOIN NUMMAHALLE M ON K.ID= M.NUMKOYID  
                  WHERE  M.ID>0 ";

            // Any positive parTur keeps only rows whose KPSKODU text is shorter than 12
            // characters.
            if (parTur > 0) {
                komut = komut + " AND LENGTH(M.KPSKODU)<12 ";
            }

            // Only the exact empty string skips this filter. Any other text goes through
            // IdListesi.
            if (paramMahalleIdler != "")
            {
                komut = komut + " AND M.ID IN(" + IdListesi(paramMahalleIdler) + ")";
            }

            if (paramKoyId > 0)
            {
                komut = komut + " AND M.NUMKOYID= " + SqlVtIslem.SqlKolonEkle(paramKoyId) + "";
            }

            if (paramKpsKodu > 0)
            {
                komut = komut + " AND M.KPSKODU=" + SqlVtIslem.SqlKolonEkle(paramKpsKodu) + "";
            }

            //AD ARAMASI
            if (paramAdi.Length > 0)
            {
                paramAdiLen = paramAdi.Length;
                // Prefix match on the first len characters of ADI. Oracle treats SUBSTR position 0
                // as 1. For example "abc" gives length 3 and LIKE 'ABC%'. The input is uppercased
                // but the column is not, and quotes are doubled.
                komut = komut + " AND SubStr ( M.ADI, 0, " + SqlVtIslem.SqlKolonEkle(paramAdiLen) + ") LIKE '" + paramAdi.ToString().ToUpper().Replace("'", "''") + "%' ";
            }

            //KÖYLERE GÖRE MAHALLELERİ BUL
            if (paramKoyIdler != "")
            {
                komut = komut + " AND M.NUMKOYID IN(" + IdListesi(paramKoyIdler) + ")";
            }

            // ORDER BY must be appended after every filter, because each filter adds an AND clause
            // to the WHERE part.
            komut+=" ORDER BY M.ADI";

            DataTable tabloListe = VtIslem.ExecuteReader(komut);
            // Every list method in this class names its result table NUMMAHALLE.
            tabloListe.TableName = "NUMMAHALLE";

            return tabloListe;
        }

        /// <summary>
        /// Report list that joins from NUMIL down to mahalle with inner joins and selects only ID
        /// and the five level names. GELEN is an empty string here, not the 0 used in
        /// UavtAktarimMahalleDoldur. Each non-empty name is a contains match with quotes doubled
        /// and no case change. For example IlceAdi "Ça" adds ILCE.ADI LIKE '%Ça%'.
        /// </summary>
        public DataTable MahalleListe(RaporNumType gelenDegiskenler)
        {
            string komut = @"SELECT M.ID,'0' AS SEC,'0' AS TAMAM,'' AS GELEN,M.ADI AS MAHALLEADI ,K.ADI AS KOYADI ,B.ADI AS BUCAKADI  ,ILCE.ADI AS ILCEADI,IL.ADI AS ILADI
               FROM NUMIL IL
               INNER JOIN NUMILCE ILCE ON IL.ID=ILCE.NUMILID
               INNER JOIN NUMBUCAK B ON ILCE.ID=B.NUMILCEID
               INNER JOIN NUMKOY K ON B.ID=K.NUMBUCAKID
               INNER JOIN NUMMAHALLE M ON K.ID=M.NUMKOYID 
               WHERE M.ID>0 ";
          
            //iL ADI FİLTRESİ
            if (gelenDegiskenler.raporDegisken.IlAdi != "")
            {
                komut = komut + " AND IL.ADI LIKE '%" + gelenDegiskenler.raporDegisken.IlAdi.ToString().Replace("'", "''") + "%'";
            }
            //iLÇE ADI FİLTRESİ
            if (gelenDegiskenler.raporDegisken.IlceAdi != "")
            {
                komut = komut + " AND ILCE.ADI LIKE '%" + gelenDegiskenler.raporDegisken.IlceAdi.ToString().Replace("'", "''") + "%'";
            }
            //BUCAK ADI FİLTRESİ
            if (gelenDegiskenler.raporDegisken.BucakAdi != "")
            {
                komut = komut + " AND B.ADI LIKE '%" + gelenDegiskenler.raporDegisken.BucakAdi.ToString().Replace("'", "''") + "%'";
            }
            //KOY ADI FİLTRESİ
            if (gelenDegiskenler.raporDegisken.KoyAdi != "")
            {
                komut = komut + " AND K.ADI LIKE '%" + gelenDegiskenler.raporDegisken.KoyAdi.ToString().Replace("'", "''") + "%'";
            }
            //MAHALLE ADI FİLTRESİ
            if (gelenDegiskenler.raporDegisken.MahalleAdi != "")
            {
                komut = komut + " AND M.ADI LIKE '%" + gelenDegiskenler.raporDegisken.MahalleAdi.ToString().Replace("'", "''") + "%'";
            }

            komut += " ORDER BY M.ADI";

            DataTable tabloListe = VtIslem.ExecuteReader(komut);
            tabloListe.TableName = "NUMMAHALLE";

            return tabloListe;
        }

        /// <summary>
        /// Unlike the other list queries, this one uses Oracle (+) outer joins. Mahalle rows with a
        /// missing koy, bucak or ilce still come back, with null names for the missing levels. Its
        /// filters match UavtAktarimMahalleDoldur except for the mahalle id list and parTur.
        /// </summary>
        public DataTable MahalleDoldur(long paramKpsKodu, string paramAdi, long paramKoyId, string paramKoyIdler)
        {
            int paramAdiLen = 0;
            string komut = @"SELECT A.*,A.ADI AS MAHALLEADI ,K.ADI AS KOYADI ,B.ADI AS BUCAKADI  ,I.ADI AS ILCEADI
            FROM NUMMAHALLE A, NUMKOY K,NUMBUCAK B,NUMILCE I
            WHERE  A.NUMKOYID=K.ID(+) 
            AND K.NUMBUCAKID=B.ID(+)
            AND B.NUMILCEID=I.ID(+)
            AND A.ID>0 ";

            if (paramKoyId > 0)
            {
                komut = komut + " AND A.NUMKOYID= " + SqlVtIslem.SqlKolonEkle(paramKoyId) + "";
            }

            if (paramKpsKodu > 0)
            {
                komut = komut + " AND A.KPSKODU=" + SqlVtIslem.SqlKolonEkle(paramKpsKodu) + "";
            }

            //AD ARAMASI
            if (paramAdi.Length > 0)
            {
                paramAdiLen = paramAdi.Length;
                komut = komut + " AND SubStr ( A.ADI, 0, " + SqlVtIslem.SqlKolonEkle(paramAdiLen) + ") LIKE '" + paramAdi.ToString().ToUpper().Replace("'", "''") + "%' ";
            }

            //KÖYLERE GÖRE MAHALLELERİ BUL
            if (paramKoyIdler != "")
            {
                komut = komut + " AND A.NUMKOYID IN(" + IdListesi(paramKoyIdler) + ")";
            }

            komut += " ORDER BY A.ADI";

            DataTable tabloListe = VtIslem.ExecuteReader(komut);
            tabloListe.TableName = "NUMMAHALLE";

            return tabloListe;
        }

        /// <summary>
        /// Returns only ID and ADI. A paramKoyId of 0 or less returns every row with ID &gt; 0.
        /// </summary>
        public DataTable MobilMahalleDoldur(long paramKoyId)
        {
            string komut = @"SELECT ID,ADI FROM NUMMAHALLE A WHERE A.ID>0";

            if (paramKoyId > 0)
            {
                komut = komut + " AND A.NUMKOYID= " + SqlVtIslem.SqlKolonEkle(paramKoyId) + "";
            }

            komut += " ORDER BY A.ADI";

            DataTable tabloListe = VtIslem.ExecuteReader(komut);
            tabloListe.TableName = "NUMMAHALLE";

            return tabloListe;
        }

        /// <summary>
        /// Rows with KPSKODU of 0 or less are excluded, so such an id yields the freshly
        /// constructed object. Each property is assigned inside the SetDegisenler argument, so the
        /// property is set and its new value is passed in one step. If several rows match, the last
        /// one's values remain.
        /// </summary>
        public NumMahalleCL OkuId(long id)
        {
            NumMahalleCL donenCL = new NumMahalleCL();
            
            long paramId = 0;

            paramId = id;

            string komut = "Select * FROM NUMMAHALLE WHERE ID > 0 AND KPSKODU > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramId);
            DataTable tabloListe = null;

            tabloListe = VtIslem.ExecuteReader(komut);
            if (tabloListe.Rows.Count > 0)
            {
                for (int a = 0; a < tabloListe.Rows.Count; a++)
                {
                    donenCL.KayitVarmi = true;
                    donenCL.SetDegisenler(donenCL.Id = Kent.Common.ObjeDonustur.KentLong(tabloListe.Rows[a]["ID"]));


                    // When KpsKayit has set kpsIslemTur to 1, every field after Id is skipped,
                    // including the koy lookup and Log.
                    if (kpsIslemTur != 1)
                    {
                        donenCL.SetDegisenler(donenCL.NumKoyid = Kent.Common.ObjeDonustur.KentLong(tabloListe.Rows[a]["NUMKOYID"]));

                        // Issues one more query per read through NumKoyCI. A null result is
                        // replaced with an empty NumKoyCL, so callers can read KoyBilgi without a
                        // null check.
                        donenCL.SetDegisenler(donenCL.KoyBilgi = new NumKoyCI().OkuId(Kent.Common.ObjeDonustur.KentDbLong(tabloListe.Rows[a]["NUMKOYID"])));
                        if (donenCL.KoyBilgi == null) donenCL.KoyBilgi = new NumKoyCL();


                        donenCL.SetDegisenler(donenCL.KpsKodu = Kent.Common.ObjeDonustur.KentLong(tabloListe.Rows[a]["KPSKODU"]));
                        donenCL.SetDegisenler(donenCL.Adi = Kent.Common.ObjeDonustur.KentString(tabloListe.Rows[a]["ADI"]));
                        donenCL.SetDegisenler(donenCL.SabitTanitimSekli = Kent.Common.ObjeDonustur.KentLong(tabloListe.Rows[a]["SABITTANITIMNUMARASI"]));
                        donenCL.SetDegisenler(donenCL.Tipi = Kent.Common.ObjeDonustur.KentLong(tabloListe.Rows[a]["TIPI"]));
                        donenCL.SetDegisenler(donenCL.TanitimSekli = Kent.Common.ObjeDonustur.KentLong(tabloListe.Rows[a]["TANITIMSEKLI"]));
                        donenCL.SetDegisenler(donenCL.KoyAraziMuafiyetId = Kent.Common.ObjeDonustur.KentLong(tabloListe.Rows[a]["KOYARAZIMUAFIYETID"]));
                        donenCL.SetDegisenler(donenCL.LogIslemNo = Kent.Common.ObjeDonustur.KentString(tabloListe.Rows[a]["LOGISLEMNO"]));
                        donenCL.SetDegisenler(donenCL.IlkKayitKullaniciId = Kent.Common.ObjeDonustur.KentLong(tabloListe.Rows[a]["ILKKAYITKULLANICIID"]));
                        donenCL.SetDegisenler(donenCL.SonKayitKullaniciId = Kent.Common.ObjeDonustur.KentLong(tabloListe.Rows[a]["SONKAYITKULLANICIID"]));
                        donenCL.SetDegisenler(donenCL.IlkKayitTarihi = Kent.Common.ObjeDonustur.KentDate(tabloListe.Rows[a]["ILKKAYITTARIHI"]));
                        donenCL.SetDegisenler(donenCL.SonKayitTarihi = Kent.Common.ObjeDonustur.KentDate(tabloListe.Rows[a]["SONKAYITTARIHI"]));
                        donenCL.SetDegisenler(donenCL.LinkId = Kent.Common.ObjeDonustur.KentLong(tabloListe.Rows[a]["LINKID"]));

                        // Log is built only after every field above has been set.
                        donenCL.Log = donenCL.GetLog();
                    }
                }
            }
            return donenCL;
        }

        /// <summary>
        /// Matches by KPSKODU, then reloads each match by ID through OkuId, so how much of the
        /// result is filled depends on kpsIslemTur. If several rows share the code, the last one
        /// read is returned. With no match, the empty object is returned.
        /// </summary>
        public NumMahalleCL OkuKey(long kodu)
        {
            NumMahalleCL donenCL = new NumMahalleCL();

            long paramId = 0;

            paramId = kodu;

            string komut = "Select * FROM NUMMAHALLE WHERE ID > 0 AND KPSKODU > 0 AND KPSKODU = " + SqlVtIslem.SqlKolonEkle(paramId);
            DataTable tabloListe = null;

            tabloListe = VtIslem.ExecuteReader(komut);
            if (tabloListe.Rows.Count > 0)
            {
                for (int a = 0; a < tabloListe.Rows.Count; a++)
                {
                    donenCL = OkuId(Kent.Common.ObjeDonustur.KentLong(tabloListe.Rows[a]["ID"]));
                }
            }

            return donenCL;
        }

        /// <summary>
        /// Returns the highest positive KPSKODU. The aggregate yields one row even for an empty
        /// table, and its SONKODU value then goes through KentLong.
        /// </summary>
        public long OkuSonKod()
        {
            NumMahalleCL donenCL = new NumMahalleCL();

            long paramId = 0;

            paramId = 0;

            string komut = "Select MAX(KPSKODU) AS SONKODU FROM NUMMAHALLE WHERE ID > 0 AND KPSKODU > 0";
           
            DataTable tabloListe = VtIslem.ExecuteReader(komut);
            if (tabloListe.Rows.Count > 0) paramId = Kent.Common.ObjeDonustur.KentLong(tabloListe.Rows[0]["SONKODU"]);
            return paramId;
        }

        /// <summary>
        /// Insert-or-update for one record. donenCL is pointed at paramIlce, so the audit fields
        /// set below are written to the caller's object. The ILKKAYIT columns are given values only
        /// in the VtDorlezaId column list on the new-record path. SetDegisenlerBosalt is called for
        /// them before GetUpdate builds the statement.
        /// </summary>
        public NumMahalleCL Kayit(NumMahalleCL paramIlce, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string komut = "";
            NumMahalleCL donenCL = new NumMahalleCL();

            donenCL = new NumMahalleCL();
            donenCL = paramIlce;


            donenCL.SetDegisenler(donenCL.LogIslemNo = paramIlce.LogIslemNo);
            donenCL.SetDegisenler(donenCL.LinkId = paramIstek.LinkNo);


            donenCL.SetDegisenler(donenCL.SonKayitKullaniciId=paramIstek.KullaniciId);
            donenCL.SetDegisenler(donenCL.SonKayitTarihi=Kent.Common.ObjeDonustur.KentDate(paramIstek.SistemTarih));

            donenCL.SetDegisenler(donenCL.LinkId = paramIstek.LinkNo);

           
            donenCL.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            donenCL.SetDegisenlerBosalt("ILKKAYITTARIHI");
         
            donenCL.KayitEdildimi = false;

            // A record counts as new only when KayitVarmi is false and Id is 0. The call uses
            // IdArttirKeyArttir with KPSKODU as the key column. Both the returned PkValue and
            // UiValue are written back, so a new record's KpsKodu is replaced by UiValue.
            if (!paramIlce.KayitVarmi && Kent.Common.ObjeDonustur.KentLong(paramIlce.Id) == 0)
            {
                KentIdReturn paramIdReturn = new KentIdReturn();

                paramIdReturn = VtIslem.VtDorlezaId("NUMMAHALLE", new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir,
                    new System.Collections.Generic.List<KentColumn> { new KentColumn { ColAd = "KPSKODU", ColValue = donenCL.KpsKodu } }, 
                    new System.Collections.Generic.List<KentColumn> 
                    { new KentColumn { ColAd = "NUMKOYID", ColValue = donenCL.NumKoyid },
                    new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId }, 
                    new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih }, 
                    new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                    new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                     new KentColumn { ColAd = "LOGISLEMNO", ColValue = paramIlce.LogIslemNo }
                    }
                    );

                donenCL.SetDegisenler(donenCL.Id = paramIdReturn.PkValue);
                donenCL.SetDegisenler(donenCL.KpsKodu = Kent.Common.ObjeDonustur.KentLong(paramIdReturn.UiValue));
                
            }
                      

            // The update runs on both paths. For a new record it follows the row that VtDorlezaId
            // created.
            komut = donenCL.GetUpdate();
            VtIslem.ExecuteNonQuery(komut);
            // KayitEdildimi becomes true only after ExecuteNonQuery returns. An exception leaves
            // it false and propagates to the caller.
            donenCL.KayitEdildimi = true;

            return donenCL;
        }

        /// <summary>
        /// Matches the incoming record to a stored row by KpsKodu rather than by the Id it carries,
        /// and overwrites Id with the found id or 0. Setting kpsIslemTur first makes the OkuKey
        /// lookup fill only Id. For example, KpsKodu 1234 stored on ID 57 gives Id 57 and an
        /// update. With no match, Id is 0 and a row is inserted.
        /// </summary>
        public NumMahalleCL KpsKayit(NumMahalleCL paramIlce, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            kpsIslemTur = 1;
            NumMahalleCL paramCL = new NumMahalleCL();
            string komut = "";
            long id = 0;


            // A KpsKodu of 0 or less skips the lookup, so id stays 0.
            if (paramIlce.KpsKodu > 0)
            {
                id = OkuKey(paramIlce.KpsKodu).Id;
            }

            paramCL = paramIlce;

            paramCL.SetDegisenler(paramCL.Id = id);
            paramCL.SetDegisenler(paramCL.LogIslemNo = paramIlce.LogIslemNo);
            paramCL.SetDegisenler(paramCL.LinkId = paramIstek.LinkNo);


            paramCL.SetDegisenler(paramCL.SonKayitKullaniciId = paramIstek.KullaniciId);
            paramCL.SetDegisenler(paramCL.SonKayitTarihi = Kent.Common.ObjeDonustur.KentDate(paramIstek.SistemTarih));

            paramCL.SetDegisenler(paramCL.LinkId = paramIstek.LinkNo);

            paramCL.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            paramCL.SetDegisenlerBosalt("ILKKAYITTARIHI");

            paramCL.KayitEdildimi = false;

            // KayitVarmi here is the caller's flag, not the lookup result. Both conditions must
            // hold for a row to be inserted.
            if (!paramCL.KayitVarmi && Kent.Common.ObjeDonustur.KentLong(paramCL.Id) == 0)
            {
                KentIdReturn paramIdReturn = new KentIdReturn();

                // IdArttirKeyYok with a null key list, and KPSKODU passed as a plain column, so
                // the given code is stored as is. Only PkValue is read back, unlike Kayit.
                paramIdReturn = VtIslem.VtDorlezaId("NUMMAHALLE", new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null,
                    new System.Collections.Generic.List<KentColumn> 
                    { new KentColumn { ColAd = "KPSKODU", ColValue = paramCL.KpsKodu },
                    new KentColumn { ColAd = "NUMKOYID", ColValue = paramCL.NumKoyid },
                    new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId }, 
                    new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih }, 
                    new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                    new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                     new KentColumn { ColAd = "LOGISLEMNO", ColValue = paramIlce.LogIslemNo }
                    }
                    );

                paramCL.SetDegisenler(paramCL.Id = paramIdReturn.PkValue);
            }

            komut = paramCL.GetUpdate();
            VtIslem.ExecuteNonQuery(komut);
            paramCL.KayitEdildimi = true;

            return paramCL;
        }

        /// <summary>
        /// An Id of 0 or less returns an empty object with IptalEdildimi not set. Otherwise the
        /// current record is read first, so a failure result carries its data plus SonucAciklama.
        /// Inside one TransactionScope the row's LOGISLEMNO and SONKAYIT columns are updated first,
        /// and then the row is deleted.
        /// </summary>
        public NumMahalleCL Iptal(NumMahalleCL paramIlce, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string komut = "";
            NumMahalleCL donenCL = new NumMahalleCL();

            if (Kent.Common.ObjeDonustur.KentLong(paramIlce.Id) > 0)
            {
                donenCL = this.OkuId(paramIlce.Id);

                using (TransactionScope sqlDegisken = new TransactionScope())
                {
                    try
                    {
                        komut=string.Format(@"UPDATE NUMMAHALLE
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramIlce.Id) + ""
                                                         , SqlVtIslem.SqlKolonEkle(paramIlce.LogIslemNo)
                                                        , SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId)
                                                        , SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)
                                );

                  
                        VtIslem.ExecuteNonQuery(komut);
                    }
                   
                    catch (OracleException er)
                    {
                        donenCL.SonucAciklama = er.Message;
                        // The scope ends without Complete, so the transaction is not committed and
                        // the update step is rolled back along with it.
                        sqlDegisken.Dispose();
                        return donenCL;
                    }
                    try
                    {
                        komut = "Delete FROM NUMMAHALLE WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramIlce.Id);
                        VtIslem.ExecuteNonQuery(komut);
                    }
                    catch (OracleException er)
                    {
                        // The Oracle error number is mapped through KentHata.GetHata. "İptal
                        // edilemiyor" is used when that returns null.
                        donenCL.SonucAciklama = Kent.Common.KentHata.GetHata(er.Number) ?? "İptal edilemiyor";
                        sqlDegisken.Dispose();
                        return donenCL;
                    }

                    // Complete is reached only after both statements succeed. The commit takes
                    // effect when the using block disposes the scope.
                    sqlDegisken.Complete();
                }
                // On success a fresh object is returned, so it carries IptalEdildimi but none of
                // the deleted record's data.
                donenCL = new NumMahalleCL();
                donenCL.IptalEdildimi = true;
            }
            return donenCL;
        }

        /// <summary>
        /// Steps through records in KPSKODU order: first, previous, next or last. paramKodu is used
        /// only for the previous and next cases. For example, with codes 10, 20 and 30 and
        /// paramKodu 20, KAYITONCEKI gives 10 and KAYITSONRAKI gives 30. Only KpsKodu and
        /// KayitVarmi are filled, not the rest of the record.
        /// </summary>
        public NumMahalleCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {

            NumMahalleCL donenCL = new NumMahalleCL();

            string komut = "";

            if (paramIslemTuru == "KAYITILK") komut = "Select MIN(KPSKODU) AS KPSKODU FROM NUMMAHALLE WHERE ID > 0 AND KPSKODU > 0 ";
            // Unlike the other three cases, this query has no KPSKODU > 0 condition.
            if (paramIslemTuru == "KAYITONCEKI") komut = "Select MAX(KPSKODU) AS KPSKODU FROM NUMMAHALLE WHERE ID > 0 AND KPSKODU < " + SqlVtIslem.SqlKolonEkle(paramKodu) + "";
            if (paramIslemTuru == "KAYITSONRAKI") komut = "Select MIN(KPSKODU) AS KPSKODU FROM NUMMAHALLE WHERE ID > 0 AND KPSKODU > " + SqlVtIslem.SqlKolonEkle(paramKodu) + "";
            if (paramIslemTuru == "KAYITSON") komut = "Select MAX(KPSKODU) AS KPSKODU FROM NUMMAHALLE WHERE ID > 0 AND KPSKODU > 0 ";

            DataTable tabloListe = VtIslem.ExecuteReader(komut);
            if (tabloListe.Rows.Count > 0)
            {
                donenCL.KpsKodu = Kent.Common.ObjeDonustur.KentLong(tabloListe.Rows[0]["KPSKODU"]);
                // When the aggregate finds nothing, for example KAYITSONRAKI at the last code, the
                // value converted by KentLong is not positive and KayitVarmi stays unset.
                if (donenCL.KpsKodu > 0) donenCL.KayitVarmi = true;
            }
            return donenCL;
        }
    }
}
