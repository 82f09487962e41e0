/*
 * Reads, saves, navigates and cancels detail lines in BVKTEBODEMEDETAY, each tied to a payment
 * header and to a tahakkuk detail row. OkuId loads one line by ID. OkuKey and KayitKonumlan work
 * on the DETAYSIRA sequence number: KayitKonumlan finds the neighbouring DETAYSIRA value, and
 * OkuKey turns a DETAYSIRA into a full record. OkuBaslikId gives a joined report of all lines
 * under one header. Kayit inserts a new line through VtDorlezaId and then applies GetUpdate. Iptal
 * marks all lines of a header as cancelled instead of deleting them.
 */
using System.Data;
using Oracle.DataAccess.Client;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using Kent.Common;

namespace Tebligat.WS.CIslem
{
    /// <summary>
    /// BvkTebligatOdemeDetay
    /// </summary>
    public class BvkTebligatOdemeDetayCI
    {			
		/// <summary>
		/// Loads one detail line by primary key. When the ID is missing, the returned object has
		/// KayitVarmi unset and no fields filled.
		/// </summary>
		public Tebligat.Lib.CLib.BvkTebligatOdemeDetayCL OkuId(long id)
		{		
			Lib.CLib.BvkTebligatOdemeDetayCL paramSicil = new Lib.CLib.BvkTebligatOdemeDetayCL();

            string queryString = @"Select * FROM BVKTEBODEMEDETAY WHERE ID > 0 " +
                                " AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dataTable = null;
            dataTable = VtIslem.ExecuteReader(queryString);

            if (dataTable.Rows.Count > 0)
            {
                // TAHAKKUKTARIHI is read into the property spelled TahakkuTarihi, and IPTALDURUMU
                // is read as an int while the other ids are read as long.
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    paramSicil.KayitVarmi = true;
                    paramSicil.SetDegisenler(paramSicil.Id = ObjeDonustur.KentDbLong(dataTable.Rows[i]["ID"]));
                    paramSicil.SetDegisenler(paramSicil.BvkTebligatOdemeBaslikId = ObjeDonustur.KentDbLong(dataTable.Rows[i]["BVKTEBODEMEBASLIKID"]));
                    paramSicil.SetDegisenler(paramSicil.DetaySira = ObjeDonustur.KentDbLong(dataTable.Rows[i]["DETAYSIRA"]));
                    paramSicil.SetDegisenler(paramSicil.BvkTahakkukDetayId = ObjeDonustur.KentDbLong(dataTable.Rows[i]["BVKTAHAKKUKDETAYID"]));
                    paramSicil.SetDegisenler(paramSicil.BorcTutar = ObjeDonustur.KentDbDecimal(dataTable.Rows[i]["BORCTUTAR"]));
                    paramSicil.SetDegisenler(paramSicil.BorcKdv = ObjeDonustur.KentDbDecimal(dataTable.Rows[i]["BORCKDV"]));
                    paramSicil.SetDegisenler(paramSicil.BorcToplam = ObjeDonustur.KentDbDecimal(dataTable.Rows[i]["BORCTOPLAM"]));
                    paramSicil.SetDegisenler(paramSicil.BorcGecikme = ObjeDonustur.KentDbDecimal(dataTable.Rows[i]["BORCGECIKME"]));
                    paramSicil.SetDegisenler(paramSicil.Aciklama = ObjeDonustur.KentDbString(dataTable.Rows[i]["ACIKLAMA"]));
                    paramSicil.SetDegisenler(paramSicil.YilTaksit = ObjeDonustur.KentDbString(dataTable.Rows[i]["YILTAKSIT"]));
                    paramSicil.SetDegisenler(paramSicil.VadeTarihi = ObjeDonustur.KentDbDate(dataTable.Rows[i]["VADETARIHI"]));
                    paramSicil.SetDegisenler(paramSicil.TahakkuTarihi = ObjeDonustur.KentDbDate(dataTable.Rows[i]["TAHAKKUKTARIHI"]));
                    paramSicil.SetDegisenler(paramSicil.IptalDurumu = ObjeDonustur.KentDbInt(dataTable.Rows[i]["IPTALDURUMU"]));
                    paramSicil.SetDegisenler(paramSicil.DosyaNo = ObjeDonustur.KentDbLong(dataTable.Rows[i]["DOSYANO"]));
                    paramSicil.SetDegisenler(paramSicil.LogIslemNo = ObjeDonustur.KentDbString(dataTable.Rows[i]["LOGISLEMNO"]));
                    paramSicil.SetDegisenler(paramSicil.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dataTable.Rows[i]["ILKKAYITKULLANICIID"]));
                    paramSicil.SetDegisenler(paramSicil.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dataTable.Rows[i]["SONKAYITKULLANICIID"]));
                    paramSicil.SetDegisenler(paramSicil.IlkKayitTarihi = ObjeDonustur.KentDbDate(dataTable.Rows[i]["ILKKAYITTARIHI"]));
                    paramSicil.SetDegisenler(paramSicil.SonKayitTarihi = ObjeDonustur.KentDbDate(dataTable.Rows[i]["SONKAYITTARIHI"]));
                    paramSicil.SetDegisenler(paramSicil.LinkId = ObjeDonustur.KentDbLong(dataTable.Rows[i]["LINKID"]));
                }
            }
            return paramSicil;
		}	

        /// <summary>
        /// Finds the detail line by its DETAYSIRA value. Only the IDs are selected here, and each
        /// one is loaded in full through OkuId.
        /// </summary>
        public Tebligat.Lib.CLib.BvkTebligatOdemeDetayCL OkuKey(long kodu)
		{
            Lib.CLib.BvkTebligatOdemeDetayCL paramSicil = new Lib.CLib.BvkTebligatOdemeDetayCL();

            string queryString = @"Select ID FROM BVKTEBODEMEDETAY WHERE ID > 0 AND " +
                                " DETAYSIRA = " + SqlVtIslem.SqlKolonEkle(kodu);

            DataTable dataTable = VtIslem.ExecuteReader(queryString);

            if (dataTable.Rows.Count > 0)
            {
                // If several lines share the DETAYSIRA value, each is loaded in turn and the last
                // one is returned. If none matches, the empty object from above is returned.
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    paramSicil = OkuId(ObjeDonustur.KentLong(dataTable.Rows[i]["ID"]));
                }
            }
            return paramSicil;
		}	

		/// <summary>
		/// Returns the raw joined rows for one payment header rather than record objects.
		/// </summary>
		public DataTable OkuBaslikId(long baslikId)
		{
            // The inner join keeps only lines whose BVKTAHAKKUKDETAYID is found in V_BVKTAHAKKUK.
            // From that view come BOLUMTIPI and the BEYANADRES and ADAPARSEL columns, built by the
            // two database functions.
            string queryString = @"SELECT V.BOLUMTIPI, T.YILTAKSIT,T.VADETARIHI,T.TAHAKKUKTARIHI, T.ACIKLAMA,T.BORCTUTAR,T.BORCKDV,T.BORCTOPLAM,T.BORCGECIKME,DOSYANO,
                            FN_NUMADRES(V.NUMBAGIMSIZBOLUMID) AS BEYANADRES,FN_EMLAKBEYANADAPARSEL(V.BVKBEYANID) ADAPARSEL FROM BVKTEBODEMEDETAY T 
            INNER JOIN  V_BVKTAHAKKUK V ON T.BVKTAHAKKUKDETAYID = V.BVKTAHAKKUKDETAYID
            WHERE ID > 0 AND T.BVKTEBODEMEBASLIKID = " + SqlVtIslem.SqlKolonEkle(baslikId);
                       
            DataTable dataTable = VtIslem.ExecuteReader(queryString);
           
            return dataTable;
		}	

        /// <summary>
        /// Returns the highest positive DETAYSIRA in use. When no row qualifies, SQL MAX yields
        /// NULL, which is passed to KentLong.
        /// </summary>
        public long OkuSonKod()
        {
            long sonKod = 0;

            string queryString = @"Select MAX(DETAYSIRA) AS SONKODU FROM BVKTEBODEMEDETAY WHERE ID > 0 AND DETAYSIRA > 0";
            sonKod = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(queryString));
            return sonKod;
        }

        /// <summary>
        /// Saves a detail line and returns it with KayitEdildimi set. Unlike the header class,
        /// existence comes from the caller's KayitVarmi flag and Id, not from a database check.
        /// </summary>
        public Tebligat.Lib.CLib.BvkTebligatOdemeDetayCL Kayit(Tebligat.Lib.CLib.BvkTebligatOdemeDetayCL paramSicil, ServisIstek paramIstek)
		{						
			string komut = "";
            Lib.CLib.BvkTebligatOdemeDetayCL paramReturnCL = new Lib.CLib.BvkTebligatOdemeDetayCL();
            paramReturnCL = paramSicil;

            paramReturnCL.SetDegisenler(paramReturnCL.LogIslemNo = paramSicil.LogIslemNo);
            paramReturnCL.SetDegisenler(paramReturnCL.LinkId = paramIstek.LinkNo);
            paramReturnCL.SetDegisenler(paramReturnCL.SonKayitKullaniciId = paramIstek.KullaniciId);
            paramReturnCL.SetDegisenler(paramReturnCL.SonKayitTarihi = paramIstek.SistemTarih);

            // The first-record audit columns are passed to SetDegisenlerBosalt by column name
            // before GetUpdate, and the insert below writes them directly.
            paramReturnCL.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            paramReturnCL.SetDegisenlerBosalt("ILKKAYITTARIHI");

            // A zero header id or tahakkuk id is also passed to SetDegisenlerBosalt by name. The
            // insert below still writes whatever value the property holds, including 0.
            if (paramReturnCL.BvkTebligatOdemeBaslikId == 0)
                paramReturnCL.SetDegisenlerBosalt("BVKTEBODEMEBASLIKID");

            if (paramReturnCL.BvkTahakkukDetayId == 0)
                paramReturnCL.SetDegisenlerBosalt("BVKTAHAKKUKDETAYID");

            paramReturnCL.KayitEdildimi = false;
            // A new row is inserted only for a record not marked as existing and with an Id of 0.
            // For example, a record loaded through OkuId comes in with KayitVarmi true and skips
            // the insert.
            if (!paramReturnCL.KayitVarmi && ObjeDonustur.KentLong(paramReturnCL.Id) == 0)
			{	

                KentIdReturn IdVer = new KentIdReturn();

                // ID is passed as 0 with IdArttirKeyYok, and PkValue supplies the new key.
                // DETAYSIRA is written as the caller set it, for example OkuSonKod() + 1 if the
                // caller numbers lines that way.
                IdVer = VtIslem.VtDorlezaId("BVKTEBODEMEDETAY", new KentColumn { ColAd = "ID", ColValue = 0 },
                KentIdIslemTuru.IdArttirKeyYok, null,
                new System.Collections.Generic.List<KentColumn>() {
                    new KentColumn { ColAd = "BVKTEBODEMEBASLIKID", ColValue = paramReturnCL.BvkTebligatOdemeBaslikId },
                    new KentColumn { ColAd = "DETAYSIRA", ColValue = paramReturnCL.DetaySira },
                    new KentColumn { ColAd = "BVKTAHAKKUKDETAYID", ColValue = paramReturnCL.BvkTahakkukDetayId },
                    new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                    new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                    new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                    new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                    new KentColumn { ColAd = "LOGISLEMNO", ColValue = paramSicil.LogIslemNo },
                });

                paramReturnCL.SetDegisenler(paramReturnCL.Id = IdVer.PkValue);
            }
            // The update runs on both paths and is the step that writes the amounts, dates and
            // other changed fields that the insert above does not list.
            komut = paramReturnCL.GetUpdate();
            VtIslem.ExecuteNonQuery(komut);            

            paramReturnCL.KayitEdildimi = true;
            return paramReturnCL;
		}	
		/// <summary>
		/// Cancels by header, not by line. Every detail row under BvkTebligatOdemeBaslikId is
		/// stamped and gets IPTALDURUMU = 1, and the rows stay in the table. For example, header 42
		/// with three lines leaves all three marked 1.
		/// </summary>
		public Tebligat.Lib.CLib.BvkTebligatOdemeDetayCL Iptal(Tebligat.Lib.CLib.BvkTebligatOdemeDetayCL paramSicil, ServisIstek paramIstek)
		{
            string komut = "";
            Lib.CLib.BvkTebligatOdemeDetayCL paramReturnCL = new Lib.CLib.BvkTebligatOdemeDetayCL();
            // A header id of 0 or less does nothing and returns a fresh object with IptalEdildimi
            // unset.
            if (ObjeDonustur.KentLong(paramSicil.BvkTebligatOdemeBaslikId) > 0)
            {
                try
                {
                    komut = string.Format(@"UPDATE BVKTEBODEMEDETAY
                                    SET 
                                    LOGISLEMNO = {0},
                                    SONKAYITKULLANICIID = {1},
                                    SONKAYITTARIHI = {2},
                                    IPTALDURUMU = 1
                                    WHERE BVKTEBODEMEBASLIKID = " + SqlVtIslem.SqlKolonEkle(paramSicil.BvkTebligatOdemeBaslikId),
                        SqlVtIslem.SqlKolonEkle(paramSicil.LogIslemNo),
                        SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                        SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                    VtIslem.ExecuteNonQuery(komut);
                }
                catch (OracleException)
                {
                    // An OracleException returns the empty result, and no TransactionScope is used
                    // here. Other exceptions leave the method.
                    return paramReturnCL;
                }

                paramReturnCL = new Lib.CLib.BvkTebligatOdemeDetayCL();
                paramReturnCL.IptalEdildimi = true;
            }
            return paramReturnCL;

        }

        /// <summary>
        /// Finds a neighbouring DETAYSIRA value for record-by-record browsing, and only DetaySira
        /// and KayitVarmi are set on the result. The caller then loads the full line with OkuKey.
        /// </summary>
        public Tebligat.Lib.CLib.BvkTebligatOdemeDetayCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            Tebligat.Lib.CLib.BvkTebligatOdemeDetayCL paramSicil = new Tebligat.Lib.CLib.BvkTebligatOdemeDetayCL();
            string queryString = "";
            // Only these four strings select a query. With values 3, 7 and 9 and paramKodu 7, the
            // results are KAYITILK 3, KAYITONCEKI 3, KAYITSONRAKI 9 and KAYITSON 9.
            if (paramIslemTuru == "KAYITILK")
                queryString = "Select MIN(DETAYSIRA) AS KODU FROM BVKTEBODEMEDETAY WHERE ID > 0 AND " +
                " DETAYSIRA > 0 ";
            if (paramIslemTuru == "KAYITONCEKI")
                queryString = "Select MAX(DETAYSIRA) AS KODU FROM BVKTEBODEMEDETAY WHERE ID > 0 AND " +
                " DETAYSIRA < " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSONRAKI")
                queryString = "Select MIN(DETAYSIRA) AS KODU FROM BVKTEBODEMEDETAY WHERE ID > 0 AND " +
                " DETAYSIRA > " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSON")
                queryString = "Select MAX(DETAYSIRA) AS KODU FROM BVKTEBODEMEDETAY WHERE ID > 0 AND " +
                " DETAYSIRA > 0 ";

            // When no neighbour exists, MIN or MAX gives NULL. KayitVarmi becomes true only when
            // the value that comes back is greater than 0.
            paramSicil.DetaySira = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(queryString));
            if (paramSicil.DetaySira > 0)
                paramSicil.KayitVarmi = true;

            return paramSicil;
        }

    }
}
