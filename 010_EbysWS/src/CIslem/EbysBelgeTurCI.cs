/*
 * Reads, saves, deletes and steps through document-type rows in the Oracle table EBYSBELGETUR, and
 * returns them either as named DataTables inside a DataSet or as EbysBelgeTurBean objects. The
 * list methods run one SELECT per TUR group and add each result to the DataSet under a fixed table
 * name. OkuKey and Kayit both call OkuId, so the way a row becomes a bean is defined in one place.
 * Most statements are built by concatenating values that pass through SqlVtIslem.SqlKolonEkle.
 * Only RaporSablonYaz and the MENUID lookup in Iptal use bind parameters.
 */
using System;
using System.Data;
using Ebys.Lib.CLib;
using Oracle.DataAccess.Client;
using BelmeRo.WS.Vt;
using Kent.Common;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;
namespace Ebys.WS.CIslem
{
	public class EbysBelgeTurCI
	{
		/// <summary>
		/// Builds four tables named GELEN, GIDEN, OLUR and DOKUMAN, for TUR 1, 2, 3 and 7 in that
		/// order. GELEN is sorted by ID and the others by ADI. A non-empty paramAdi adds a prefix
		/// filter to every query. A null paramAdi throws at its first .Length check, and an empty
		/// one returns all rows of each TUR.
		/// </summary>
		public DataSet gridDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
		{
			System.Int32 paramAdiUzunluk = 0;
			DataSet dataSet = new DataSet();
			string sqlCumle = "SELECT  ID,KODU,ADI,TUR,YAZITIPI,KURUMICIDISI,ICERIK FROM EBYSBELGETUR WHERE TUR= 1";
			if (paramAdi.Length > 0)
			{
				paramAdiUzunluk = paramAdi.Length;
				// Compares the first n characters of ADI, where n is the filter length, with the
				// upper-cased filter followed by %. For "ab" the query gets SubStr(ADI, 0, 2) LIKE
				// 'AB%'. ADI itself is not upper-cased, so stored names only match in upper case.
				// Oracle treats start position 0 as 1. Doubling single quotes keeps the filter
				// inside one SQL string literal.
				sqlCumle += " AND SubStr ( ADI, 0, " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramAdiUzunluk) + ") LIKE '" + paramAdi.ToUpper().Replace("'", "''") + "%' ";
			}
			sqlCumle += "ORDER BY ID";
			System.Data.DataTable dtGelen = new System.Data.DataTable("GELEN");
			// ExecuteReader returns its own DataTable and replaces the one just created. That is
			// why the name is set again on the next line, so callers can look the table up by name
			// in the DataSet.
			dtGelen=BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlCumle);
			dtGelen.TableName = "GELEN";
			sqlCumle="SELECT  ID,KODU,ADI,TUR,YAZITIPI,KURUMICIDISI,ICERIK FROM EBYSBELGETUR WHERE TUR= 2";
			if (paramAdi.Length > 0)
			{
				paramAdiUzunluk = paramAdi.Length;
				sqlCumle += " AND SubStr ( ADI, 0, " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramAdiUzunluk) + ") LIKE '" + paramAdi.ToUpper().Replace("'", "''") + "%' ";
			}
			sqlCumle += "ORDER BY ADI";
			System.Data.DataTable dtGiden = new System.Data.DataTable("GIDEN");
			dtGiden=BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlCumle);
			dtGiden.TableName = "GIDEN";
			sqlCumle = "SELECT  ID,KODU,ADI,TUR,YAZITIPI,KURUMICIDISI,ICERIK FROM EBYSBELGETUR WHERE TUR= 3";
			if (paramAdi.Length > 0)
			{
				paramAdiUzunluk = paramAdi.Length;
				sqlCumle += " AND SubStr ( ADI, 0, " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramAdiUzunluk) + ") LIKE '" + paramAdi.ToUpper().Replace("'", "''") + "%' ";
			}
			sqlCumle += "ORDER BY ADI";
			System.Data.DataTable dtOluru = new System.Data.DataTable("OLUR");
			dtOluru=BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlCumle);
			dtOluru.TableName = "OLUR";
			sqlCumle = "SELECT  ID,KODU,ADI,TUR,YAZITIPI,KURUMICIDISI,ICERIK FROM EBYSBELGETUR WHERE TUR= 7";
			if (paramAdi.Length > 0)
			{
				paramAdiUzunluk = paramAdi.Length;
				sqlCumle += " AND SubStr ( ADI, 0, " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramAdiUzunluk) + ") LIKE '" + paramAdi.ToUpper().Replace("'", "''") + "%' ";
			}
			sqlCumle += "ORDER BY ADI";
			System.Data.DataTable dtDokuman = new System.Data.DataTable("DOKUMAN");
			dtDokuman=BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlCumle);
			dtDokuman.TableName = "DOKUMAN";
			dataSet.Tables.Add(dtGelen);
			dataSet.Tables.Add(dtGiden);
			dataSet.Tables.Add(dtOluru);
			dataSet.Tables.Add(dtDokuman);
			return dataSet;
		}
		//1 YENİ KAYIT / 2 GÜNCELLEME / 3 SİLME
		public DataSet BelgeTurLog(long paramID, DateTime? paramTarih1, DateTime? paramTarih2, long paramKullaniciID)
		{
			System.Int32 paramAdiUzunluk = 0;
			DataSet dataSet = new DataSet();
			// Reads the audit copy of the table in the DORLEZALOG schema. The user name comes from
			// a correlated subquery on SERVISKULLANICI, and the log time is formatted as text.
			// A.ID>0 is always present, so each optional filter below can simply append an AND
			// clause.
			string sqlCumle = "SELECT  DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,A.* FROM DORLEZALOG.EBYSBELGETUR A WHERE A.ID>0";
			// Each filter is added only when its argument is set: IDs greater than zero, dates for
			// which KentDate returns non-null. With all four unset, every log row comes back,
			// ordered by log time.
			if (paramID.KentLong() > 0)
			{
				sqlCumle += " AND A.ID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramID);
			}
			if (paramTarih1.KentDate() != null)
			{
				// TRUNC drops the time of day from the log timestamp, so the bounds compare whole
				// days and include both end dates.
				sqlCumle += " AND TRUNC(A.LOGISLEMTARIHI)>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramTarih1);
			}
			if (paramTarih2.KentDate() != null)
			{
				sqlCumle += " AND TRUNC(A.LOGISLEMTARIHI)<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramTarih2);
			}
			if (paramKullaniciID.KentLong() > 0)
			{
				sqlCumle += " AND A.LOGKULLANICIID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramKullaniciID);
			}
			sqlCumle += " ORDER BY A.LOGISLEMTARIHI";
			System.Data.DataTable dtAnaX = new System.Data.DataTable("LOG");
			dtAnaX=BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlCumle);
			dtAnaX.TableName = "LOG";
			dataSet.Tables.Add(dtAnaX);
			return dataSet;
		}
		/// <summary>
		/// Same prefix filter as gridDoldur, but for seven tables, all sorted by ADI. GIDENOLUR
		/// holds TUR 2 and 3, ENCUMENMECLIS holds TUR 4, and TUM holds every row with ID&gt;0. A
		/// row can therefore appear in more than one table.
		/// </summary>
		public DataSet RaporIcinBelgeTurDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
		{
			System.Int32 paramAdiUzunluk = 0;
			DataSet dataSet = new DataSet();
			string sqlCumle = "SELECT  ID,KODU,ADI,TUR,YAZITIPI,KURUMICIDISI,ICERIK FROM EBYSBELGETUR WHERE TUR= 1";
			if (paramAdi.Length > 0)
			{
				paramAdiUzunluk = paramAdi.Length;
				sqlCumle += " AND SubStr ( ADI, 0, " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramAdiUzunluk) + ") LIKE '" + paramAdi.ToUpper().Replace("'", "''") + "%' ";
			}
			sqlCumle += "ORDER BY ADI";
			System.Data.DataTable dtGelen = new System.Data.DataTable("GELEN");
			dtGelen=BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlCumle);
			dtGelen.TableName = "GELEN";
			sqlCumle="SELECT  ID,KODU,ADI,TUR,YAZITIPI,KURUMICIDISI,ICERIK FROM EBYSBELGETUR WHERE TUR=2";
			if (paramAdi.Length > 0)
			{
				paramAdiUzunluk = paramAdi.Length;
				sqlCumle += " AND SubStr ( ADI, 0, " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramAdiUzunluk) + ") LIKE '" + paramAdi.ToUpper().Replace("'", "''") + "%' ";
			}
			sqlCumle += "ORDER BY ADI";
			System.Data.DataTable dtGiden = new System.Data.DataTable("GIDEN");
			dtGiden=BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlCumle);
			dtGiden.TableName = "GIDEN";
			sqlCumle = "SELECT  ID,KODU,ADI,TUR,YAZITIPI,KURUMICIDISI,ICERIK FROM EBYSBELGETUR WHERE TUR= 3";
			if (paramAdi.Length > 0)
			{
				paramAdiUzunluk = paramAdi.Length;
				sqlCumle += " AND SubStr ( ADI, 0, " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramAdiUzunluk) + ") LIKE '" + paramAdi.ToUpper().Replace("'", "''") + "%' ";
			}
			sqlCumle += "ORDER BY ADI";
			System.Data.DataTable dtOluru = new System.Data.DataTable("OLUR");
			dtOluru=BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlCumle);
			dtOluru.TableName = "OLUR";
			sqlCumle = "SELECT  ID,KODU,ADI,TUR,YAZITIPI,KURUMICIDISI,ICERIK FROM EBYSBELGETUR WHERE TUR IN(2,3)";
			if (paramAdi.Length > 0)
			{
				paramAdiUzunluk = paramAdi.Length;
				sqlCumle += " AND SubStr ( ADI, 0, " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramAdiUzunluk) + ") LIKE '" + paramAdi.ToUpper().Replace("'", "''") + "%' ";
			}
			sqlCumle += "ORDER BY ADI";
			System.Data.DataTable dtGidenOluru = new System.Data.DataTable("GIDENOLUR");
			dtGidenOluru=BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlCumle);
			dtGidenOluru.TableName = "GIDENOLUR";
			sqlCumle="SELECT  ID,KODU,ADI,TUR,YAZITIPI,KURUMICIDISI,ICERIK FROM EBYSBELGETUR WHERE TUR=4";
			if (paramAdi.Length > 0)
			{
				paramAdiUzunluk = paramAdi.Length;
				sqlCumle += " AND SubStr ( ADI, 0, " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramAdiUzunluk) + ") LIKE '" + paramAdi.ToUpper().Replace("'", "''") + "%' ";
			}
			sqlCumle += "ORDER BY ADI";
			System.Data.DataTable dtEncümen = new System.Data.DataTable("ENCUMENMECLIS");
			dtEncümen=BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlCumle);
			dtEncümen.TableName = "ENCUMENMECLIS";
			sqlCumle = "SELECT  ID,KODU,ADI,TUR,YAZITIPI,KURUMICIDISI,ICERIK FROM EBYSBELGETUR WHERE TUR IN(7)";
			if (paramAdi.Length > 0)
			{
				paramAdiUzunluk = paramAdi.Length;
				sqlCumle += " AND SubStr ( ADI, 0, " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramAdiUzunluk) + ") LIKE '" + paramAdi.ToUpper().Replace("'", "''") + "%' ";
			}
			sqlCumle += "ORDER BY ADI";
			System.Data.DataTable dtDokuman = new System.Data.DataTable("DOKUMAN");
			dtDokuman=BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlCumle);
			dtDokuman.TableName = "DOKUMAN";
			sqlCumle = "SELECT  ID,KODU,ADI,TUR,YAZITIPI,KURUMICIDISI,ICERIK FROM EBYSBELGETUR WHERE ID>0";
			if (paramAdi.Length > 0)
			{
				paramAdiUzunluk = paramAdi.Length;
				sqlCumle += " AND SubStr ( ADI, 0, " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramAdiUzunluk) + ") LIKE '" + paramAdi.ToUpper().Replace("'", "''") + "%' ";
			}
			sqlCumle += "ORDER BY ADI";
			System.Data.DataTable dtTum = new System.Data.DataTable("TUM");
			dtTum=BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlCumle);
			dtTum.TableName = "TUM";
			dataSet.Tables.Add(dtGelen);
			dataSet.Tables.Add(dtGiden);
			dataSet.Tables.Add(dtOluru);
			dataSet.Tables.Add(dtGidenOluru);
			dataSet.Tables.Add(dtEncümen);
			dataSet.Tables.Add(dtDokuman);
			dataSet.Tables.Add(dtTum);
			return dataSet;
		}
		public EbysBelgeTurBean OkuId(long id)
		{
			EbysBelgeTurBean defterBean = new EbysBelgeTurBean();
			// Only rows with positive ID and KODU are read, so a record with KODU 0 is not found
			// by ID either.
			string sqlCumle = "SELECT * FROM EBYSBELGETUR  WHERE ID>0 AND KODU>0 AND ID= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(id);
			System.Data.DataTable dt = null;
			dt=BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlCumle);
			if (dt.Rows.Count > 0)
			{
				// Every row overwrites the same bean, so if several rows match, the last one wins.
				// Each assignment is wrapped in SetDegisenler to record the column as changed.
				// KayitVarmi is set only when a row exists, and with no rows a fresh bean is
				// returned.
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					defterBean.KayitVarmi = true;
					defterBean.SetDegisenler(defterBean.Id = dt.Rows[i]["ID"].KentDbLong());
					defterBean.SetDegisenler(defterBean.Kodu = dt.Rows[i]["KODU"].KentDbLong());
					defterBean.SetDegisenler(defterBean.Adi = dt.Rows[i]["ADI"].KentDbString());
					defterBean.SetDegisenler(defterBean.Tur = dt.Rows[i]["TUR"].KentDbLong());
					defterBean.SetDegisenler(defterBean.YaziTipi = dt.Rows[i]["YAZITIPI"].KentDbLong());
					defterBean.SetDegisenler(defterBean.KurumIciKurumDisi = dt.Rows[i]["KURUMICIDISI"].KentDbLong());
					// ICERIK is checked for DBNull first, because casting DBNull to byte[] would
					// throw.
					if (!Convert.IsDBNull(dt.Rows[i]["ICERIK"]))
					{
						defterBean.SetDegisenler(defterBean.Icerik = (System.Byte[])dt.Rows[i]["ICERIK"]);
					}
					else
					{
						defterBean.SetDegisenler(defterBean.Icerik = null);
					}
					defterBean.SetDegisenler(defterBean.IlkKayitKullaniciId = dt.Rows[i]["ILKKAYITKULLANICIID"].KentDbLong());
					defterBean.SetDegisenler(defterBean.SonKayitKullaniciId = dt.Rows[i]["SONKAYITKULLANICIID"].KentDbLong());
					defterBean.SetDegisenler(defterBean.IlkKayitTarihi = dt.Rows[i]["ILKKAYITTARIHI"].KentDbDate());
					defterBean.SetDegisenler(defterBean.SonKayitTarihi = dt.Rows[i]["SONKAYITTARIHI"].KentDbDate());
					defterBean.SetDegisenler(defterBean.LinkId = dt.Rows[i]["LINKID"].KentDbLong());
				}
				defterBean.DtEbysBelgeTur = dt;
			}
			return defterBean;
		}
		public EbysBelgeTurBean OkuKey(long tur, long kodu)
		{
			EbysBelgeTurBean defterBean = new EbysBelgeTurBean();
			// Finds the IDs that match the TUR and KODU pair, then loads each one through OkuId.
			// Each match costs a second query, and the bean of the last match is returned.
			string sqlCumle = "SELECT * FROM EBYSBELGETUR WHERE ID>0 AND KODU>0 AND KODU= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kodu);
			sqlCumle = sqlCumle + "  AND TUR=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(tur);
			System.Data.DataTable dt = null;
			dt=BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlCumle);
			if (dt.Rows.Count > 0)
			{
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					defterBean = OkuId(dt.Rows[i]["ID"].KentDbLong());
				}
			}
			return defterBean;
		}
		public EbysBelgeTurBean OkuSonKod(long tur, string paramIslemTuru)
		{
			EbysBelgeTurBean mBean = new EbysBelgeTurBean();
			VtBaglan vtBaglan = new VtBaglan();
			vtBaglan.Open();
			string sqlCumle = "";
			if (paramIslemTuru == "SONKOD")
			{
				// The next free code is MAX(KODU)+1 within one TUR. For codes 4, 7 and 9 it yields
				// 10. MAX always returns a single row, even when nothing matches, so HasRows is
				// true. The result then depends on what KentDbLong returns for NULL.
				sqlCumle = "Select MAX(KODU) AS KODU FROM EBYSBELGETUR WHERE ID > 0 AND KODU > 0 ";
				sqlCumle = sqlCumle + "  AND TUR=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(tur);
			}
			vtBaglan.CmdIslem.CommandText = sqlCumle;
			OracleDataReader dr = vtBaglan.CmdIslem.ExecuteReader();
			if (dr.HasRows)
			{
				if (dr.Read())
				{
					mBean.Kodu = dr["KODU"].KentDbLong() + 1;
					if (mBean.Kodu > 0) mBean.KayitVarmi = true;
				}
			}
			dr.Dispose();
			dr.Close();
			vtBaglan.Close();
			return mBean;
		}
		public EbysBelgeTurBean Kayit(EbysBelgeTurBean paramDefter, ServisIstek paramIstek)
		{
			string sqlCumle = "";
			string log = "";
			string operasyonSonucMetin = "";
			Lib.CLib.EbysBelgeTurBean defterBeanOld = new EbysBelgeTurBean();
			int logTuru = 2;
			// The previous state is read only for an existing record, one with KayitVarmi true and
			// a positive Id.
			if (paramDefter.KayitVarmi && paramDefter.Id > 0)
			{
				defterBeanOld = OkuId(paramDefter.Id);
				log = defterBeanOld.GetLog();
			}
			Lib.CLib.EbysBelgeTurBean defterBean = new EbysBelgeTurBean();
			defterBean = paramDefter;
			// Link number, last user and system date are taken from the request and not from the
			// bean.
			defterBean.SetDegisenler(defterBean.LinkId = paramIstek.LinkNo);
			defterBean.SetDegisenler(defterBean.SonKayitKullaniciId = paramIstek.KullaniciId);
			defterBean.SetDegisenler(defterBean.SonKayitTarihi = paramIstek.SistemTarih);
			// Both first-record column names are removed from the bean's changed-column list, so
			// GetUpdate does not include them.
			defterBean.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
			defterBean.SetDegisenlerBosalt("ILKKAYITTARIHI");
			defterBean.KayitEdildimi = false;
			VtBaglan vtBaglan = new VtBaglan();
			vtBaglan.Open();
			// Only a bean that is neither marked as existing nor has an Id counts as new.
			// VtDorlezaId inserts the row and returns its new primary key. It is given ID in
			// IdArttirKeyArttir mode, TUR and KODU as key columns, and the remaining columns to
			// set.
			if (defterBean.KayitVarmi == false && defterBean.Id.KentLong() == 0)
			{
				// MENUID is "10000" followed by the current millisecond, which runs from 0 to 999.
				// At millisecond 42 it is "1000042".
				string dorlezaMenuId = "10000" + DateTime.Now.Millisecond;
				KentIdReturn tmpKentIdReturn = new KentIdReturn();
				tmpKentIdReturn = BelmeRo.WS.Vt.VtIslem.VtDorlezaId("EBYSBELGETUR", new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir,
				new System.Collections.Generic.List<KentColumn>()
				{
					new KentColumn { ColAd = "TUR", ColValue = defterBean.Tur },
					new KentColumn { ColAd = "KODU", ColValue = defterBean.Kodu },
				},
								 new System.Collections.Generic.List<KentColumn>()
								 {
									new KentColumn { ColAd = "MENUID", ColValue = dorlezaMenuId },
				                        new KentColumn { ColAd = "ADI", ColValue = defterBean.Adi },
				                        new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
				                        new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
				                        new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
				                        new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih }
								 });
				defterBean.SetDegisenler(defterBean.Id = tmpKentIdReturn.PkValue);
				EbysLogCI.Kayit(1L, 70L, tmpKentIdReturn.PkValue, "EBYSBELGETUR", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Belge Tür", paramIstek.KullaniciId, paramIstek.LinkNo);
				// Marks the operation as a new record. This is the same value 1 passed to
				// EbysLogCI.Kayit.
				logTuru = 1;
			}
			// The update from GetUpdate runs for both new and existing records, so a new row gets
			// the rest of its columns here. If it throws, the exception reaches the caller and
			// KayitEdildimi stays false.
			sqlCumle = defterBean.GetUpdate();
			vtBaglan.CmdIslem.CommandText = sqlCumle;
			vtBaglan.CmdIslem.ExecuteNonQuery();
			defterBean.KayitEdildimi = true;
			vtBaglan.Close();
			return defterBean;
		}
		/// <summary>
		/// Writes the byte array into ICERIK of one row through an Oracle BLOB bind parameter, not
		/// as SQL text. A TabloId of 0 returns before anything is opened.
		/// </summary>
		public void RaporSablonYaz(long TabloId, byte[] blob)
		{
			if (TabloId == 0)
			{
				return;
			}
			VtBaglan vtBaglan = new VtBaglan();
			vtBaglan.Open();
			string sqlCumle = "";
			
			if (TabloId > 0)
			{
				sqlCumle = "UPDATE EBYSBELGETUR SET ICERIK =:BlobParameter";
				sqlCumle += " WHERE ID=" + TabloId.ToString();
			}
			OracleParameter blobParameter = new OracleParameter();
			blobParameter.OracleDbType = OracleDbType.Blob;
			blobParameter.ParameterName = "BlobParameter";
			blobParameter.Value = blob;
			// The write uses a separate OracleConnection built from the same connection string as
			// vtBaglan.
			string conn = vtBaglan.ConnetionString;			
			OracleConnection myConnection = new OracleConnection(conn);
			OracleCommand cmd = new OracleCommand(sqlCumle, myConnection);
			cmd.Parameters.Add(blobParameter);
			myConnection.Open();
			cmd.ExecuteNonQuery();
			myConnection.Close();
			vtBaglan.Close();
		}
		
		

		public EbysBelgeTurBean Iptal(EbysBelgeTurBean paramDefter, ServisIstek paramIstek)
		{
			string sqlCumle = "";
			string log = "";
			EbysBelgeTurBean sonucBean = new EbysBelgeTurBean();

			// A bean whose Id is not positive gets back an empty bean with IptalEdildimi unset,
			// and the database is not touched.
			if (paramDefter.Id.KentDbLong() > 0)
			{
				VtBaglan vtBaglan = new VtBaglan();
				vtBaglan.Open();
				try
				{
					// The last user and date are stamped on the row before it is deleted. If this
					// update fails, the Oracle message is returned on the caller's own bean and
					// nothing is deleted.
					sqlCumle = @"UPDATE EBYSBELGETUR
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramDefter.Id);
					sqlCumle = string.Format(sqlCumle,
											 BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
											 BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
					BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(sqlCumle);
				}
				catch (OracleException tmp)
				{
					paramDefter.SonucAciklama = tmp.Message;
					return paramDefter;
				}
				try
				{
					// The log entry is written before the deletes, so it stays even if a later
					// delete fails.
					EbysLogCI.Kayit(2L, 70L, paramDefter.Id, "EBYSBELGETUR",
						paramIstek.KentNesneId,
						paramIstek.IpNo,
						paramIstek.MacId,
						"Belge Tür",
						paramIstek.KullaniciId,
						paramIstek.LinkNo);
					// MENUID has to be read before the row is deleted. It is then used as the ID
					// in EBYSKULLANICIROLPARAMETRE and as EBYSKULLANICIPARAMETREROLID in
					// EBYSKULLANICIROLYETKI.
					long menuId = BelmeRo.WS.Vt.VtIslem.ExecuteScalar("SELECT MENUID FROM EBYSBELGETUR WHERE ID= :ID", new System.Collections.Generic.List<OracleParameter> { new OracleParameter("ID", paramDefter.Id) }).KentDbLong();
					sqlCumle = "DELETE FROM EBYSBELGETUR WHERE ID= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramDefter.Id);
					vtBaglan.CmdIslem.CommandText = sqlCumle;
					vtBaglan.CmdIslem.ExecuteNonQuery();
					sqlCumle = "DELETE FROM EBYSKULLANICIROLPARAMETRE WHERE ID= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(menuId);
					vtBaglan.CmdIslem.CommandText = sqlCumle;
					vtBaglan.CmdIslem.ExecuteNonQuery();
					sqlCumle = "DELETE FROM EBYSKULLANICIROLYETKI WHERE EBYSKULLANICIPARAMETREROLID= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(menuId);
					vtBaglan.CmdIslem.CommandText = sqlCumle;
					vtBaglan.CmdIslem.ExecuteNonQuery();
				}
				catch (OracleException tmp)
				{
					// Failures here return a new bean carrying the mapped Oracle error text, or
					// the fixed text when GetHata returns null.
					sonucBean.SonucAciklama = KentHata.GetHata(tmp.Number) ?? "İptal edilemiyor";
					vtBaglan.Close();
					return sonucBean;
				}
				// Success is reported only after all three deletes have run without an
				// OracleException.
				sonucBean = new EbysBelgeTurBean();
				sonucBean.IptalEdildimi = true;
				vtBaglan.Close();
			}



			return sonucBean;
		}
		/// <summary>
		/// Moves through records of one TUR by KODU. KAYITILK gives MIN, KAYITSON gives MAX,
		/// KAYITONCEKI gives the largest code below paramKodu and KAYITSONRAKI the smallest code
		/// above it. For codes 3, 5 and 9 and paramKodu 5, the previous record is 3 and the next is
		/// 9.
		/// </summary>
		public EbysBelgeTurBean KayitKonumlan(long paramTur, string paramIslemTuru, long paramKodu)
		{
			EbysBelgeTurBean mBean = new EbysBelgeTurBean();
			VtBaglan vtBaglan = new VtBaglan();
			vtBaglan.Open();
			string sqlCumle = "";
			if (paramIslemTuru == "KAYITILK")
			{
				sqlCumle = "Select MIN(KODU) AS KODU FROM EBYSBELGETUR WHERE ID > 0 AND KODU > 0 ";
				sqlCumle = sqlCumle + "  AND TUR=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramTur);
			}
			if (paramIslemTuru == "KAYITONCEKI")
			{
				sqlCumle = "Select MAX(KODU) AS KODU FROM EBYSBELGETUR WHERE ID > 0 AND KODU < " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramKodu);
				sqlCumle = sqlCumle + "  AND TUR=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramTur);
			}
			if (paramIslemTuru == "KAYITSONRAKI")
			{
				sqlCumle = "Select MIN(KODU) AS KODU FROM EBYSBELGETUR WHERE ID > 0 AND KODU > " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramKodu);
				sqlCumle = sqlCumle + "  AND TUR=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramTur);
			}
			if (paramIslemTuru == "KAYITSON")
			{
				sqlCumle = "Select MAX(KODU) AS KODU FROM EBYSBELGETUR WHERE ID > 0 AND KODU > 0 ";
				sqlCumle = sqlCumle + "  AND TUR=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramTur);
			}
			vtBaglan.CmdIslem.CommandText = sqlCumle;
			OracleDataReader dr = vtBaglan.CmdIslem.ExecuteReader();
			if (dr.HasRows)
			{
				if (dr.Read())
				{
					// At either end the aggregate returns NULL, for example the next record after
					// 9. KayitVarmi is then set only if the resulting code is positive.
					mBean.Kodu = dr["KODU"].KentDbLong();
					if (mBean.Kodu > 0) mBean.KayitVarmi = true;
				}
			}
			dr.Dispose();
			dr.Close();
			vtBaglan.Close();
			return mBean;
		}
	}
}
