/*
 * Reads one TASINMAZBEYANEMLAK row into a TasinmazBeyanEmlakCL, matching on its TASINMAZBEYANID
 * column rather than an ID column. The query runs through VtIslem.ExecuteReader, and each column
 * is converted with ObjeDonustur and passed to SetDegisenler as it is assigned, as the
 * TASINMAZBEYAN reader does.
 */
using Kent.Common;

namespace Emlak.WS.CIslem
{
    /// <summary>
    /// TASINMAZBEYANEMLAK tablosu ile ilgili cIslem işlemleri
    /// </summary>
    public class TasinmazBeyanEmlakCI
    {
		
		/// <summary>
		/// Id alanı ile TASINMAZBEYANEMLAK'ı okur (KALITIMSIZ)
		/// </summary>
		/// <param name="id"></param>
		public Lib.CLib.TasinmazBeyanEmlakCL OkuId(long id)
		{
            Lib.CLib.TasinmazBeyanEmlakCL liste = new Lib.CLib.TasinmazBeyanEmlakCL();
            string sqlSorgu;
			// The argument is compared with TASINMAZBEYANID. Because of the > 0 guard, 0 or a
			// negative value matches nothing and returns the unfilled object with KayitVarmi not
			// set.
			sqlSorgu = "Select * FROM TASINMAZBEYANEMLAK WHERE TASINMAZBEYANID > 0 AND TASINMAZBEYANID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(id);
			System.Data.DataTable dt = null;
			dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlSorgu);
			if (dt.Rows.Count > 0)
			{
				// If several rows share the same TASINMAZBEYANID, each one overwrites the same
				// object and the last row read is returned.
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					liste.KayitVarmi = true;
					liste.Tasinmazbeyanid = ObjeDonustur.KentDbLong(dt.Rows[i]["TASINMAZBEYANID"]); liste.SetDegisenler(liste.Tasinmazbeyanid);
					// The ARSA and BINA numeric columns go through KentDbDecimal, not KentDbLong,
					// so fractional stored values are not read as whole numbers.
					liste.Arsaalani = ObjeDonustur.KentDbDecimal(dt.Rows[i]["ARSAALANI"]); liste.SetDegisenler(liste.Arsaalani);
					liste.Arsapay = ObjeDonustur.KentDbDecimal(dt.Rows[i]["ARSAPAY"]); liste.SetDegisenler(liste.Arsapay);
					liste.Arsapayda = ObjeDonustur.KentDbDecimal(dt.Rows[i]["ARSAPAYDA"]); liste.SetDegisenler(liste.Arsapayda);
					liste.Arazicinsi = ObjeDonustur.KentString(dt.Rows[i]["ARAZICINSI"]); liste.SetDegisenler(liste.Arazicinsi);
					liste.Binametrekare = ObjeDonustur.KentDbDecimal(dt.Rows[i]["BINAMETREKARE"]); liste.SetDegisenler(liste.Binametrekare);
					liste.Binapay = ObjeDonustur.KentDbDecimal(dt.Rows[i]["BINAPAY"]); liste.SetDegisenler(liste.Binapay);
					liste.Binapayda = ObjeDonustur.KentDbDecimal(dt.Rows[i]["BINAPAYDA"]); liste.SetDegisenler(liste.Binapayda);
					liste.Binapaymetrekare = ObjeDonustur.KentDbDecimal(dt.Rows[i]["BINAPAYMETREKARE"]); liste.SetDegisenler(liste.Binapaymetrekare);
					liste.Insaatbitimtarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["INSAATBITIMTARIHI"]); liste.SetDegisenler(liste.Insaatbitimtarihi);
					liste.Insaatturukodu = ObjeDonustur.KentString(dt.Rows[i]["INSAATTURUKODU"]); liste.SetDegisenler(liste.Insaatturukodu);
					liste.Insaatturuadi = ObjeDonustur.KentString(dt.Rows[i]["INSAATTURUADI"]); liste.SetDegisenler(liste.Insaatturuadi);
					liste.Insaatsinifikodu = ObjeDonustur.KentString(dt.Rows[i]["INSAATSINIFIKODU"]); liste.SetDegisenler(liste.Insaatsinifikodu);
					liste.Insaatsinifiadi = ObjeDonustur.KentString(dt.Rows[i]["INSAATSINIFIADI"]); liste.SetDegisenler(liste.Insaatsinifiadi);
					liste.Kullanimseklikodu = ObjeDonustur.KentString(dt.Rows[i]["KULLANIMSEKLIKODU"]); liste.SetDegisenler(liste.Kullanimseklikodu);
					liste.Kullanimsekliadi = ObjeDonustur.KentString(dt.Rows[i]["KULLANIMSEKLIADI"]); liste.SetDegisenler(liste.Kullanimsekliadi);
					// ASANSORVARMI and KALORIFERVARMI are read as int with KentDbInt, not as bool,
					// so callers compare them as numbers.
					liste.Asansorvarmi = ObjeDonustur.KentDbInt(dt.Rows[i]["ASANSORVARMI"]); liste.SetDegisenler(liste.Asansorvarmi);
					liste.Kalorifervarmi = ObjeDonustur.KentDbInt(dt.Rows[i]["KALORIFERVARMI"]); liste.SetDegisenler(liste.Kalorifervarmi);
					liste.LogIslemNo = ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]); liste.SetDegisenler(liste.LogIslemNo);
					liste.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]); liste.SetDegisenler(liste.IlkKayitKullaniciId);
					liste.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]); liste.SetDegisenler(liste.SonKayitKullaniciId);
					liste.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]); liste.SetDegisenler(liste.IlkKayitTarihi);
					liste.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]); liste.SetDegisenler(liste.SonKayitTarihi);
					liste.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]); liste.SetDegisenler(liste.LinkId);
				}
			}

            // Returned whether or not a row was found; KayitVarmi tells the two cases apart.
            return liste;
        }


    }
}
