/*
 * Reads and saves the BVKBEYANDETAYEMANET row that belongs to one beyan, keyed by BVKBEYANID.
 * OkuId runs a SELECT and copies each column into a BvkBeyanDetayEmanetCL, setting KayitVarmi when
 * a row comes back. Kayit rejects ids that are not above zero, then calls OkuId only to learn
 * whether the row exists. It builds a fresh object from the caller's values and the request, and
 * runs the update or insert SQL that this object generates.
 */
using System.Data;
using System.Transactions;

using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;

namespace Emanet.WS.CIslem
{
    public class BvkBeyanDetayEmanetCI
    {
        /// <summary>
        /// When nothing matches, the new object is returned untouched, so KayitVarmi keeps its
        /// default; the BVKBEYANID &gt; 0 condition means an id of 0 or below never finds a row.
        /// </summary>
        public  Emanet.Lib.CLib.BvkBeyanDetayEmanetCL OkuId(long beyanId)
        {
            Emanet.Lib.CLib.BvkBeyanDetayEmanetCL returnDeger = new Emanet.Lib.CLib.BvkBeyanDetayEmanetCL();

            #region SQL

            string sSql ="Select * "+
                        "FROM BVKBEYANDETAYEMANET "+ 
                        "WHERE BVKBEYANID > 0 "+
                        "AND BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(beyanId);
    
            #endregion

            #region SQL Calıstır

            DataTable dtReturn  = null;
            dtReturn = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sSql);

            #endregion

            #region Sonuc Dondur

            if(dtReturn.Rows.Count >0)
            {
                // If several rows share the id, each pass overwrites the same properties, so the
                // returned object holds the values of the last row read.
                for(int i=0; i < dtReturn.Rows.Count ;i++)
                {
                    returnDeger.KayitVarmi = true;

                    // Each assignment expression yields the value just stored, and that value is
                    // what SetDegisenler receives.
                    returnDeger.SetDegisenler(returnDeger.BeyanId = Kent.Common.ObjeDonustur.KentDbLong(dtReturn.Rows[i]["BVKBEYANID"])); 
                    returnDeger.SetDegisenler(returnDeger.BelgeNo = Kent.Common.ObjeDonustur.KentDbString(dtReturn.Rows[i]["BELGENO"])); 
                    returnDeger.SetDegisenler(returnDeger.EmanetTarihi = Kent.Common.ObjeDonustur.KentDbDate(dtReturn.Rows[i]["EMANETTARIHI"])); 
                    returnDeger.SetDegisenler(returnDeger.Matrah = Kent.Common.ObjeDonustur.KentDbDecimal(dtReturn.Rows[i]["MATRAH"])); 
                    returnDeger.SetDegisenler(returnDeger.Ilgili = Kent.Common.ObjeDonustur.KentDbString(dtReturn.Rows[i]["ILGILI"])); 
                    returnDeger.SetDegisenler(returnDeger.LogIslemNo = Kent.Common.ObjeDonustur.KentDbString(dtReturn.Rows[i]["LOGISLEMNO"])); 

                    returnDeger.SetDegisenler(returnDeger.IlkKayitKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(dtReturn.Rows[i]["ILKKAYITKULLANICIID"])); 
                    returnDeger.SetDegisenler(returnDeger.SonKayitKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(dtReturn.Rows[i]["SONKAYITKULLANICIID"])); 
                    returnDeger.SetDegisenler(returnDeger.IlkKayitTarihi = Kent.Common.ObjeDonustur.KentDbDate(dtReturn.Rows[i]["ILKKAYITTARIHI"])); 
                    returnDeger.SetDegisenler(returnDeger.SonKayitTarihi = Kent.Common.ObjeDonustur.KentDbDate(dtReturn.Rows[i]["SONKAYITTARIHI"])); 
                    returnDeger.SetDegisenler(returnDeger.LinkId = Kent.Common.ObjeDonustur.KentDbLong(dtReturn.Rows[i]["LINKID"])); 
                }
            }

            #endregion

        	return returnDeger;
       }

        /// <summary>
        /// Data fields come from pIslem, while LinkId, SonKayitKullaniciId and SonKayitTarihi come
        /// from pIstek (LinkNo, KullaniciId, SistemTarih).
        /// </summary>
        public Emanet.Lib.CLib.BvkBeyanDetayEmanetCL Kayit(Emanet.Lib.CLib.BvkBeyanDetayEmanetCL pIslem, ServisIstek pIstek)
        {
            Emanet.Lib.CLib.BvkBeyanDetayEmanetCL returnDeger = new Emanet.Lib.CLib.BvkBeyanDetayEmanetCL();

            
            // For example, BeyanId 0 returns at once with SonucAciklama set, no SQL run and
            // KayitEdildimi not set here.
            if (!(pIslem.BeyanId > 0))
            {
                returnDeger.SonucAciklama = "Beyan Id tanımlı değil(BvkBeyanDetayEmanetCI_Kayit)";
                return returnDeger;
            }

            string sSql= "";

            // Only KayitVarmi is kept from this read; the object is replaced right after, so no
            // stored column values carry over into the saved object.
            returnDeger = new BvkBeyanDetayEmanetCI().OkuId(pIslem.BeyanId);
            var kayitVarmi = returnDeger.KayitVarmi;

            returnDeger = new Emanet.Lib.CLib.BvkBeyanDetayEmanetCL();

            returnDeger.SetDegisenler(returnDeger.BeyanId = pIslem.BeyanId);
            returnDeger.SetDegisenler(returnDeger.BelgeNo = pIslem.BelgeNo);
            returnDeger.SetDegisenler(returnDeger.Ilgili = pIslem.Ilgili);
            returnDeger.SetDegisenler(returnDeger.EmanetTarihi = pIslem.EmanetTarihi);
            returnDeger.SetDegisenler(returnDeger.Matrah = pIslem.Matrah);
            returnDeger.SetDegisenler(returnDeger.LogIslemNo = pIslem.LogIslemNo);

            returnDeger.SetDegisenler(returnDeger.LinkId = pIstek.LinkNo);
            returnDeger.SetDegisenler(returnDeger.SonKayitKullaniciId = pIstek.KullaniciId);
            returnDeger.SetDegisenler(returnDeger.SonKayitTarihi = pIstek.SistemTarih);
            returnDeger.KayitEdildimi = false;

            #region SQL

            // kayitVarmi does not change between the two checks, so exactly one of the update and
            // insert branches runs.
            if (kayitVarmi)
            {
                sSql = returnDeger.GetUpdate();
                BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(sSql);
                returnDeger.KayitEdildimi = true;
            }

            if (!kayitVarmi)
            {
                // Creation user and date are assigned only in this insert branch, never on the
                // update path.
                returnDeger.SetDegisenler(returnDeger.IlkKayitKullaniciId = pIstek.KullaniciId);
                returnDeger.SetDegisenler(returnDeger.IlkKayitTarihi = pIstek.SistemTarih);
                sSql = returnDeger.GetInsert();
                BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(sSql);
                returnDeger.KayitEdildimi = true;
            }

            #endregion
            
        	return returnDeger;
        }
    }
}
