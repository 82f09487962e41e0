/*
 * Reads, saves and deletes rows of the EBYSEVRAKSABLON table for the service layer. gridDoldur
 * lists one user's templates for a unit and document type, and OkuId loads one row into an
 * EbysEvrakSablonBean. Kayit inserts a row through VtIslem.VtDorlezaId when the bean is new, then
 * runs the bean's own GetUpdate statement over a VtBaglan connection in both cases. Iptal stamps
 * the last user and date on a row and then deletes it. Audit fields come from the ServisIstek
 * passed in, not from the caller's bean.
 */
using System;
using System.Collections.Generic;
using System.Data;

using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;
using Kent.Common;
using BelmeRo.WS.Vt;
using Oracle.DataAccess.Client;

using Ebys.Lib;
using Ebys.Lib.CLib;
using BelmeRo.WS;



namespace Ebys.WS.CIslem
{
    //Tablo: EbysEvrakSablon
    public class EbysEvrakSablonCI
    {
        /// <summary>
        /// Returns a DataSet with one table of the templates whose first recorder is
        /// paramKullaniciId, in unit paramBirimID and of type paramEvrakTipi, sorted by name. All
        /// three conditions are joined with AND and none of them is optional.
        /// </summary>
        public DataSet gridDoldur(Int64 paramBirimID, Int64 paramEvrakTipi, Int64 paramKullaniciId)
        {
            DataSet dstEbysEvrakSablon = new DataSet();
            string stringSql = "SELECT  * FROM EBYSEVRAKSABLON "; 
            stringSql += " WHERE ILKKAYITKULLANICIID=" + SqlVtIslem.SqlKolonEkle(paramKullaniciId);
            stringSql += " AND EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(paramBirimID);
            stringSql += "  AND EVRAKTIPI=" + SqlVtIslem.SqlKolonEkle(paramEvrakTipi);
            stringSql += "ORDER BY ADI";

            DataTable dtEbysEvrakSablon = new DataTable("EBYSEVRAKSABLON");
            // ExecuteReader returns its own table, which replaces the one created above, so the
            // name is set again before the table is added; callers find the table by this name.
            dtEbysEvrakSablon = VtIslem.ExecuteReader(stringSql); 
            dtEbysEvrakSablon.TableName = "EBYSEVRAKSABLON";
            dstEbysEvrakSablon.Tables.Add(dtEbysEvrakSablon);

            return dstEbysEvrakSablon;
        }

        /// <summary>
        /// Builds a bean from the row with the given id. The ID&gt;0 condition means a zero or
        /// negative id never matches; the bean then keeps KayitVarmi false and DtEbysEvrakSablon is
        /// not assigned.
        /// </summary>
        public EbysEvrakSablonBean OkuId(Int64 id)
        {
            EbysEvrakSablonBean ebysEvrakSablonBean = new EbysEvrakSablonBean();

            string stringSql = "SELECT * FROM EBYSEVRAKSABLON "; 
            stringSql += " WHERE ID>0 AND ID= " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dtEbysEvrakSablon = null;

            dtEbysEvrakSablon = VtIslem.ExecuteReader(stringSql);

            if (dtEbysEvrakSablon.Rows.Count > 0)
            {
                // Each column goes through SetDegisenler as it is assigned. If more than one row
                // came back, each pass overwrites the previous one, so the last row's values
                // remain.
                for (int i = 0; i < dtEbysEvrakSablon.Rows.Count; i++)
                {
                    ebysEvrakSablonBean.KayitVarmi = true;
                    ebysEvrakSablonBean.SetDegisenler(ebysEvrakSablonBean.Id = ObjeDonustur.KentDbLong(dtEbysEvrakSablon.Rows[i]["ID"]));                    
                    ebysEvrakSablonBean.SetDegisenler(ebysEvrakSablonBean.EbysEvrakID = ObjeDonustur.KentDbLong(dtEbysEvrakSablon.Rows[i]["EBYSEVRAKID"]));
                    ebysEvrakSablonBean.SetDegisenler(ebysEvrakSablonBean.EvrakTipi = ObjeDonustur.KentDbLong(dtEbysEvrakSablon.Rows[i]["EVRAKTIPI"]));
                    ebysEvrakSablonBean.SetDegisenler(ebysEvrakSablonBean.EbysBelgeTurID = ObjeDonustur.KentDbLong(dtEbysEvrakSablon.Rows[i]["EBYSBELGETURID"]));
                    ebysEvrakSablonBean.SetDegisenler(ebysEvrakSablonBean.EbysBirimID = ObjeDonustur.KentDbLong(dtEbysEvrakSablon.Rows[i]["EBYSBIRIMID"]));
                    ebysEvrakSablonBean.SetDegisenler(ebysEvrakSablonBean.Adi = ObjeDonustur.KentDbString(dtEbysEvrakSablon.Rows[i]["ADI"]));                    
                    ebysEvrakSablonBean.SetDegisenler(ebysEvrakSablonBean.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dtEbysEvrakSablon.Rows[i]["ILKKAYITKULLANICIID"]));
                    ebysEvrakSablonBean.SetDegisenler(ebysEvrakSablonBean.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dtEbysEvrakSablon.Rows[i]["SONKAYITKULLANICIID"]));
                    ebysEvrakSablonBean.SetDegisenler(ebysEvrakSablonBean.IlkKayitTarihi = ObjeDonustur.KentDbDate(dtEbysEvrakSablon.Rows[i]["ILKKAYITTARIHI"]));
                    ebysEvrakSablonBean.SetDegisenler(ebysEvrakSablonBean.SonKayitTarihi = ObjeDonustur.KentDbDate(dtEbysEvrakSablon.Rows[i]["SONKAYITTARIHI"]));
                    ebysEvrakSablonBean.SetDegisenler(ebysEvrakSablonBean.LinkId = ObjeDonustur.KentDbLong(dtEbysEvrakSablon.Rows[i]["LINKID"]));
                }
                // The raw result table is kept on the bean alongside the mapped fields.
                ebysEvrakSablonBean.DtEbysEvrakSablon = dtEbysEvrakSablon;
            }

            return ebysEvrakSablonBean;
        }

        /// <summary>
        /// Saves a template and returns it with KayitEdildimi true. Example: a bean with KayitVarmi
        /// false and Id 0 first gets a row inserted via VtDorlezaId and takes its PkValue as Id,
        /// while a bean with KayitVarmi true and Id 42 skips the insert. Both paths then run
        /// GetUpdate.
        /// </summary>
        public EbysEvrakSablonBean Kayit(EbysEvrakSablonBean paramDefter, ServisIstek paramIstek)
        {
            string stringGetUpdate = "";
			string stringEskiLog = "";
			string stringLog = "";            
            
			EbysEvrakSablonBean ebysEvrakSablonBean = new EbysEvrakSablonBean();

            if (paramDefter.KayitVarmi && (paramDefter.Id > 0))
            {
                ebysEvrakSablonBean = OkuId(paramDefter.Id);
                stringEskiLog = ebysEvrakSablonBean.GetLog();
            }

            ebysEvrakSablonBean = new EbysEvrakSablonBean();
            ebysEvrakSablonBean = paramDefter;
            // The last-change link, user and date are taken from the request, overriding whatever
            // the caller's bean held.
            ebysEvrakSablonBean.SetDegisenler(ebysEvrakSablonBean.LinkId = paramIstek.LinkNo);
            ebysEvrakSablonBean.SetDegisenler(ebysEvrakSablonBean.SonKayitKullaniciId = paramIstek.KullaniciId);
            ebysEvrakSablonBean.SetDegisenler(ebysEvrakSablonBean.SonKayitTarihi = paramIstek.SistemTarih);

			// These two first-record column names go to SetDegisenlerBosalt after the
			// SetDegisenler calls above and before GetUpdate is built below. For new rows these
			// columns are written only through the insert's column list.
			ebysEvrakSablonBean.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            ebysEvrakSablonBean.SetDegisenlerBosalt("ILKKAYITTARIHI");            
            ebysEvrakSablonBean.KayitEdildimi = false;

            VtBaglan vtb = new VtBaglan();
			vtb.Open();

            //Islem türü
            if ((ebysEvrakSablonBean.KayitVarmi == false) && (ObjeDonustur.KentLong(ebysEvrakSablonBean.Id) == 0))
            {
                KentIdReturn kir = new KentIdReturn();
                
                // The insert passes ID with value 0 and IdArttirKeyYok, and the key produced comes
                // back in kir.PkValue. Both the first and the last user and date come from the
                // request.
                kir =  VtIslem.VtDorlezaId("EBYSEVRAKSABLON", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null, new List<KentColumn>(){
                                                            new KentColumn(){ ColAd = "ADI", ColValue = ebysEvrakSablonBean.Adi},
                                                            new KentColumn(){ ColAd = "EVRAKTIPI", ColValue = ebysEvrakSablonBean.EvrakTipi},
                                                            new KentColumn(){ ColAd = "EBYSEVRAKID", ColValue = ebysEvrakSablonBean.EbysEvrakID},
                                                            new KentColumn(){ ColAd = "EBYSBELGETURID", ColValue = ebysEvrakSablonBean.EbysBelgeTurID},
                                                            new KentColumn(){ ColAd = "EBYSBIRIMID", ColValue = ebysEvrakSablonBean.EbysBirimID},
                                                            new KentColumn(){ ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                                                            new KentColumn(){ ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                                                            new KentColumn(){ ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                                                            new KentColumn(){ ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih}
                                                        });

				ebysEvrakSablonBean.SetDegisenler(ebysEvrakSablonBean.Id = kir.PkValue);
            }

            // Runs for new and existing rows alike, on the connection opened above, once Id holds
            // the key.
            stringGetUpdate = ebysEvrakSablonBean.GetUpdate();

            vtb.CmdIslem.CommandText = stringGetUpdate;
            vtb.CmdIslem.ExecuteNonQuery();
            stringLog = ebysEvrakSablonBean.GetLog();

			ebysEvrakSablonBean.KayitEdildimi = true;

            vtb.Close();

            return ebysEvrakSablonBean;
        }

        /// <summary>
        /// Deletes the template with paramDefter.Id. An Id of zero or less returns an empty bean
        /// without touching the database. If the audit update fails, paramDefter itself comes back
        /// with the Oracle message in SonucAciklama. If the delete fails, a new bean carries the
        /// text KentHata.GetHata gives for the error number, or a fixed fallback when that is null.
        /// Success returns a new bean with IptalEdildimi true.
        /// </summary>
        public EbysEvrakSablonBean Iptal(EbysEvrakSablonBean paramDefter, ServisIstek paramIstek)
        {
            string stringGetUpdate = "";

            EbysEvrakSablonBean sonucEbysEvrakSablonBean = new EbysEvrakSablonBean();
            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {                
                VtBaglan vtb = new VtBaglan();
                vtb.Open();

                try 
                {                    
                    // The last user and date are written to the row before it is deleted. This
                    // update goes through VtIslem, not the vtb connection used for the delete.
                    stringGetUpdate = String.Format("UPDATE EBYSEVRAKSABLON" +
                                        @" SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                    VtIslem.ExecuteNonQuery(stringGetUpdate);
                }
                catch (OracleException ex)
                {
                    paramDefter.SonucAciklama = ex.Message;
                    vtb.Close();
                    return paramDefter;
                }

                try
                {
                    stringGetUpdate = "DELETE FROM EBYSEVRAKSABLON WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id); ;
                    vtb.CmdIslem.CommandText = stringGetUpdate;
                    vtb.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException ex)
                {
                    sonucEbysEvrakSablonBean.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                    vtb.Close();
                    return sonucEbysEvrakSablonBean;
                }

                sonucEbysEvrakSablonBean = new EbysEvrakSablonBean();
                sonucEbysEvrakSablonBean.IptalEdildimi = true;
                vtb.Close();
            }

            return sonucEbysEvrakSablonBean;
        }

    }
}
