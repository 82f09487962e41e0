/*
 * Reads, saves, cancels, navigates and lists rows of the SBTBUTCEKODU table, each carried as a
 * CLib.SbtButceKoduCL object. OkuId is where a row's columns are copied into that object; OkuKey,
 * Liste and SabitButceYukle find IDs first and then load each row through OkuId, so a hit costs
 * one query more than the lookup itself. Kayit and SabitButceYukle create rows through
 * Vt.VtIslem.VtDorlezaId, and Kayit then writes the whole object with the statement text returned
 * by GetUpdate. Every SELECT and the DELETE filter on ID > 0, so rows with a zero or negative ID
 * are not read, listed, navigated to or deleted here. SQL is built as strings, with values passed
 * through SqlVtIslem.SqlKolonEkle.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Transactions;
using Kent;
using Kent.Common;
using BelmeRo.Lib;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using Oracle.DataAccess.Client;
using CLib = SabitTanitimlar.Lib.CLib;
using Vt = BelmeRo.WS.Vt;
using SqlVtIslem = BelmeRo.Lib.Vt.SqlVtIslem;


namespace SabitTanitimlar.WS.CIslem
{
    /// <summary>
    /// Has no fields. Every method works only from its arguments and the database, so an instance
    /// can be created for each call.
    /// </summary>
    public class SbtButceKoduCI
    {
        /// <summary>
        /// Never returns null. On a match KayitVarmi is set to true and every column is copied in.
        /// With no match the new, unfilled object comes back, so callers must test KayitVarmi.
        /// </summary>
        public CLib.SbtButceKoduCL OkuId(long id)
        {
	        CLib.SbtButceKoduCL donenDeger = new CLib.SbtButceKoduCL();

			// Because of the ID > 0 condition, an id of zero or below never matches; OkuId(0), for
			// example, returns the unfilled object.
			string sqlkomut = "Select * FROM SBTBUTCEKODU WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id); 
			DataTable dt = new DataTable();
			dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlkomut);
	        // The Count check and the loop only guard the copy. An empty result leaves donenDeger
	        // untouched.
	        if (dt.Rows.Count > 0)
	        {
		        // Each row overwrites the fields of the same object, so if more than one row
		        // matched, the values of the last row would be the ones returned.
		        for (int i = 0; i < dt.Rows.Count; i++)
		        {
			        donenDeger.KayitVarmi = true;
		            // Each assignment is followed by SetDegisenler with the value just set, so
		            // every loaded column is marked in the object's changed set. Kayit relies on
		            // that set when it removes the first-save columns before calling GetUpdate.
		            donenDeger.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]); donenDeger.SetDegisenler( donenDeger.Id );
		            donenDeger.Kodu = ObjeDonustur.KentDbString(dt.Rows[i]["KODU"]); donenDeger.SetDegisenler( donenDeger.Kodu );
		            donenDeger.Adi = ObjeDonustur.KentDbString(dt.Rows[i]["ADI"]); donenDeger.SetDegisenler( donenDeger.Adi );
		            donenDeger.Butceadi = ObjeDonustur.KentDbString(dt.Rows[i]["BUTCEADI"]); donenDeger.SetDegisenler( donenDeger.Butceadi );
		            donenDeger.LogIslemNo = ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]); donenDeger.SetDegisenler( donenDeger.LogIslemNo );
		            donenDeger.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]); donenDeger.SetDegisenler( donenDeger.IlkKayitKullaniciId );
		            donenDeger.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]); donenDeger.SetDegisenler( donenDeger.SonKayitKullaniciId );
		            // The Db-prefixed converters read each DataRow cell: KentDbLong for IDs,
		            // KentDbString for text and KentDbDate for dates.
		            donenDeger.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]); donenDeger.SetDegisenler( donenDeger.IlkKayitTarihi );
		            donenDeger.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]); donenDeger.SetDegisenler( donenDeger.SonKayitTarihi );
		            donenDeger.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]); donenDeger.SetDegisenler( donenDeger.LinkId );
		        }
	        }     
	        return donenDeger;
        }

        /// <summary>
        /// Resolves KODU to an ID and then delegates to OkuId, so the result has the same column
        /// mapping. A found code runs two queries.
        /// </summary>
        public CLib.SbtButceKoduCL OkuKey(string kodu)
        {
            CLib.SbtButceKoduCL donenDeger = new CLib.SbtButceKoduCL();

            string sqlkomut = "Select * FROM SBTBUTCEKODU WHERE ID > 0 AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = new DataTable();
            dt = Vt.VtIslem.ExecuteReader(sqlkomut);
            if (dt.Rows.Count > 0)
            {
                // If several rows shared the KODU, OkuId would run for each and the last result
                // would be returned. With none, the unfilled object from the start comes back, and
                // its KayitVarmi was never set to true.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    donenDeger = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                }
            }
            return donenDeger;
        }

        /// <summary>
        /// Saves one record. An Id above zero that OkuId finds is treated as an existing row;
        /// anything else is inserted first. The returned object carries the audit stamps, LinkId,
        /// the new Id for inserts, and KayitEdildimi = true once the UPDATE has run.
        /// </summary>
        public CLib.SbtButceKoduCL Kayit(CLib.SbtButceKoduCL paramButceKodu, ServisIstek paramIstek)
        {
	        string sqlkomut = "";
	        CLib.SbtButceKoduCL eskiKayit = new CLib.SbtButceKoduCL();
		    bool kayitVarmi = false;
            // An Id of zero or below skips the lookup, so kayitVarmi stays false and the record is
            // inserted. An Id above zero that matches no row is inserted as well. It then receives
            // the key returned by VtDorlezaId, not the Id passed in.
            if (paramButceKodu.Id > 0)
	        {
		        // Only KayitVarmi is kept from this read. The loaded values are replaced by the
		        // reassignments that follow.
		        eskiKayit = OkuId(paramButceKodu.Id);
		        kayitVarmi = eskiKayit.KayitVarmi;
	        }
	        eskiKayit = new CLib.SbtButceKoduCL();
	        
	        // From here on, the caller's object is the one that is stamped and written, so its
	        // field values are what the UPDATE sends for this record.
	        eskiKayit = paramButceKodu;
            // The assignment is the argument, so SetDegisenler receives the value just stored and
            // each stamped field is marked as changed, the same pattern as in OkuId.
            eskiKayit.SetDegisenler( eskiKayit.LogIslemNo = paramButceKodu.LogIslemNo );
            eskiKayit.SetDegisenler(eskiKayit.LinkId = paramIstek.LinkNo);
            eskiKayit.SetDegisenler(eskiKayit.SonKayitKullaniciId = paramIstek.KullaniciId);

            // The last-save date is SistemTarih from the request, converted through KentDate, not
            // a time read on the server here.
            eskiKayit.SetDegisenler(eskiKayit.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih));
            eskiKayit.SetDegisenler(eskiKayit.LinkId = paramIstek.LinkNo);
            // The first-save user and date are removed from the changed set so the UPDATE built
            // below never overwrites them. For new rows they are written only through the
            // VtDorlezaId call.
            eskiKayit.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            eskiKayit.SetDegisenlerBosalt("ILKKAYITTARIHI");
            // KayitEdildimi becomes true only after ExecuteNonQuery returns. This method has no
            // catch, so if any database call throws, the exception leaves the method and the flag
            // is never set.
            eskiKayit.KayitEdildimi = false;
	        
            // A new row gets its ID from VtDorlezaId using KentIdIslemTuru.IdArttirKeySabit, with KODU as the
            // key column and the audit columns as initial values. The full row is then written by
            // the same UPDATE that saves existing records.
            if (!kayitVarmi)
            {
	            KentIdReturn pkNo = new KentIdReturn();
	            // ID is passed with ColValue 0 and the key comes back in pkNo.PkValue.
	            // SabitButceYukle, by contrast, passes a fixed ID with IdSabitKeyYok.
	            pkNo = Vt.VtIslem.VtDorlezaId("SBTBUTCEKODU", new KentColumn() { ColAd = "ID", ColValue = 0 },
		            KentIdIslemTuru.IdArttirKeySabit, new List<KentColumn>() { new KentColumn() { ColAd = "KODU", ColValue = eskiKayit.Kodu }  },
                    new List<KentColumn>()
	             {
		             new KentColumn() {ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
		             new KentColumn() {ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
		             new KentColumn() {ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
		             new KentColumn() {ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
		             new KentColumn() {ColAd = "LOGISLEMNO", ColValue = paramButceKodu.LogIslemNo }
	             }
	            );

	            // The new key is stored and marked as changed, so the GetUpdate text built next
	            // carries it.
	            eskiKayit.SetDegisenler(eskiKayit.Id = pkNo.PkValue);
            }

            
            // Runs for new and existing rows alike. Unlike Iptal, this method opens no
            // TransactionScope of its own.
            sqlkomut = eskiKayit.GetUpdate();
            Vt.VtIslem.ExecuteNonQuery(sqlkomut);
            eskiKayit.KayitEdildimi = true;
	        return eskiKayit;
        }

        /// <summary>
        /// Cancels a record in two steps: it stamps LOGISLEMNO and the last-save user and date on
        /// the row, then deletes the row, both inside one TransactionScope. On success a new object
        /// with IptalEdildimi = true is returned. On failure the object read beforehand comes back
        /// with SonucAciklama holding the message.
        /// </summary>
        public CLib.SbtButceKoduCL Iptal(CLib.SbtButceKoduCL paramButceKodu, ServisIstek paramIstek)
        {
	        string sqlkomut = "";
	        CLib.SbtButceKoduCL donenDeger = new CLib.SbtButceKoduCL();

            // An Id of zero or below skips everything and returns an unfilled object whose
            // IptalEdildimi was never set to true.
            if (ObjeDonustur.KentLong( paramButceKodu.Id ) > 0)
            {
                // The row is read before the transaction, so a failure can return the stored
                // values together with SonucAciklama.
                donenDeger = OkuId(paramButceKodu.Id);

                // Complete is reached only when both statements succeed. Leaving the scope without
                // Complete rolls back whatever ran inside, as long as the Oracle connection takes
                // part in the ambient transaction.
                using (TransactionScope tx = new TransactionScope())
                {
	                try
	                {
                        // String.Format fills only the three SET values. The WHERE value is joined
                        // to the format string before formatting. This UPDATE has no ID > 0
                        // condition, unlike the DELETE below.
                        sqlkomut = String.Format(@"UPDATE SBTBUTCEKODU
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramButceKodu.Id),
                                                SqlVtIslem.SqlKolonEkle(paramButceKodu.LogIslemNo),
                                                SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                                SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)
                                );

		                Vt.VtIslem.ExecuteNonQuery(sqlkomut); 
	                }
	                catch (OracleException ex)
	                {
                        // A failure of the stamping UPDATE returns the Oracle message text as it
                        // is, without the KentHata mapping used for the DELETE.
                        donenDeger.SonucAciklama = ex.Message;
		                // Disposing the scope without Complete discards the transaction before the
		                // early return.
		                tx.Dispose();
		                return donenDeger;
	                }

	                try
	                {
		                // Runs only after the stamp succeeded, inside the same scope.
		                sqlkomut = "Delete FROM SBTBUTCEKODU WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramButceKodu.Id);
                        Vt.VtIslem.ExecuteNonQuery(sqlkomut); 
	                }
                    catch (OracleException ex)
                    {
                        // The Oracle error number is mapped through KentHata.GetHata. When that
                        // returns null, the fixed text is used instead. This covers any case where
                        // the database refuses the delete.
                        donenDeger.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor" ;
                        tx.Dispose();
                        return donenDeger;
                    }
                    
                    // Only marks the scope for commit. The commit takes place when the using block
                    // disposes it.
                    tx.Complete();
                }

                // The loaded values are dropped on success, and the caller gets an object that
                // carries only IptalEdildimi = true.
                donenDeger = new CLib.SbtButceKoduCL();
                donenDeger.IptalEdildimi = true;
            }
	        return donenDeger;
	        
        }
        
        /// <summary>
        /// Finds a neighbouring KODU. KAYITILK gives the smallest, KAYITSON the largest,
        /// KAYITONCEKI the largest below paramKodu and KAYITSONRAKI the smallest above it. Only
        /// Kodu and KayitVarmi are filled; the whole row can be loaded by passing Kodu to OkuKey.
        /// KODU is compared as text, character by character, so '120,3,1,2,10' comes before
        /// '120,3,1,2,2' because '1' is less than '2' at the first differing character.
        /// </summary>
        public CLib.SbtButceKoduCL KayitKonumlan(string paramIslemTuru, string paramKodu)
        {
	        CLib.SbtButceKoduCL donenDeger = new CLib.SbtButceKoduCL();
	        
			string sqlkomut = "";

			if (paramIslemTuru == "KAYITILK") sqlkomut = "Select MIN(KODU) AS KODU FROM SBTBUTCEKODU WHERE ID > 0 ";
			if (paramIslemTuru == "KAYITONCEKI") sqlkomut = "Select MAX(KODU) AS KODU FROM SBTBUTCEKODU WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);
			if (paramIslemTuru == "KAYITSONRAKI") sqlkomut = "Select MIN(KODU) AS KODU FROM SBTBUTCEKODU WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);
			if (paramIslemTuru == "KAYITSON") sqlkomut = "Select MAX(KODU) AS KODU FROM SBTBUTCEKODU WHERE ID > 0 ";
			
			 // recordID holds a KODU, not an ID. MIN and MAX return one row even on an empty
			 // table, or when nothing lies past paramKodu, with NULL as the value.
			 string recordID = ObjeDonustur.KentString(Vt.VtIslem.ExecuteScalar(sqlkomut));
			// Only a non-empty converted value counts as found. Otherwise the unfilled object is
			// returned.
			if (recordID.Length > 0)
			{
                donenDeger.Kodu = recordID;
				donenDeger.KayitVarmi = true;
			}
			return donenDeger;
        }

        /// <summary>
        /// Loads full objects for matching rows, in query order. aramaTuru 1 filters and sorts by
        /// KODU, 2 filters by the start of ADI and sorts by ADI, and any other value lists every
        /// row with no ORDER BY.
        /// </summary>
        public List<CLib.SbtButceKoduCL> Liste(int paramAramaTuru, string paramDeger)
        {
            List<CLib.SbtButceKoduCL> donenDeger = new List<CLib.SbtButceKoduCL>();
            CLib.SbtButceKoduCL kayit = new CLib.SbtButceKoduCL();

            int aramaTuru = paramAramaTuru;
            string aranan = paramDeger;
            int aranansayi = 0;

            // Only IDs are selected. Each full row is loaded later through OkuId, so Liste returns
            // the same mapping as a single read.
            string sqlkomut = "Select ID FROM SBTBUTCEKODU WHERE ID > 0 ";

			        
        	if (aramaTuru == 1) 
			{
		        // Type 1 is a start-from filter, not a match. With aranan '120,5', every KODU from
		        // '120,5' upward in text order is returned, such as '120,5,1,3,1' and
		        // '120,6,1,1,1'. An empty aranan returns every row.
		        if (aranan.Length > 0) sqlkomut = sqlkomut + " AND KODU >= " + SqlVtIslem.SqlKolonEkle(aranan);
		        sqlkomut = sqlkomut + " ORDER BY KODU";
	        }
	        
	        if (aramaTuru == 2) 
			{
		        if (aranan.Length > 0)
		        {
		            // Type 2 compares the leading characters of ADI with aranan, and the length of
		            // aranan sets how many. For example, 'SU' compares the first 2 characters and
		            // matches 'SU HIZMETLERINE İLIŞKIN GELIRLER'.
		            aranansayi = aranan.Length;
		            // Oracle SUBSTR treats a start position of 0 as 1. The equality is
		            // case-sensitive, unlike the LIKE search in ListeDoldur.
		            sqlkomut = sqlkomut + " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(aranansayi) + ") = " + SqlVtIslem.SqlKolonEkle(aranan);
		        }
		        sqlkomut = sqlkomut + " ORDER BY ADI";
	        }
	        
	        // Each returned ID costs one more query through OkuId, so n rows take n + 1 queries.
	        // donenDeger keeps the order given by this first query.
	        DataTable dt = Vt.VtIslem.ExecuteReader(sqlkomut);
	        foreach (DataRow dr in dt.Rows)
	        {
		        long idn = ObjeDonustur.KentLong(dr["ID"]);
                kayit = new CLib.SbtButceKoduCL();
		        kayit = OkuId(idn);
		        donenDeger.Add(kayit);
			        
	        }

			return donenDeger;      

        }

        /// <summary>
        /// Returns the raw rows as a DataTable named BUTCEKODULISTE, with every column plus
        /// BUTCEADIKODU. Search type 1 behaves as in Liste; type 2 here matches anywhere in ADI
        /// regardless of case.
        /// </summary>
        public DataTable ListeDoldur( int paramAramaTuru, string paramDeger )
        {
            
	        int aramaTuru = paramAramaTuru;
	        string aranan = paramDeger;
	        int aranansayi = 0;

			// BUTCEADIKODU joins ADI and KODU with the Oracle || operator, giving for example
			// 'ARSA VERGISI (120,1,2,9,52)'.
			string sqlkomut = "Select SBTBUTCEKODU.*, SBTBUTCEKODU.ADI || ' (' || SBTBUTCEKODU.KODU || ')' AS BUTCEADIKODU FROM SBTBUTCEKODU WHERE ID > 0  ";

	        if (aramaTuru == 1) 
	        {
		        // As in Liste, this returns every KODU at or above aranan in text order, not only
		        // exact matches.
		        if (aranan.Length > 0) sqlkomut = sqlkomut + " AND KODU >= " + SqlVtIslem.SqlKolonEkle(aranan);
		        sqlkomut = sqlkomut + " ORDER BY KODU";
	        }
	        if (aramaTuru == 2) 
			{
                if (aranan.Length > 0)
                {
                    aranansayi = aranan.Length;

                    // The text is upper-cased in C#, wrapped in %, and compared with UPPER(ADI)
                    // through LIKE, so 'su' matches any ADI containing SU anywhere, not only at
                    // the start. ToUpper uses the current culture, so the upper-case form of an i
                    // depends on it.
                    sqlkomut = sqlkomut + " AND UPPER(ADI) LIKE UPPER(" + SqlVtIslem.SqlKolonEkle("%" + ObjeDonustur.KentString(aranan).ToUpper() + "%") + ") ";

                }
                sqlkomut = sqlkomut + " ORDER BY ADI";
            }

	        DataTable dt = Vt.VtIslem.ExecuteReader(sqlkomut);
	        // The name is set on the returned table itself, so callers receive it as
	        // BUTCEKODULISTE.
	        dt.TableName = "BUTCEKODULISTE";

            return dt;
        }

	    /// <summary>
	    /// Seeds SBTBUTCEKODU from a fixed list. An entry is inserted only when neither its ID nor
	    /// its KODU is already present, so running this again adds only the missing entries and
	    /// leaves existing rows unchanged. The list's IDs are not contiguous.
	    /// </summary>
	    public void SabitButceYukle(ServisIstek paramIstek)
        {
		    // The local DataTable serves only as a list to loop over; it is not written to the
		    // database as a table.
		    DataTable dt = new DataTable();
		    dt.Columns.Add("ID", typeof(long));
			dt.Columns.Add("KODU", typeof(string));
			dt.Columns.Add("ADI", typeof(string));

            // Rows.Add matches values to columns by position, so each entry gives ID, KODU and ADI
            // in the order the columns were added.
            dt.Rows.Add(1,  "120,1,2,9,51" ,  "BINA VERGISI"); 
            dt.Rows.Add(2,  "120,1,2,9,52" ,  "ARSA VERGISI"); 
            dt.Rows.Add(3,  "120,1,2,9,53" ,  "ARAZI VERGISI"); 
            dt.Rows.Add(4,  "120,1,2,9,54" ,  "ÇEVRE TEMIZLIK VERGISI"); 
            dt.Rows.Add(5,  "120,1,3,2,51" ,  "HABERLEŞME VERGISI"); 
            dt.Rows.Add(6,  "120,1,3,2,52" ,  "ELEKTRIK VE HAVAGAZI TÜKETIM VERGISI"); 
            dt.Rows.Add(7,  "120,1,3,9,51" ,  "EĞLENCE VERGISI"); 
            dt.Rows.Add(8,  "120,1,3,9,52" ,  "YANGIN SIGORTASI VERGISI"); 
            dt.Rows.Add(9,  "120,1,3,9,53" ,  "İLAN VE REKLAM VERGISI"); 
            dt.Rows.Add(10, "120,1,6,9,51" ,  "BINA İNŞAAT HARCI"); 
            dt.Rows.Add(11, "120,1,6,9,52" ,  "HAYVAN KESIMI MUAYENE VE DENETLEME HARCI"); 
            dt.Rows.Add(12, "120,1,6,9,53" ,  "İŞGAL HARCI"); 
            dt.Rows.Add(13, "120,1,6,9,54" ,  "İŞYERI AÇMA İZNI HARCI"); 
            dt.Rows.Add(14, "120,1,6,9,55" ,  "KAYNAK SULARI HARCI"); 
            dt.Rows.Add(15, "120,1,6,9,56" ,  "ÖLÇÜ VE TARTI ALETLERI MUAYENE HARCI"); 
            dt.Rows.Add(16, "120,1,6,9,57" ,  "TATIL GÜNLERINDE ÇALIŞMA RUHSATI HARCI"); 
            dt.Rows.Add(17, "120,1,6,9,58" ,  "TELLALLIK HARCI"); 
            dt.Rows.Add(18, "120,1,6,9,59" ,  "TOPTANCI HALI RESMI"); 
            dt.Rows.Add(19, "120,1,6,9,60" ,  "YAPI KULLANMA İZNI HARCI"); 
            dt.Rows.Add(20, "120,1,6,9,99" ,  "DIĞER HARÇLAR"); 
            dt.Rows.Add(21, "120,1,9,1,1" ,  "KALDIRILAN VERGI ARTIKLARI"); 
            dt.Rows.Add(22, "120,1,9,9,99" ,  "BAŞKA YERDE SINIFLANDIRILMAYAN DIĞER VERGILER"); 
            dt.Rows.Add(23, "120,3,1,1,1" ,  "ŞARTNAME, BASILI EVRAK, FORM SATIŞ GELIRLERI"); 
            dt.Rows.Add(24, "120,3,1,1,2" ,  "KITAP,YAYIN VB. SATIŞ GELIRLERI"); 
            dt.Rows.Add(25, "120,3,1,1,4" ,  "DIĞER DEĞERLI KAĞIT BEDELLERI"); 
            dt.Rows.Add(26, "120,3,1,1,99" ,  "DIĞER MAL SATIŞ GELIRLERI"); 
            dt.Rows.Add(27, "120,3,1,2,2" ,  "MUAYENE, DENETIM VE KONTROL ÜCRETLERI"); 
            dt.Rows.Add(28, "120,3,1,2,3" ,  "AVUKATLIK VEKALET ÜCRETI GELIRLERI"); 
            dt.Rows.Add(29, "120,3,1,2,4" ,  "KURS, TOPLANTI, SEMINER, EĞITIM VB. FAALIYET GELIRLERI"); 
            dt.Rows.Add(30, "120,3,1,2,5" ,  "DANIŞMANLIK / BILGILENDIRME GELIRLERI"); 
            dt.Rows.Add(31, "120,3,1,2,6" ,  "LABORATUVAR DENEY VE ANALIZ GELIRLERI"); 
            dt.Rows.Add(32, "120,3,1,2,7" ,  "KALITE KONTROL HIZMET GELIRLERI"); 
            dt.Rows.Add(33, "120,3,1,2,10" ,  "SPORTIF FAALIYET GELIRLERI"); 
            dt.Rows.Add(34, "120,3,1,2,11" ,  "İLAN VE REKLAM GELIRLERI"); 
            dt.Rows.Add(35, "120,3,1,2,13" ,  "ÖLÇÜ VE AYAR HIZMET GELIRLERI"); 
            dt.Rows.Add(36, "120,3,1,2,14" ,  "ÇEVRE KIRLILIĞINI ÖNLEME GELIRLERI"); 
            dt.Rows.Add(37, "120,3,1,2,28" ,  "SERGI VE FUAR GELIRLERI"); 
            dt.Rows.Add(38, "120,3,1,2,36" ,  "SOSYAL TESIS İŞLETME GELIRLERI"); 
            dt.Rows.Add(39, "120,3,1,2,39" ,  "İHALE İLAN YAYIN GELIRI"); 
            dt.Rows.Add(40, "120,3,1,2,40" ,  "OTOPARK İŞLETMESI GELIRLERI"); 
            dt.Rows.Add(41, "120,3,1,2,51" ,  "ÇEVRE VE ESENLIK HIZMETLERINE İLIŞKIN GELIRLER"); 
            dt.Rows.Add(42, "120,3,1,2,52" ,  "DOĞALGAZ HIZMETLERINE İLIŞKIN GELIRLER"); 
            dt.Rows.Add(43, "120,3,1,2,53" ,  "EĞITIM HIZMETLERINE İLIŞKIN GELIRLER"); 
            dt.Rows.Add(44, "120,3,1,2,54" ,  "EKONOMIK HIZMETLERE İLIŞKIN GELIRLER"); 
            dt.Rows.Add(45, "120,3,1,2,55" ,  "KÜLTÜREL HIZMETLERE İLIŞKIN GELIRLER"); 
            dt.Rows.Add(46, "120,3,1,2,56" ,  "SAĞLIK HIZMETLERINE İLIŞKIN GELIRLER"); 
            dt.Rows.Add(47, "120,3,1,2,57" ,  "SOSYAL HIZMETLERE İLIŞKIN GELIRLER"); 
            dt.Rows.Add(48, "120,3,1,2,58" ,  "SU HIZMETLERINE İLIŞKIN GELIRLER"); 
            dt.Rows.Add(49, "120,3,1,2,59" ,  "ULAŞTIRMA HIZMETLERINE İLIŞKIN GELIRLER"); 
            dt.Rows.Add(50, "120,3,1,2,60" ,  "TARIMSAL HIZMETLERE İLIŞKIN GELIRLER"); 
            dt.Rows.Add(51, "120,3,1,2,99" ,  "DIĞER HIZMET GELIRLERI"); 
            dt.Rows.Add(52, "120,3,2,1,99" ,  "MALLARIN KULLANMA VEYA FAALIYETTE BULUNMA İZNINE İLIŞKIN DIĞER GELIRLER"); 
            dt.Rows.Add(53, "120,3,3,1,2" ,  "İŞTIRAK GELIRLERI"); 
            dt.Rows.Add(54, "120,3,3,1,3" ,  "YENIDEN DEĞERLENDIRME FARKLARI"); 
            dt.Rows.Add(55, "120,3,3,1,99" ,  "DIĞER HAZINE PORTFÖYÜ VE İŞTIRAK GELIRLERI"); 
            dt.Rows.Add(56, "120,3,4,5,51" ,  "ÇEVRE VE ESENLIK HIZMETLERINE İLIŞKIN KURUMLAR HASILATI"); 
            dt.Rows.Add(57, "120,3,4,5,52" ,  "DOĞALGAZ HIZMETLERINE İLIŞKIN KURUMLAR HASILATI"); 
            dt.Rows.Add(58, "120,3,4,5,53" ,  "EĞITIM HIZMETLERINE İLIŞKIN KURUMLAR HASILATI"); 
            dt.Rows.Add(59, "120,3,4,5,54" ,  "EKONOMIK HIZMETLERE İLIŞKIN KURUMLAR HASILATI"); 
            dt.Rows.Add(60, "120,3,4,5,55" ,  "KÜLTÜREL HIZMETLERE İLIŞKIN KURUMLAR HASILATI"); 
            dt.Rows.Add(61, "120,3,4,5,56" ,  "SAĞLIK HIZMETLERINE İLIŞKIN KURUMLAR HASILATI"); 
            dt.Rows.Add(62, "120,3,4,5,57" ,  "SOSYAL HIZMETLERE İLIŞKIN KURUMLAR HASILATI"); 
            dt.Rows.Add(63, "120,3,4,5,58" ,  "SU HIZMETLERINE İLIŞKIN KURUMLAR HASILATI"); 
            dt.Rows.Add(64, "120,3,4,5,59" ,  "ULAŞTIRMA HIZMETLERINE İLIŞKIN KURUMLAR HASILATI"); 
            dt.Rows.Add(65, "120,3,4,5,60" ,  "TARIMSAL HIZMETLERE İLIŞKIN KURUMLAR HASILATI"); 
            dt.Rows.Add(66, "120,3,4,9,99" ,  "DIĞER KURUMLAR HASILATI"); 
            dt.Rows.Add(67, "120,3,5,5,51" ,  "ÇEVRE VE ESENLIK HIZMETLERINE İLIŞKIN KURUMLARIN KARLARI"); 
            dt.Rows.Add(68, "120,3,5,5,52" ,  "DOĞALGAZ HIZMETLERINE İLIŞKIN KURUMLARIN KARLARI"); 
            dt.Rows.Add(69, "120,3,5,5,53" ,  "EĞITIM HIZMETLERINE İLIŞKIN KURUMLARIN KARLARI"); 
            dt.Rows.Add(70, "120,3,5,5,54" ,  "EKONOMIK HIZMETLERE İLIŞKIN KURUMLARIN KARLARI"); 
            dt.Rows.Add(71, "120,3,5,5,55" ,  "KÜLTÜREL HIZMETLERE İLIŞKIN KURUMLARIN KARLARI"); 
            dt.Rows.Add(72, "120,3,5,5,56" ,  "SAĞLIK HIZMETLERINE İLIŞKIN KURUMLARIN KARLARI"); 
            dt.Rows.Add(73, "120,3,5,5,57" ,  "SOSYAL HIZMETLERE İLIŞKIN KURUMLARIN KARLARI"); 
            dt.Rows.Add(74, "120,3,5,5,58" ,  "SU HIZMETLERINE İLIŞKIN KURUMLARIN KARLARI"); 
            dt.Rows.Add(75, "120,3,5,5,59" ,  "ULAŞTIRMA HIZMETLERINE İLIŞKIN KURUMLARIN KARLARI"); 
            dt.Rows.Add(76, "120,3,5,5,60" ,  "TARIMSAL HIZMETLERE İLIŞKIN KURUMLARIN KARLARI"); 
            dt.Rows.Add(77, "120,3,5,9,99" ,  "DIĞER KURUMLAR KARLARI"); 
            dt.Rows.Add(78, "120,3,6,1,1" ,  "LOJMAN KIRA GELIRLERI"); 
            dt.Rows.Add(79, "120,3,6,1,2" ,  "ECRIMISIL GELIRLERI"); 
            dt.Rows.Add(80, "120,3,6,1,3" ,  "SOSYAL TESIS KIRA GELIRLERI"); 
            dt.Rows.Add(81, "120,3,6,1,4" ,  "SPOR TESISI KIRA GELIRLERI"); 
            dt.Rows.Add(82, "120,3,6,1,5" ,  "KÜLTÜR AMAÇLI TESIS KIRA GELIRLERI"); 
            dt.Rows.Add(83, "120,3,6,1,99" ,  "DIĞER TAŞINMAZ KIRA GELIRLERI"); 
            dt.Rows.Add(84, "120,3,6,2,1" ,  "TAŞINIR KIRA GELIRLERI"); 
            dt.Rows.Add(85, "120,3,9,9,99" ,  "DIĞER ÇEŞITLI TEŞEBBÜS VE MÜLKIYET GELIRLERI"); 
            dt.Rows.Add(86, "120,4,1,1,1" ,  "AB'' DEN ALINAN BAĞIŞ VE YARDIMLAR"); 
            dt.Rows.Add(87, "120,4,1,1,2" ,  "DÜNYA BANKASINDAN ALINAN BAĞIŞ VE YARDIMLAR"); 
            dt.Rows.Add(88, "120,4,1,1,99" ,  "YURTDIŞINDAN ALINAN DIĞER BAĞIŞ VE YARDIMLAR"); 
            dt.Rows.Add(89, "120,4,1,2,1" ,  "AB' DEN ALINAN BAĞIŞ VE YARDIMLAR"); 
            dt.Rows.Add(90, "120,4,1,2,2" ,  "DÜNYA BANKASINDAN ALINAN BAĞIŞ VE YARDIMLAR"); 
            dt.Rows.Add(91, "120,4,1,2,99" ,  "YURTDIŞINDAN ALINAN DIĞER BAĞIŞ VE YARDIMLAR"); 
            dt.Rows.Add(92, "120,4,2,1,1" ,  "HAZINE YARDIMI"); 
            dt.Rows.Add(93, "120,4,2,1,51" ,  "MUHTAR ÖDENEKLERI IÇIN GENEL BÜTÇEDEN ALINAN"); 
            dt.Rows.Add(94, "120,4,2,1,99" ,  "CARI NITELIKLI DIĞER IŞLER IÇIN GENEL BÜTÇEDEN ALINAN"); 
            dt.Rows.Add(95, "120,4,2,2,1" ,  "HAZINE YARDIMI"); 
            dt.Rows.Add(96, "120,4,2,2,51" ,  "ALT YAPI HIZMETLERI IÇIN GENEL BÜTÇEDEN ALINAN"); 
            dt.Rows.Add(97, "120,4,2,2,52" ,  "EĞITIM HIZMETLERI IÇIN GENEL BÜTÇEDEN ALINAN"); 
            dt.Rows.Add(98, "120,4,2,2,99" ,  "SERMAYE NITELIKLI DIĞER IŞLER IÇIN GENEL BÜTÇEDEN ALINAN"); 
            dt.Rows.Add(99, "120,4,3,1,1" ,  "SOSYAL GÜVENLIK KURUMLARINDAN ALINAN BAĞIŞ VE YARDIMLAR"); 
            dt.Rows.Add(100, "120,4,3,1,2" ,  "MAHALLI İDARELERDEN ALINAN BAĞIŞ VE YARDIMLAR"); 
            dt.Rows.Add(101, "120,4,3,1,3" ,  "DIĞERLERINDEN ALINAN BAĞIŞ VE YARDIMLAR"); 
            dt.Rows.Add(102, "120,4,3,2,1" ,  "SOSYAL GÜVENLIK KURUMLARINDAN ALINAN BAĞIŞ VE YARDIMLAR"); 
            dt.Rows.Add(103, "120,4,3,2,2" ,  "MAHALLI İDARELERDEN ALINAN BAĞIŞ VE YARDIMLAR"); 
            dt.Rows.Add(104, "120,4,3,2,3" ,  "DIĞERLERINDEN ALINAN BAĞIŞ VE YARDIMLAR"); 
            dt.Rows.Add(105, "120,4,4,1,1" ,  "KURUMLARDAN ALINAN BAĞIŞ VE YADIMLAR"); 
            dt.Rows.Add(106, "120,4,4,1,2" ,  "KIŞILERDEN ALINAN BAĞIŞ VE YADIMLAR"); 
            dt.Rows.Add(107, "120,4,4,1,3" ,  "KURUMLARDAN ALINAN ŞARTLI BAĞIŞ VE YADIMLAR"); 
            dt.Rows.Add(108, "120,4,4,1,4" ,  "KIŞILERDEN ALINAN ŞARTLI BAĞIŞ VE YADIMLAR"); 
            dt.Rows.Add(109, "120,4,4,2,1" ,  "KURUMLARDAN ALINAN BAĞIŞ VE YADIMLAR"); 
            dt.Rows.Add(110, "120,4,4,2,2" ,  "KIŞILERDEN ALINAN BAĞIŞ VE YADIMLAR"); 
            dt.Rows.Add(111, "120,4,4,2,3" ,  "KURUMLARDAN ALINAN ŞARTLI BAĞIŞ VE YADIMLAR"); 
            dt.Rows.Add(112, "120,4,4,2,4" ,  "KIŞILERDEN ALINAN ŞARTLI BAĞIŞ VE YADIMLAR"); 
            dt.Rows.Add(113, "120,4,5,1,1" ,  "GENEL BÜTÇELI İDARELERDEN ALINAN PROJE YARDIMLARI"); 
            dt.Rows.Add(114, "120,4,5,1,2" ,  "ÖZEL BÜTÇELI İDARELERDEN ALINAN PROJE YARDIMLARI"); 
            dt.Rows.Add(115, "120,4,5,1,3" ,  "DÜZENLEYICI VE DENETLEYICI KURUMLARDAN ALINAN PROJE YARDIMLARI"); 
            dt.Rows.Add(116, "120,4,5,1,4" ,  "SOSYAL GÜVENLIK KURUMLARINDAN ALINAN PROJE YARDIMLARI"); 
            dt.Rows.Add(117, "120,4,5,1,5" ,  "MAHALLI İDARELERDEN ALINAN PROJE YARDIMLARI"); 
            dt.Rows.Add(118, "120,4,5,1,9" ,  "DIĞERLERINDEN ALINAN PROJE YARDIMLARI"); 
            dt.Rows.Add(119, "120,4,5,2,1" ,  "GENEL BÜTÇELI İDARELERDEN ALINAN PROJE YARDIMLARI"); 
            dt.Rows.Add(120, "120,4,5,2,2" ,  "ÖZEL BÜTÇELI İDARELERDEN ALINAN PROJE YARDIMLARI"); 
            dt.Rows.Add(121, "120,4,5,2,3" ,  "DÜZENLEYICI VE DENETLEYICI KURUMLARDAN ALINAN PROJE YARDIMLARI"); 
            dt.Rows.Add(122, "120,4,5,2,4" ,  "SOSYAL GÜVENLIK KURUMLARINDAN ALINAN PROJE YARDIMLARI"); 
            dt.Rows.Add(123, "120,4,5,2,5" ,  "MAHALLI İDARELERDEN ALINAN PROJE YARDIMLARI"); 
            dt.Rows.Add(124, "120,4,5,2,9" ,  "DIĞERLERINDEN ALINAN PROJE YARDIMLARI"); 
            dt.Rows.Add(125, "120,5,1,3,1" ,  "KURUMCA VERILEN BORÇLARDAN ALACAKLARIN FAIZLERI"); 
            dt.Rows.Add(126, "120,5,1,4,1" ,  "TAKIPTEKI KURUM ALACAKLARI FAIZLERI"); 
            dt.Rows.Add(127, "120,5,1,5,1" ,  "MENKUL KIYMET VE GECIKMIŞ ÖDEMELER FAIZLERI"); 
            dt.Rows.Add(128, "120,5,1,8,1" ,  "VERGI, RESIM VE HARÇ GECIKME FAIZLERI"); 
            dt.Rows.Add(129, "120,5,1,9,1" ,  "KIŞILERDEN ALACAKLAR FAIZLERI"); 
            dt.Rows.Add(130, "120,5,1,9,3" ,  "MEVDUAT FAIZLERI"); 
            dt.Rows.Add(131, "120,5,1,9,99" ,  "DIĞER FAIZLER"); 
            dt.Rows.Add(132, "120,5,2,2,51" ,  "MERKEZI IDARE VERGI GELIRLERINDEN ALINAN PAYLAR"); 
            dt.Rows.Add(133, "120,5,2,2,52" ,  "ÇEVRE TEMIZLIK VERGISINDEN ALINAN PAYLAR"); 
            dt.Rows.Add(134, "120,5,2,3,5" ,  "MAHALLI İDARELERDEN ALINAN YÖNETIM GIDERLERINE KATILMA PAYLARI"); 
            dt.Rows.Add(135, "120,5,2,3,99" ,  "DIĞERLERINDEN ALINAN YÖNETIM GIDERLERINE KATILMA PAYLARI"); 
            dt.Rows.Add(136, "120,5,2,4,51" ,  "KANALIZASYON HARCAMALARINA KATILMA PAYI"); 
            dt.Rows.Add(137, "120,5,2,4,52" ,  "SU TESISLERI HARCAMALARINA KATILMA PAYI"); 
            dt.Rows.Add(138, "120,5,2,4,53" ,  "YOL HARCAMALARINA KATILMA PAYI"); 
            dt.Rows.Add(139, "120,5,2,4,99" ,  "DIĞER HARCAMALARA KATILMA PAYLARI"); 
            dt.Rows.Add(140, "120,5,2,8,51" ,  "MADEN İŞLETMELERINDEN ALINAN PAYLAR"); 
            dt.Rows.Add(141, "120,5,2,8,52" ,  "MÜZE GIRIŞ ÜCRETLERINDEN ALINAN PAYLAR"); 
            dt.Rows.Add(142, "120,5,2,8,53" ,  "ORTAK ALTYAPI HIZMETLERI İÇIN DIĞER KURUMLAR TARAFINDAN PAYLAR"); 
            dt.Rows.Add(143, "120,5,2,8,54" ,  "OTOPARK GELIRLERINDEN İLÇE VE İLK KADEME BELEDIYELERI PAYLARI"); 
            dt.Rows.Add(144, "120,5,2,8,99" ,  "MAHALLI İDARELERE AIT DIĞER PAYLAR"); 
            dt.Rows.Add(146, "120,5,2,9,99" ,  "DIĞER PAYLAR"); 
            dt.Rows.Add(147, "120,5,3,2,99" ,  "DIĞER İDARI PARA CEZALARI"); 
            dt.Rows.Add(148, "120,5,3,4,1" ,  "VERGI VE DIĞER AMME ALACAKLARI GECIKME ZAMLARI"); 
            dt.Rows.Add(149, "120,5,3,4,2" ,  "VERGI BARIŞI TEFE TUTARI"); 
            dt.Rows.Add(150, "120,5,3,4,3" ,  "VERGI BARIŞI GEÇ ÖDEME ZAMMI"); 
            dt.Rows.Add(151, "120,5,3,4,99" ,  "DIĞER VERGI CEZALARI"); 
            dt.Rows.Add(153, "120,5,3,9,2" ,  "ZAMANINDA ÖDENMEYEN ÜCRET GELIRLERINDEN ALINACAK GECIKME ZAMLARI"); 
            dt.Rows.Add(154, "120,5,3,9,99" ,  "YUKARIDA TANIMLANMAYAN DIĞER PARA CEZALARI"); 
            dt.Rows.Add(155, "120,5,9,1,1" ,  "İRAT KAYDEDILECEK NAKDI TEMINATLAR"); 
            dt.Rows.Add(156, "120,5,9,1,2" ,  "İRAT KAYDEDILECEK HISSE SENEDI VE TAHVILLER"); 
            dt.Rows.Add(157, "120,5,9,1,3" ,  "İRAT KAYDEDILECEK TEMINAT MEKTUPLARI"); 
            dt.Rows.Add(159, "120,5,9,1,6" ,  "KIŞILERDEN ALACAKLAR"); 
            dt.Rows.Add(161, "120,5,9,1,11" ,  "MERA GELIRLERI"); 
            dt.Rows.Add(162, "120,5,9,1,51" ,  "OTOPARK YÖNETMELIĞI UYARINCA ALINAN OTOPARK BEDELI"); 
            dt.Rows.Add(163, "120,5,9,1,99" ,  "YUKARIDA TANIMLANMAYAN DIĞER ÇEŞITLI GELIRLER"); 
            dt.Rows.Add(164, "120,6,1,1,1" ,  "LOJMAN SATIŞ GELIRLERI"); 
            dt.Rows.Add(165, "120,6,1,2,1" ,  "SOSYAL TESIS SATIŞ GELIRLERI"); 
            dt.Rows.Add(166, "120,6,1,3,1" ,  "DIĞER BINA SATIŞ GELIRLERI"); 
            dt.Rows.Add(167, "120,6,1,4,1" ,  "ARAZI SATIŞI"); 
            dt.Rows.Add(168, "120,6,1,5,1" ,  "ARSA SATIŞI"); 
            dt.Rows.Add(169, "120,6,1,9,99" ,  "DIĞER ÇEŞITLI TAŞINMAZ SATIŞ GELIRLERI"); 
            dt.Rows.Add(170, "120,6,2,1,1" ,  "TAŞINIR SATIŞ GELIRLERI"); 
            dt.Rows.Add(171, "120,6,2,2,1" ,  "TAŞIT SATIŞ GELIRLERI"); 
            dt.Rows.Add(172, "120,6,2,3,1" ,  "STOK SATIŞ GELIRLERI"); 
            dt.Rows.Add(173, "120,6,2,9,99" ,  "DIĞER ÇEŞITLI TAŞINIR SATIŞ GELIRLERI"); 
            dt.Rows.Add(179, "120,6,9,9,99" ,  "DIĞER ÇEŞITLI SERMAYE SATIŞ GELIRLERI");
            dt.Rows.Add(180, "360,1,3,2" ,  "KÜLTÜR VARLIKLARI KORUMA PAYI "); 
            dt.Rows.Add(181, "333,99,01" ,  "TEKNİK HİZMET BEDELİ EMANETİ");
            dt.Rows.Add(182, "360,3,9,3" ,  "BEYAN DAMGA VERGİSİ "); 
            dt.Rows.Add(183, "362,1,99" ,  "DİĞER FONLAR "); 
            dt.Rows.Add(184, "391,01" ,  "%18  HESAPLANAN KDV "); 
            dt.Rows.Add(185, "391,02" ,  "% 8 HESAPLANAN KDV"); 
            dt.Rows.Add(186, "391,03" ,  "%1 HESAPLANAN KDV "); 
            dt.Rows.Add(187, "140,01,01" ,  "KİŞİ ORCU ASLI ( GELİR KAYDEDİLECEK ) "); 
            dt.Rows.Add(188, "140,01,02" ,  "KİŞİ BORCU FAİZİ (GELİR KAYDEDİLECEK ) "); 
            dt.Rows.Add(189, "140,02,01" ,  "KİŞİ BORCU ( DİĞER ALACAKLAR)  "); 
            dt.Rows.Add(190, "140,02,02" ,  "KİŞİ BORCU FAİZİ ( GELİR KAYDEDİLECEK )  "); 
            dt.Rows.Add(191, "333,99,99" ,  "DİĞER ÇEŞİTLİ EMANETLER");

            foreach (DataRow dr in dt.Rows)
            {
				// Taken per row from DateTime.Now.Ticks as text. Rows handled within the same
				// clock reading get the same value.
				string logIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
				
				long id = ObjeDonustur.KentDbLong(dr["ID"]);
	            string kodu = ObjeDonustur.KentDbString(dr["KODU"]);
	            string adi = ObjeDonustur.KentDbString(dr["ADI"]);
	            
	            CLib.SbtButceKoduCL kayit = new CLib.SbtButceKoduCL();

				// The ID is checked first, so an entry whose ID already belongs to a row with a
				// different KODU is skipped rather than inserted.
				kayit = OkuId(id);
				if (kayit.KayitVarmi == false)
				{
				    // An entry whose KODU already exists under another ID is skipped as well. When
				    // a row exists, this lookup runs two queries.
				    kayit = OkuKey(kodu);
					if (kayit.KayitVarmi == false)
					{
				        // Unlike Kayit, this uses KentIdIslemTuru.IdSabitKeyYok with the fixed ID from
				        // the table and writes every column in one call, with BUTCEADI set to the
				        // same text as ADI.
				        Vt.VtIslem.VtDorlezaId("SBTBUTCEKODU", new KentColumn() { ColAd = "ID", ColValue = id },
					        KentIdIslemTuru.IdSabitKeyYok, null,
					        new List<KentColumn>()
					        {
						        new KentColumn() {ColAd = "KODU", ColValue = kodu},
						        new KentColumn() {ColAd = "ADI", ColValue = adi},
						        new KentColumn() {ColAd = "BUTCEADI", ColValue = adi},
						        new KentColumn() {ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
						        new KentColumn() {ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih},
						        new KentColumn() {ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
						        new KentColumn() {ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih},
						        new KentColumn() {ColAd = "LOGISLEMNO", ColValue = logIslemNo}
					        }
				        );
					}
				}
            }

	    }


    }
}
