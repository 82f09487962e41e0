/*
 * Reads and writes organisational unit rows in the Oracle table EBYSBIRIM, its log copy
 * DORLEZALOG.EBYSBIRIM, the contact table EBYSBIRIMILETISIM and the EBYSSDP table. Query methods
 * build SQL text by concatenation, pass each value through SqlVtIslem.SqlKolonEkle, run it with
 * VtIslem.ExecuteReader and return either a DataSet holding one named table or a filled bean. Save
 * methods find any stored row by DETSISNO or Id and stamp the audit fields from the ServisIstek.
 * When no row exists, they create one through VtIslem.VtDorlezaId and log it with EbysLogCI.Kayit.
 * They then run the statement produced by the bean's GetUpdate.
 */
using BelmeRo.Lib.CLib;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;

using Ebys.Lib.CLib;
using System;
using System.Collections.Generic;
using System.Data;
using Kent.Common;
using Oracle.DataAccess.Client;
using BelmeRo.WS;

namespace Ebys.WS.CIslem
{
    /// <summary>
    /// Holds no fields, so no state carries over between calls. Each method either goes through the
    /// static VtIslem helpers or opens and closes its own VtBaglan.
    /// </summary>
    public class EbysBirimCI 
    {
        /// <summary>
        /// Returns a DataSet with one table named EBYSBIRIM. Only units with ID &gt; 0 and DETSISNO
        /// &gt; 0 are listed. The oracle (+) outer join keeps units that have no matching
        /// EBYSPERSONEL row.
        /// </summary>
        public DataSet gridDoldur(int paramAramaTuru, long paramKodu, string paramAdi, int paramAktif)
        {
            DataSet Ds = new DataSet();
            // DECODE turns a null AKTIF into 0 and so into 'Pasif'; 1 gives 'Aktif', and any other
            // value gives null. Without a matching person, Oracle's null-as-empty concatenation
            // leaves POSTASORUMLUSU as a single space.
            string V_Sql =
                    "SELECT DECODE(nvl(A.AKTIF,0),1,'Aktif',0,'Pasif') AS DURUMU,P.ADI||' '||P.SOYADI AS POSTASORUMLUSU,A.* FROM EBYSBIRIM A,EBYSPERSONEL P " +
                    " WHERE A.ID>0 AND A.DETSISNO>0 AND A.POSTAPERSONELID=P.ID(+)";

            int V_Ara_Uzunluk = 0;

            // The name filter applies only for search type 2 with a non-empty paramAdi; every
            // other combination returns the unfiltered list.
            if (paramAramaTuru == 2)
            {
                if (paramAdi.Length > 0)
                {
                    V_Ara_Uzunluk = paramAdi.Length;
                    // Example: paramAdi "ank" gives length 3, so the clause compares SubStr(A.ADI,
                    // 0, 3) with 'ANK%' (Oracle treats start position 0 as 1). The input is
                    // upper-cased and the LIKE is case-sensitive, so only names whose stored
                    // leading characters are upper case match. Doubling each quote keeps an
                    // apostrophe inside the literal.
                    V_Sql = V_Sql + " AND SubStr ( A.ADI, 0, " + SqlVtIslem.SqlKolonEkle(V_Ara_Uzunluk) + ") LIKE '" + paramAdi.ToUpper().Replace("'", "''") + "%' ";
                }
            }

            // Only the value 1 restricts the list to active units; any other paramAktif includes
            // passive ones.
            if (paramAktif == 1)
            {
                V_Sql += " AND  A.AKTIF=1";
            }


            V_Sql += "ORDER BY A.ADI";

            // The table created here is replaced by the one ExecuteReader returns, so the name is
            // assigned again afterwards. Callers find the table in the DataSet by that name.
            DataTable DtEbysBirim = new DataTable("EBYSBIRIM");
            DtEbysBirim = VtIslem.ExecuteReader(V_Sql);
            DtEbysBirim.TableName = "EBYSBIRIM";
            Ds.Tables.Add(DtEbysBirim);

            return Ds;

        }

        /// <summary>
        /// Lists the history rows from DORLEZALOG.EBYSBIRIM, oldest first, in a table named LOG.
        /// Each filter is optional: a non-positive ID or user id, or a date that fails the KentDate
        /// check, leaves that condition out.
        /// </summary>
        public DataSet BirimLog(long paramID, DateTime? paramTarih1, DateTime? paramTarih2, long paramKullaniciID)
        {
            int V_Ara_Uzunluk = 0;
            DataSet Ds = new DataSet();
            // LOGISLEMTURU 1, 2 and 3 are shown as new record, update and delete. The user and
            // postal-person names come from scalar subqueries, so a missing match yields null
            // rather than dropping the row.
            string V_Sql =
                    "SELECT  DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,A.*,DECODE(nvl(A.AKTIF,0),1,'Aktif',0,'Pasif') AS DURUMU," +
                    "(SELECT ADI||' '||SOYADI FROM EBYSPERSONEL WHERE ID=POSTAPERSONELID) AS POSTASORUMLUSU FROM DORLEZALOG.EBYSBIRIM A WHERE A.ID>0";

            if (paramID > 0)
            {
                V_Sql = V_Sql + " AND A.ID=" + SqlVtIslem.SqlKolonEkle(paramID);
            }

            if (paramTarih1.KentDate() != null)
            {
                // Both date bounds compare on the day of the log timestamp, through TRUNC.
                V_Sql = V_Sql + " AND TRUNC(A.LOGISLEMTARIHI)>=" + SqlVtIslem.SqlKolonEkle(paramTarih1);
            }

            // Because both bounds use TRUNC, passing the same day as paramTarih1 and paramTarih2
            // returns every log row of that whole day, whatever its time.
            if (paramTarih2.KentDate() != null)
            {
                V_Sql = V_Sql + " AND TRUNC(A.LOGISLEMTARIHI)<=" + SqlVtIslem.SqlKolonEkle(paramTarih2);
            }


            if (paramKullaniciID > 0)
            {
                V_Sql += " AND A.LOGKULLANICIID=" + SqlVtIslem.SqlKolonEkle(paramKullaniciID);
            }

            V_Sql += " ORDER BY A.LOGISLEMTARIHI";

            DataTable DtEbysBirim = new DataTable("LOG");
            DtEbysBirim = VtIslem.ExecuteReader(V_Sql);
            DtEbysBirim.TableName = "LOG";
            Ds.Tables.Add(DtEbysBirim);

            return Ds;
        }
        /// <summary>
        /// Prepends one constant row (ID 0, SEVIYE 0, ADI 'Birim Şeması', parent code 0) to all
        /// units with ID &gt; 0. UNION ALL needs both SELECTs to list the same number of columns in
        /// compatible types. No ORDER BY is given, so the unit rows come back in whatever order the
        /// database returns them.
        /// </summary>
        public DataSet BirimSemaDoldur(int paramAramaTuru, long paramKodu, string paramAdi, int paramAktif)
        {
            DataSet Ds = new DataSet();
            string V_Sql =
                    "SELECT  0 AS ID,NULL AS DETSISNO,0 AS PARENTIDAREKIMLIKKODU,'Birim Şeması' AS ADI,0 AS SEVIYE,NULL AS AKTIF,NULL AS DURUMU,NULL AS YAZISMAKODU FROM DUAL\r\n" +
                    "            UNION ALL\r\n" +
                    "            SELECT  ID,DETSISNO,PARENTIDAREKIMLIKKODU,ADI,SEVIYE,AKTIF,DECODE(nvl(AKTIF,0),1,'Aktif',0,'Pasif') AS DURUMU,YAZISMAKODU FROM EBYSBIRIM WHERE ID>0 ";

            DataTable DtEbysBirim = new DataTable("EBYSBIRIM");
            DtEbysBirim = VtIslem.ExecuteReader(V_Sql);
            DtEbysBirim.TableName = "EBYSBIRIM";
            Ds.Tables.Add(DtEbysBirim);

            return Ds;
        }

        /// <summary>
        /// Returns every EBYSSDP row ordered by TAMKODU, in a table named EBYSSDP. Example: TAMKODU
        /// '010.01' with ADI 'X' gives TAMADIKODU '010.01 - X'. SEC is the constant text '0' on
        /// every row.
        /// </summary>
        public DataSet SdpDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataSet Ds = new DataSet();
            string V_Sql =
                    "SELECT  ID, PARENTID, KODU,ADI,SEVIYEKODU,ISLEMKODU,TAMKODU,TAMKODU||' - '||ADI AS TAMADIKODU,'0' AS SEC FROM EBYSSDP ";

            V_Sql += "ORDER BY TAMKODU";

            DataTable DtEbysBirim = new DataTable("EBYSSDP");
            DtEbysBirim = VtIslem.ExecuteReader(V_Sql);
            DtEbysBirim.TableName = "EBYSSDP";
            Ds.Tables.Add(DtEbysBirim);

            return Ds;
        }

        /// <summary>
        /// Loads the full unit by ID into a new bean, together with the postal person's name.
        /// Because the query also requires DETSISNO &gt; 0, a unit without a positive DETSISNO
        /// reads as not found. When nothing matches, the bean comes back with KayitVarmi and
        /// DtEbysBirim untouched.
        /// </summary>
        public EbysBirimBean OkuId(long id)
        {
            EbysBirimBean V_Defter = new EbysBirimBean();

            string V_Sql =
                       "SELECT DECODE(nvl(A.AKTIF,0),1,'Aktif',0,'Pasif') AS DURUMU,P.ADI||' '||P.SOYADI AS POSTASORUMLUSU,A.* FROM EBYSBIRIM A,EBYSPERSONEL P " +
                       " WHERE A.ID>0 AND A.DETSISNO>0 AND A.POSTAPERSONELID=P.ID(+) AND A.ID= " + SqlVtIslem.SqlKolonEkle(id);

            DataTable DTab = null;

            DTab = VtIslem.ExecuteReader(V_Sql);
            if (DTab.Rows.Count > 0)
            {
                for (int i = 0; i < DTab.Rows.Count; i++)
                {
                    V_Defter.KayitVarmi = true;
                  // Each column value is assigned to its property inside the SetDegisenler call. A
                  // column missing from the result set would throw on the indexer, so the SELECT
                  // must keep returning all these names.
                  V_Defter.SetDegisenler((V_Defter.Id = DTab.Rows[i]["ID"].KentDbLong()));
                  V_Defter.SetDegisenler((V_Defter.ParetnId = DTab.Rows[i]["PARENTIDAREKIMLIKKODU"].KentDbLong()));
                  V_Defter.SetDegisenler((V_Defter.Detsisno = DTab.Rows[i]["DETSISNO"].KentDbLong()));
                  V_Defter.SetDegisenler((V_Defter.Adi = DTab.Rows[i]["ADI"].KentDbString()));
                  V_Defter.SetDegisenler((V_Defter.AnaKurumIdariKimlikKodu = DTab.Rows[i]["ANAKURUMKIMLIKKODU"].KentDbLong()));
                  V_Defter.SetDegisenler((V_Defter.YaziIsleri = DTab.Rows[i]["YAZIISLERI"].KentDbLong()));
                  V_Defter.SetDegisenler((V_Defter.Aktif = DTab.Rows[i]["AKTIF"].KentDbLong()));
                  V_Defter.SetDegisenler((V_Defter.YazismaKodu = DTab.Rows[i]["YAZISMAKODU"].KentDbLong()));

                    // SEVIYE is read as a long and narrowed to int for the Seviye property.
                    V_Defter.SetDegisenler(V_Defter.Seviye = (int)DTab.Rows[i]["SEVIYE"].KentDbLong());
                  V_Defter.SetDegisenler((V_Defter.UstAntetBaslik = DTab.Rows[i]["USTANTETBASLIK"].KentDbString() ));
                  V_Defter.SetDegisenler((V_Defter.Adres = DTab.Rows[i]["ADRES"].KentDbString()));
                  V_Defter.SetDegisenler((V_Defter.WebAdresi = DTab.Rows[i]["WEBADRESI"].KentDbString()));
                  V_Defter.SetDegisenler((V_Defter.Eposta = DTab.Rows[i]["EPOSTA"].KentDbString()));
                  V_Defter.SetDegisenler((V_Defter.Telefon = DTab.Rows[i]["TELEFON"].KentDbString()));
                  V_Defter.SetDegisenler((V_Defter.Faks = DTab.Rows[i]["FAXS"].KentDbString()));
                  V_Defter.SetDegisenler((V_Defter.EncumenMeclis = DTab.Rows[i]["ENCUMENMECLIS"].KentDbLong()));
                  V_Defter.SetDegisenler((V_Defter.EncumenMeclisSdpID = DTab.Rows[i]["ENCUMENMECLISSDPID"].KentDbLong()));
                  V_Defter.SetDegisenler((V_Defter.EncumenMeclisSdpKodu = DTab.Rows[i]["ENCUMENMECLISSDPKODU"].KentDbString()));
                  V_Defter.SetDegisenler((V_Defter.PostaPersonelId = DTab.Rows[i]["POSTAPERSONELID"].KentDbLong()));
                  V_Defter.SetDegisenler((V_Defter.ArsivlemeAktif = DTab.Rows[i]["ARSIVLEME_AKTIF"].KentDbLong()));
                  // BIRIMLOGO is checked for DBNull first, because casting DBNull.Value to byte[]
                  // throws InvalidCastException; a null logo is stored as null instead.
                  if (!Convert.IsDBNull(DTab.Rows[i]["BIRIMLOGO"])) V_Defter.SetDegisenler((V_Defter.BirimLogo = (byte[])DTab.Rows[i]["BIRIMLOGO"]));
                  else V_Defter.SetDegisenler((V_Defter.BirimLogo = null));
                  V_Defter.SetDegisenler((V_Defter.IlkKayitKullaniciId = DTab.Rows[i]["ILKKAYITKULLANICIID"].KentDbLong()));
                  V_Defter.SetDegisenler((V_Defter.SonKayitKullaniciId = DTab.Rows[i]["SONKAYITKULLANICIID"].KentDbLong()));
                  V_Defter.SetDegisenler((V_Defter.IlkKayitTarihi = DTab.Rows[i]["ILKKAYITTARIHI"].KentDbDate()));
                  V_Defter.SetDegisenler((V_Defter.SonKayitTarihi = DTab.Rows[i]["SONKAYITTARIHI"].KentDbDate()));
                  V_Defter.SetDegisenler((V_Defter.LinkId = DTab.Rows[i]["LINKID"].KentDbLong()));
                }

                // The raw result table is kept on the bean next to the mapped properties.
                V_Defter.DtEbysBirim = DTab;
            }
            return V_Defter;
        }
        /// <summary>
        /// Looks up a unit by DETSISNO and fills only Id and KayitVarmi, plus the raw table.
        /// KayitBirim uses it to choose between the insert and the update path. A detsisNo of 0 or
        /// below never matches because of the DETSISNO &gt; 0 condition.
        /// </summary>
        public EbysBirimBean OkuBirimId(long detsisNo)
        {
            EbysBirimBean V_Defter = new EbysBirimBean();

            string V_Sql =
                       "SELECT * FROM EBYSBIRIM" +
                       " WHERE DETSISNO>0 AND DETSISNO= " + SqlVtIslem.SqlKolonEkle(detsisNo);

            DataTable DTab = null;

            DTab = VtIslem.ExecuteReader(V_Sql);
            if (DTab.Rows.Count > 0)
            {
                for (int i = 0; i < DTab.Rows.Count; i++)
                {
                   V_Defter.KayitVarmi = true;
                   V_Defter.SetDegisenler(V_Defter.Id = DTab.Rows[i]["ID"].KentDbLong());
                }

                V_Defter.DtEbysBirim = DTab;
            }
            return V_Defter;
        }
        /// <summary>
        /// Same lookup as OkuBirimId, but against EBYSBIRIMILETISIM and returning an
        /// EbysBirimIletisimBean. KayitBirimIletisim uses it for its insert-or-update choice.
        /// </summary>
        public EbysBirimIletisimBean OkuBirimIletisimId(long detsisNo)
        {
            EbysBirimIletisimBean V_Defter = new EbysBirimIletisimBean();

            string V_Sql =
                       "SELECT * FROM EBYSBIRIMILETISIM" +
                       " WHERE DETSISNO>0 AND DETSISNO= " + SqlVtIslem.SqlKolonEkle(detsisNo);

            DataTable DTab = null;

            DTab = VtIslem.ExecuteReader(V_Sql);
            if (DTab.Rows.Count > 0)
            {
                for (int i = 0; i < DTab.Rows.Count; i++)
                {
                    V_Defter.KayitVarmi = true;
                    V_Defter.SetDegisenler(V_Defter.Id = DTab.Rows[i]["ID"].KentDbLong());
                }

                V_Defter.DtEbysBirim = DTab;
            }
            return V_Defter;
        }

        /// <summary>
        /// Resolves a DETSISNO to an ID and then calls OkuId for the full bean. If several rows
        /// share the code, the bean read for the last one is returned. If none matches, a new empty
        /// bean is returned.
        /// </summary>
        public EbysBirimBean OkuKey(long kodu)
        {
            EbysBirimBean V_Defter = new EbysBirimBean();

            string V_Sql =
                       "SELECT * FROM EBYSBIRIM" +
                       " WHERE ID>0 AND DETSISNO>0 AND DETSISNO= " + SqlVtIslem.SqlKolonEkle(kodu);

            DataTable DTab = null;

            DTab = VtIslem.ExecuteReader(V_Sql);
            if (DTab.Rows.Count > 0)
            {
                for (int i = 0; i < DTab.Rows.Count; i++)
                {
                   V_Defter = OkuId(DTab.Rows[i]["ID"].KentDbLong());
                }

            }
            return V_Defter;
        }

        /// <summary>
        /// Proposes the next DETSISNO as the current maximum plus one; for example, a maximum of
        /// 1250 gives 1251. KayitVarmi marks only that a positive code was produced, not that a row
        /// exists.
        /// </summary>
        public EbysBirimBean OkuSonKod(string paramIslemTuru)
        {
            EbysBirimBean V_Birim = new EbysBirimBean();
            VtBaglan cmd = new VtBaglan();
            cmd.Open();
            string V_Sql = "";
            if (paramIslemTuru == "SONKOD") V_Sql = "Select MAX(DETSISNO) AS KODU FROM EBYSBIRIM WHERE ID > 0 AND DETSISNO > 0 ";
           
            cmd.CmdIslem.CommandText = V_Sql;
            OracleDataReader dr = cmd.CmdIslem.ExecuteReader();

            // An aggregate query returns one row even when no unit qualifies, so Read succeeds
            // here and the value comes from KentDbLong of a possibly null KODU.
            if (dr.HasRows && dr.Read())
            {
                V_Birim.Detsisno = dr["KODU"].KentDbLong() + 1;
                if (V_Birim.Detsisno > 0)
                    V_Birim.KayitVarmi = true;
            }
            // The reader is disposed before the connection is closed at the end.
            dr.Dispose();
            dr.Close();

            cmd.Close();
            return V_Birim;
        }


        /// <summary>
        /// Insert or update of a unit keyed by DETSISNO. If no stored row has that code, a row is
        /// first created through VtDorlezaId with the audit columns. After that, the common update
        /// statement writes the remaining changed fields.
        /// </summary>
        public EbysBirimBean KayitBirim(EbysBirimBean paramDefter, ServisIstek paramIstek)
        {
            string V_Guncelleme_Sql_Ifadesi = "";
            string V_Log_Ekle_Sql_Ifadesi = "";
            string V_Log_Guncelle_Sql_Ifadesi = "";
            EbysBirimBean V_Onceki_Defter = new EbysBirimBean();
            int V_Log_Islem_Turu = (int)KentLogTuru.Guncelleme;
            EbysBirimBean V_Defter_Eski = new EbysBirimBean();
            // Only a positive DETSISNO triggers the lookup. With 0 or less, V_Defter_Eski keeps
            // its new, empty state, which sends the call down the insert path below.
            if (paramDefter.Detsisno > 0)
            {
                V_Defter_Eski = OkuBirimId(paramDefter.Detsisno);
                // Taking the stored Id makes the later update statement refer to the row that
                // already carries this DETSISNO.
                if (V_Defter_Eski.Id.KentLong() > 0) paramDefter.Id = V_Defter_Eski.Id;
            }
            V_Onceki_Defter = paramDefter;

            V_Onceki_Defter.SetDegisenler(V_Onceki_Defter.LinkId = paramIstek.LinkNo);
            V_Onceki_Defter.SetDegisenler(V_Onceki_Defter.SonKayitKullaniciId = paramIstek.KullaniciId);
            V_Onceki_Defter.SetDegisenler(V_Onceki_Defter.SonKayitTarihi = paramIstek.SistemTarih);
            // The first-record audit columns are passed to SetDegisenlerBosalt before GetUpdate
            // builds its statement. On the insert path these two columns get their values from the
            // column list given to VtDorlezaId.
            V_Onceki_Defter.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            V_Onceki_Defter.SetDegisenlerBosalt("ILKKAYITTARIHI");
            V_Onceki_Defter.KayitEdildimi = false;

            // This connection serves only the update at the end of the method; VtDorlezaId and
            // EbysLogCI.Kayit run through their own calls.
            VtBaglan cmd = new VtBaglan();
            cmd.Open();

            // The insert path runs when no stored row with this DETSISNO was found, whether or not
            // the caller's bean already carried an Id.
            if (V_Defter_Eski.Id.KentLong() == 0)
            {
                KentIdReturn IdBilgisi = new KentIdReturn();
                // Gets the table name, the ID column with the bean's current Id, the
                // KentIdIslemTuru.IdArttirKeyYok mode and the initial column values. The PkValue
                // it returns becomes the bean's Id on the next line.
                IdBilgisi = VtIslem.VtDorlezaId(
                "EBYSBIRIM", new KentColumn { ColAd = "ID", ColValue = V_Onceki_Defter.Id }, KentIdIslemTuru.IdArttirKeyYok, null,
                    new List<KentColumn>
                    {
                            new KentColumn{ ColAd = "DETSISNO", ColValue = V_Onceki_Defter.Detsisno},
                            new KentColumn{ ColAd = "ADI", ColValue = V_Onceki_Defter.Adi},
                            new KentColumn{ ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                            new KentColumn{ ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                            new KentColumn{ ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                            new KentColumn{ ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih}
                    }
                    );

                V_Onceki_Defter.SetDegisenler(V_Onceki_Defter.Id = IdBilgisi.PkValue);

                // The new row is logged with its new key and the request's object id, IP, MAC,
                // user and link number. Iptal makes the same call with 2 as the first argument.
                EbysLogCI.Kayit(1, 90, IdBilgisi.PkValue, "EBYSBIRIM", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Birim Tanım", paramIstek.KullaniciId, paramIstek.LinkNo);
                V_Log_Islem_Turu = (int)KentLogTuru.Ekleme;
            }

            // GetUpdate is called only after any new Id has been set, so the statement is built
            // from the bean's final state on both paths.
            V_Guncelleme_Sql_Ifadesi = V_Onceki_Defter.GetUpdate();

            cmd.CmdIslem.CommandText = V_Guncelleme_Sql_Ifadesi;
            cmd.CmdIslem.ExecuteNonQuery();

            V_Log_Guncelle_Sql_Ifadesi = V_Onceki_Defter.GetLog();

            // This flag is set only after ExecuteNonQuery returns; an exception from the update
            // leaves the method before this point.
            V_Onceki_Defter.KayitEdildimi = true;

            cmd.Close();

            return V_Onceki_Defter;
        }

        /// <summary>
        /// A variant of KayitBirim that decides by the bean's own KayitVarmi and Id rather than by
        /// a DETSISNO lookup. It also reads the stored row first and keeps its GetLog text. It
        /// sends the unit logo as a BLOB parameter through VtIslem.ExecuteNonQuery instead of its
        /// own connection.
        /// </summary>
        public EbysBirimBean Kayit(EbysBirimBean paramDefter, ServisIstek paramIstek)
        {
            string V_Guncelleme_Sql_Ifadesi = "";
            string V_Log_Ekle_Sql_Ifadesi = "";
            string V_Eski_Deger = "";
            EbysBirimBean V_Onceki_Defter = new EbysBirimBean();

            int V_Log_Islem_Turu = (int)KentLogTuru.Guncelleme;

            // The stored values are read only for a bean that is marked as existing and has a
            // positive Id. Their GetLog text is kept in V_Eski_Deger.
            if (paramDefter.KayitVarmi && paramDefter.Id > 0)
            {
                V_Onceki_Defter = OkuId(paramDefter.Id);
                V_Eski_Deger = V_Onceki_Defter.GetLog();
            }

            V_Onceki_Defter = new EbysBirimBean();
            // From here on V_Onceki_Defter is the caller's bean; the row read above survives only
            // as the text in V_Eski_Deger.
            V_Onceki_Defter = paramDefter;

            V_Onceki_Defter.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            V_Onceki_Defter.SetDegisenlerBosalt("ILKKAYITTARIHI");
            // A PostaPersonelId of 0 means no postal person was chosen, and POSTAPERSONELID is
            // passed to SetDegisenlerBosalt like the first-record audit columns.
            if (V_Onceki_Defter.PostaPersonelId == 0) V_Onceki_Defter.SetDegisenlerBosalt("POSTAPERSONELID");



            V_Onceki_Defter.SetDegisenler(V_Onceki_Defter.LinkId = paramIstek.LinkNo);
            V_Onceki_Defter.SetDegisenler(V_Onceki_Defter.SonKayitKullaniciId = paramIstek.KullaniciId);
            V_Onceki_Defter.SetDegisenler(V_Onceki_Defter.SonKayitTarihi = paramIstek.SistemTarih);
            V_Onceki_Defter.KayitEdildimi = false;

            // Both conditions must hold for an insert. Example: KayitVarmi false with Id 7 skips
            // the insert and goes straight to the update of row 7.
            if (!V_Onceki_Defter.KayitVarmi && V_Onceki_Defter.Id.KentLong() == 0)
            {
                KentIdReturn IdBilgisi = new KentIdReturn();
                IdBilgisi = VtIslem.VtDorlezaId(
                "EBYSBIRIM", new KentColumn { ColAd = "ID", ColValue = V_Onceki_Defter.Detsisno }, KentIdIslemTuru.IdArttirKeyYok, null,
                    new List<KentColumn>
                    {
                            new KentColumn{ ColAd = "DETSISNO", ColValue = V_Onceki_Defter.Detsisno},
                            new KentColumn{ ColAd = "ADI", ColValue = V_Onceki_Defter.Adi},
                            new KentColumn{ ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                            new KentColumn{ ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                            new KentColumn{ ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                            new KentColumn{ ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih}
                    }
                    );

                V_Onceki_Defter.SetDegisenler(V_Onceki_Defter.Id = IdBilgisi.PkValue);

                EbysLogCI.Kayit(1, 90, IdBilgisi.PkValue, "EBYSBIRIM", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Birim Tanım", paramIstek.KullaniciId, paramIstek.LinkNo);
                V_Log_Islem_Turu = (int)KentLogTuru.Ekleme;
            }
                V_Guncelleme_Sql_Ifadesi = V_Onceki_Defter.GetUpdate();

            // The logo is bound as an Oracle BLOB named pBIRIMLOGO, so the image bytes go as a
            // parameter rather than inside the SQL text; a null logo is passed as null.
            List<OracleParameter> paramList = new List<OracleParameter>();
            OracleParameter parameter = new OracleParameter();
            parameter.OracleDbType = OracleDbType.Blob;
            parameter.ParameterName = "pBIRIMLOGO";
            parameter.Value = V_Onceki_Defter.BirimLogo;
            paramList.Add(parameter);
            VtIslem.ExecuteNonQuery(V_Guncelleme_Sql_Ifadesi, paramList);

            V_Onceki_Defter.KayitEdildimi = true;

            return V_Onceki_Defter;
        }

        /// <summary>
        /// Saves a unit contact row in EBYSBIRIMILETISIM with the same DETSISNO lookup, audit
        /// stamping and insert-then-update order as KayitBirim. The insert list carries EBYSBIRIMID
        /// in place of ADI.
        /// </summary>
        public EbysBirimIletisimBean KayitBirimIletisim(EbysBirimIletisimBean paramDefter, ServisIstek paramIstek)
        {
            string V_Guncelleme_Sql_Ifadesi = "";
            string V_Log_Ekle_Sql_Ifadesi = "";
            string V_Log_Guncelle_Sql_Ifadesi = "";
            EbysBirimIletisimBean V_Onceki_Defter = new EbysBirimIletisimBean();
            int V_Log_Islem_Turu = (int)KentLogTuru.Guncelleme;
            EbysBirimIletisimBean V_Defter_Eski = new EbysBirimIletisimBean();
            // As in KayitBirim, a DETSISNO of 0 or below skips the lookup and always leads to the
            // insert path.
            if (paramDefter.Detsisno > 0)
            {
                V_Defter_Eski = OkuBirimIletisimId(paramDefter.Detsisno);
                if (V_Defter_Eski.Id.KentLong() > 0) paramDefter.Id = V_Defter_Eski.Id;
            }
            V_Onceki_Defter = paramDefter;

            V_Onceki_Defter.SetDegisenler(V_Onceki_Defter.LinkId = paramIstek.LinkNo);
            V_Onceki_Defter.SetDegisenler(V_Onceki_Defter.SonKayitKullaniciId = paramIstek.KullaniciId);
            V_Onceki_Defter.SetDegisenler(V_Onceki_Defter.SonKayitTarihi = paramIstek.SistemTarih);
            V_Onceki_Defter.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            V_Onceki_Defter.SetDegisenlerBosalt("ILKKAYITTARIHI");
            V_Onceki_Defter.KayitEdildimi = false;

            VtBaglan cmd = new VtBaglan();
            cmd.Open();

            if (V_Defter_Eski.Id.KentLong() == 0)
            {
                KentIdReturn IdBilgisi = new KentIdReturn();
                IdBilgisi = VtIslem.VtDorlezaId(
                "EBYSBIRIMILETISIM", new KentColumn { ColAd = "ID", ColValue = V_Onceki_Defter.Id }, KentIdIslemTuru.IdArttirKeyYok, null,
                    new List<KentColumn>
                    {
                            new KentColumn{ ColAd = "DETSISNO", ColValue = V_Onceki_Defter.Detsisno},
                            new KentColumn{ ColAd = "EBYSBIRIMID", ColValue = V_Onceki_Defter.EbysBirimID},
                            new KentColumn{ ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                            new KentColumn{ ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                            new KentColumn{ ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                            new KentColumn{ ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih}
                    }
                    );

                V_Onceki_Defter.SetDegisenler(V_Onceki_Defter.Id = IdBilgisi.PkValue);

               // Logs the new contact row with 120 as the second argument, where the unit save
               // methods pass 90.
               EbysLogCI.Kayit(1, 120, IdBilgisi.PkValue, "EBYSBIRIM", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Birim Tanım", paramIstek.KullaniciId, paramIstek.LinkNo);
                V_Log_Islem_Turu = (int)KentLogTuru.Ekleme;
            }

            V_Guncelleme_Sql_Ifadesi = V_Onceki_Defter.GetUpdate();

            cmd.CmdIslem.CommandText = V_Guncelleme_Sql_Ifadesi;
            cmd.CmdIslem.ExecuteNonQuery();

            V_Onceki_Defter.KayitEdildimi = true;

            cmd.Close();

            return V_Onceki_Defter;
        }

        /// <summary>
        /// Removes a unit in two steps on its positive Id. First it stamps SONKAYITKULLANICIID and
        /// SONKAYITTARIHI from the request, so the row carries the deleting user and date when the
        /// DELETE runs; then it logs and deletes. An Id of 0 or below returns an empty bean without
        /// touching the database.
        /// </summary>
        public EbysBirimBean Iptal(EbysBirimBean paramDefter, ServisIstek paramIstek)
        {
            string V_Sql = "";
            string V_Eski_Deger = "";

            EbysBirimBean V_Defter = new EbysBirimBean();

            if (paramDefter.Id.KentDbLong() > 0)
            {
                VtBaglan cmd = new VtBaglan();
                cmd.Open();

                try
                {
                    // Placeholder {0} takes the user id and {1} the system date; the WHERE value
                    // is concatenated into the format text itself.
                    V_Sql = string.Format(
                        @"UPDATE EBYSBIRIM
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));

                    VtIslem.ExecuteNonQuery(V_Sql);
                }
                catch (OracleException ex)
                {
                    paramDefter.SonucAciklama = ex.Message;
                    return paramDefter;
                }

                try
                {
                    // The log entry is written before the DELETE. If the DELETE then fails, the
                    // log call has already been made.
                    EbysLogCI.Kayit(2, 90, paramDefter.Id, "EBYSBIRIM", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Birim Tanım", paramIstek.KullaniciId, paramIstek.LinkNo);
                    V_Sql = "DELETE FROM EBYSBIRIM WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    cmd.CmdIslem.CommandText = V_Sql;
                    cmd.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException ex)
                {
                    // KentHata.GetHata maps the Oracle error number to a message; when it returns
                    // null, the fixed text "İptal edilemiyor" is used. A fresh bean, with
                    // IptalEdildimi left unset, carries that message back.
                    V_Defter.SonucAciklama = Kent.Common.KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                    cmd.Close();
                    return V_Defter;
                }
                // Success is reported on a new bean whose only meaningful value is IptalEdildimi =
                // true.
                V_Defter = new EbysBirimBean();
                V_Defter.IptalEdildimi = true;
                cmd.Close();
            }
            return V_Defter;
        }

        /// <summary>
        /// Finds the DETSISNO for record navigation: first, previous, next or last among units with
        /// ID &gt; 0. Example: with codes 100, 105 and 110 and paramKodu 105, KAYITONCEKI gives 100
        /// and KAYITSONRAKI gives 110, while KAYITILK gives 100 and KAYITSON gives 110.
        /// </summary>
        public EbysBirimBean KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            EbysBirimBean V_Birim = new EbysBirimBean();
            VtBaglan cmd = new VtBaglan();
            cmd.Open();
            string V_Sql = "";

            if (paramIslemTuru == "KAYITILK") V_Sql = "Select MIN(DETSISNO) AS KODU FROM EBYSBIRIM WHERE ID > 0 AND DETSISNO > 0 ";
            // The previous and next cases filter only by DETSISNO relative to paramKodu, so they
            // do not need paramKodu itself to exist.
            if (paramIslemTuru == "KAYITONCEKI") V_Sql = "Select MAX(DETSISNO) AS KODU FROM EBYSBIRIM WHERE ID > 0 AND DETSISNO < " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSONRAKI") V_Sql = "Select MIN(DETSISNO) AS KODU FROM EBYSBIRIM WHERE ID > 0 AND DETSISNO > " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSON") V_Sql = "Select MAX(DETSISNO) AS KODU FROM EBYSBIRIM WHERE ID > 0 AND DETSISNO > 0 ";

            cmd.CmdIslem.CommandText = V_Sql;
            OracleDataReader dr = cmd.CmdIslem.ExecuteReader();

            // At either end of the list the MIN or MAX aggregates over no rows. KayitVarmi is set
            // only when the code that comes back is positive, and the bean carries no other unit
            // data.
            if (dr.HasRows && dr.Read())
            {
                V_Birim.Detsisno = dr["KODU"].KentDbLong();
                if (V_Birim.Detsisno > 0)
                    V_Birim.KayitVarmi = true;
            }
            dr.Dispose();
            dr.Close();

            cmd.Close();
            return V_Birim;
        }

       
    }
}
