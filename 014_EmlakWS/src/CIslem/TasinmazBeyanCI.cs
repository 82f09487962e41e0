/*
 * Reads and saves rows of the TASINMAZBEYAN table through TasinmazBeyanCL objects. OkuId builds a
 * select by Id, runs it through VtIslem.ExecuteReader and copies each column into the object,
 * passing every value to SetDegisenler as it goes. Kayit first calls OkuId to learn whether a
 * positive Id already has a row. It then stamps the object with log, link and last-change values
 * from the ServisIstek and inserts a new row through VtDorlezaId when the Id is 0. On both paths
 * it runs the statement GetUpdate builds, and KayitEdildimi reports whether that statement ran.
 */
using Kent.Common;

namespace Emlak.WS.CIslem
{
    /// <summary>
    /// TASINMAZBEYAN tablosu ile ilgili cIslem işlemleri
    /// </summary>
    public class TasinmazBeyanCI
    {
		
		/// <summary>
		/// Id alanı ile TASINMAZBEYAN'ı okur (KALITIMSIZ)
		/// </summary>
		/// <param name="id"></param>
		public Lib.CLib.TasinmazBeyanCL OkuId(long id)
		{
            // When nothing matches, this fresh object is returned unfilled, so callers test
            // KayitVarmi rather than null.
            Lib.CLib.TasinmazBeyanCL liste = new Lib.CLib.TasinmazBeyanCL();
            string sqlSorgu;
			// The ID > 0 guard means an id of 0 or below, for example OkuId(0), matches no row and
			// yields the empty object; the id goes through SqlKolonEkle before it is joined to the
			// query text.
			sqlSorgu = "Select * FROM TASINMAZBEYAN WHERE ID > 0 AND ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(id);
			System.Data.DataTable dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlSorgu);
			if (dt.Rows.Count > 0)
			{
				// Every row is written onto the same object, so if more than one row came back,
				// the last row's values would be the ones returned.
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					// KayitVarmi is set only inside the loop, so it is true exactly when at least
					// one row was read.
					liste.KayitVarmi = true;
					// Each column is converted by the ObjeDonustur helper for its type (long, int,
					// date or string), and each assignment is followed by SetDegisenler with the
					// same value, column by column through LINKID.
					liste.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]); liste.SetDegisenler(liste.Id);
					liste.Sicilkodu = ObjeDonustur.KentDbLong(dt.Rows[i]["SICILKODU"]); liste.SetDegisenler(liste.Sicilkodu);
					liste.Bvkbeyanid = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKBEYANID"]); liste.SetDegisenler(liste.Bvkbeyanid);
					liste.Beyanturu = ObjeDonustur.KentString(dt.Rows[i]["BEYANTURU"]); liste.SetDegisenler(liste.Beyanturu);
					liste.Tasinmazbeyanturu = ObjeDonustur.KentString(dt.Rows[i]["TASINMAZBEYANTURU"]); liste.SetDegisenler(liste.Tasinmazbeyanturu);
					liste.Beyantarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["BEYANTARIHI"]); liste.SetDegisenler(liste.Beyantarihi);
					liste.Basvuruaciklama = ObjeDonustur.KentString(dt.Rows[i]["BASVURUACIKLAMA"]); liste.SetDegisenler(liste.Basvuruaciklama);
					liste.Kisitbastarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["KISITBASTARIHI"]); liste.SetDegisenler(liste.Kisitbastarihi);
					liste.Muafbasyili = ObjeDonustur.KentDbInt(dt.Rows[i]["MUAFBASYILI"]); liste.SetDegisenler(liste.Muafbasyili);
					liste.Muafsuresiyil = ObjeDonustur.KentDbLong(dt.Rows[i]["MUAFSURESIYIL"]); liste.SetDegisenler(liste.Muafsuresiyil);
					liste.Adinaislemyapilantur = ObjeDonustur.KentString(dt.Rows[i]["ADINAISLEMYAPILANTUR"]); liste.SetDegisenler(liste.Adinaislemyapilantur);
					liste.Islemyapantur = ObjeDonustur.KentString(dt.Rows[i]["ISLEMYAPANTUR"]); liste.SetDegisenler(liste.Islemyapantur);
					liste.Adinaislemyapilantckimlikno = ObjeDonustur.KentString(dt.Rows[i]["ADINAISLEMYAPILANTCKIMLIKNO"]); liste.SetDegisenler(liste.Adinaislemyapilantckimlikno);
					liste.Adinaislemyapilanadi = ObjeDonustur.KentString(dt.Rows[i]["ADINAISLEMYAPILANADI"]); liste.SetDegisenler(liste.Adinaislemyapilanadi);
					liste.Adinaislemyapilansoyadi = ObjeDonustur.KentString(dt.Rows[i]["ADINAISLEMYAPILANSOYADI"]); liste.SetDegisenler(liste.Adinaislemyapilansoyadi);
					liste.Adinaislemyapilandogumtarihi = ObjeDonustur.KentString(dt.Rows[i]["ADINAISLEMYAPILANDOGUMTARIHI"]); liste.SetDegisenler(liste.Adinaislemyapilandogumtarihi);
					liste.Verenkisiadi = ObjeDonustur.KentString(dt.Rows[i]["VERENKISIADI"]); liste.SetDegisenler(liste.Verenkisiadi);
					liste.Verenkisisoyadi = ObjeDonustur.KentString(dt.Rows[i]["VERENKISISOYADI"]); liste.SetDegisenler(liste.Verenkisisoyadi);
					liste.Verentelefonturu = ObjeDonustur.KentString(dt.Rows[i]["VERENTELEFONTURU"]); liste.SetDegisenler(liste.Verentelefonturu);
					liste.Verenulkekodu = ObjeDonustur.KentString(dt.Rows[i]["VERENULKEKODU"]); liste.SetDegisenler(liste.Verenulkekodu);
					liste.Verentelefonno = ObjeDonustur.KentString(dt.Rows[i]["VERENTELEFONNO"]); liste.SetDegisenler(liste.Verentelefonno);
					liste.Eposta = ObjeDonustur.KentString(dt.Rows[i]["EPOSTA"]); liste.SetDegisenler(liste.Eposta);
					liste.Verensifat = ObjeDonustur.KentString(dt.Rows[i]["VERENSIFAT"]); liste.SetDegisenler(liste.Verensifat);
					liste.Kisituru = ObjeDonustur.KentString(dt.Rows[i]["KISITURU"]); liste.SetDegisenler(liste.Kisituru);
					liste.Kisitckimlikno = ObjeDonustur.KentString(dt.Rows[i]["KISITCKIMLIKNO"]); liste.SetDegisenler(liste.Kisitckimlikno);
					liste.Konugercekkisiadi = ObjeDonustur.KentString(dt.Rows[i]["KONUGERCEKKISIADI"]); liste.SetDegisenler(liste.Konugercekkisiadi);
					liste.Konugercekkisisoyadi = ObjeDonustur.KentString(dt.Rows[i]["KONUGERCEKKISISOYADI"]); liste.SetDegisenler(liste.Konugercekkisisoyadi);
					liste.Konutuzelkisivergidairesi = ObjeDonustur.KentString(dt.Rows[i]["KONUTUZELKISIVERGIDAIRESI"]); liste.SetDegisenler(liste.Konutuzelkisivergidairesi);
					liste.Konutuzelkisiunvan = ObjeDonustur.KentString(dt.Rows[i]["KONUTUZELKISIUNVAN"]); liste.SetDegisenler(liste.Konutuzelkisiunvan);
					liste.Konutelefonturu = ObjeDonustur.KentString(dt.Rows[i]["KONUTELEFONTURU"]); liste.SetDegisenler(liste.Konutelefonturu);
					liste.Konuulkekodu = ObjeDonustur.KentString(dt.Rows[i]["KONUULKEKODU"]); liste.SetDegisenler(liste.Konuulkekodu);
					liste.Konutelefonno = ObjeDonustur.KentString(dt.Rows[i]["KONUTELEFONNO"]); liste.SetDegisenler(liste.Konutelefonno);
					liste.Iletisimadres = ObjeDonustur.KentString(dt.Rows[i]["ILETISIMADRES"]); liste.SetDegisenler(liste.Iletisimadres);
					liste.Mnviadresno = ObjeDonustur.KentString(dt.Rows[i]["MNVIADRESNO"]); liste.SetDegisenler(liste.Mnviadresno);
					liste.Isyeriadres = ObjeDonustur.KentString(dt.Rows[i]["ISYERIADRES"]); liste.SetDegisenler(liste.Isyeriadres);
					liste.Isyeriadresno = ObjeDonustur.KentString(dt.Rows[i]["ISYERIADRESNO"]); liste.SetDegisenler(liste.Isyeriadresno);
					liste.Konueposta = ObjeDonustur.KentString(dt.Rows[i]["KONUEPOSTA"]); liste.SetDegisenler(liste.Konueposta);
					liste.Mahallekodu = ObjeDonustur.KentString(dt.Rows[i]["MAHALLEKODU"]); liste.SetDegisenler(liste.Mahallekodu);
					liste.Mahalleadi = ObjeDonustur.KentString(dt.Rows[i]["MAHALLEADI"]); liste.SetDegisenler(liste.Mahalleadi);
					liste.Sokakkodu = ObjeDonustur.KentString(dt.Rows[i]["SOKAKKODU"]); liste.SetDegisenler(liste.Sokakkodu);
					liste.Sokakadi = ObjeDonustur.KentString(dt.Rows[i]["SOKAKADI"]); liste.SetDegisenler(liste.Sokakadi);
					liste.Diskapino = ObjeDonustur.KentString(dt.Rows[i]["DISKAPINO"]); liste.SetDegisenler(liste.Diskapino);
					liste.Ickapino = ObjeDonustur.KentString(dt.Rows[i]["ICKAPINO"]); liste.SetDegisenler(liste.Ickapino);
					liste.Siteadi = ObjeDonustur.KentString(dt.Rows[i]["SITEADI"]); liste.SetDegisenler(liste.Siteadi);
					liste.Blok = ObjeDonustur.KentString(dt.Rows[i]["BLOK"]); liste.SetDegisenler(liste.Blok);
					liste.Kat = ObjeDonustur.KentString(dt.Rows[i]["KAT"]); liste.SetDegisenler(liste.Kat);
					liste.Nviadresno = ObjeDonustur.KentString(dt.Rows[i]["NVIADRESNO"]); liste.SetDegisenler(liste.Nviadresno);
					liste.Acikadres = ObjeDonustur.KentString(dt.Rows[i]["ACIKADRES"]); liste.SetDegisenler(liste.Acikadres);
					liste.Takbisverisimi = ObjeDonustur.KentDbInt(dt.Rows[i]["TAKBISVERISIMI"]); liste.SetDegisenler(liste.Takbisverisimi);
					liste.NumNagimsizbolumid = ObjeDonustur.KentDbLong(dt.Rows[i]["NUMBAGIMSIZBOLUMID"]); liste.SetDegisenler(liste.NumNagimsizbolumid);
					liste.Paftano = ObjeDonustur.KentString(dt.Rows[i]["PAFTANO"]); liste.SetDegisenler(liste.Paftano);
					liste.Ada = ObjeDonustur.KentString(dt.Rows[i]["ADA"]); liste.SetDegisenler(liste.Ada);
					liste.Parsel = ObjeDonustur.KentString(dt.Rows[i]["PARSEL"]); liste.SetDegisenler(liste.Parsel);
					liste.Ciltno = ObjeDonustur.KentString(dt.Rows[i]["CILTNO"]); liste.SetDegisenler(liste.Ciltno);
					liste.Sayfano = ObjeDonustur.KentString(dt.Rows[i]["SAYFANO"]); liste.SetDegisenler(liste.Sayfano);
					liste.Iktisaptarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["IKTISAPTARIHI"]); liste.SetDegisenler(liste.Iktisaptarihi);
					// LOGISLEMNO goes through KentDbString, while the other text columns here use
					// KentString.
					liste.LogIslemNo = ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]); liste.SetDegisenler(liste.LogIslemNo);
					liste.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]); liste.SetDegisenler(liste.IlkKayitKullaniciId);
					liste.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]); liste.SetDegisenler(liste.SonKayitKullaniciId);
					liste.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]); liste.SetDegisenler(liste.IlkKayitTarihi);
					liste.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]); liste.SetDegisenler(liste.SonKayitTarihi);
					liste.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]); liste.SetDegisenler(liste.LinkId);
				}
			}

            return liste;
        }

		/// <summary>
		/// TASINMAZBEYAN nesnesine ait bilgileri kayıt eder
        /// Update And Insert beraber kullanılır
		/// </summary>
		/// <param name="pIslem"></param>
		/// <param name="pIstek"></param>
		public Lib.CLib.TasinmazBeyanCL Kayit(Lib.CLib.TasinmazBeyanCL pIslem, BelmeRo.Lib.CIstek.ServisIstek pIstek)
		{
			Lib.CLib.TasinmazBeyanCL liste = new Lib.CLib.TasinmazBeyanCL();
			string sqlSorgu = "";

			liste = new Lib.CLib.TasinmazBeyanCL();
			bool guncel = false;
			// oId keeps the incoming Id and decides two things: whether an existing row is looked
			// up, and whether an insert is made.
			long oId = pIslem.Id;
			if (oId > 0)
            {
				// Only the KayitVarmi flag of the read object is kept, in guncel; liste is
				// reassigned before anything else from it is used.
				liste = OkuId(oId);
				guncel = liste.KayitVarmi;
			}

			liste = new Lib.CLib.TasinmazBeyanCL();
			// From here on, the caller's pIslem is the object that is stamped, saved and returned.
			liste = pIslem;
			// Assigning LogIslemNo its own pIslem value passes it to SetDegisenler. LinkId,
			// SonKayitKullaniciId and SonKayitTarihi then take pIstek values the same way, so
			// every save, insert or update, carries the request's link number, user and system
			// date.
			liste.SetDegisenler(liste.LogIslemNo = pIslem.LogIslemNo);
			liste.SetDegisenler(liste.LinkId = pIstek.LinkNo);
			liste.SetDegisenler(liste.SonKayitKullaniciId = pIstek.KullaniciId); liste.SetDegisenler(liste.SonKayitTarihi = pIstek.SistemTarih);

			// Cleared before the database calls and set to true only after ExecuteNonQuery
			// returns, so an exception from either call leaves it false.
			liste.KayitEdildimi = false;

			// The two ILKKAYIT columns are passed by name to SetDegisenlerBosalt before GetUpdate
			// builds its statement; for a new row, the insert column list below supplies them from
			// pIstek.
			liste.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
			liste.SetDegisenlerBosalt("ILKKAYITTARIHI");

			// OkuId runs only for a positive Id, so guncel is false whenever oId is 0, and the
			// insert happens exactly when Id is 0. Id 5 with no stored row, or a negative Id,
			// skips the insert and goes straight to GetUpdate.
			if (guncel == false && oId == 0)
			{
				BelmeRo.WS.Vt.KentIdReturn kentIdReturn = new BelmeRo.WS.Vt.KentIdReturn();
				// The insert is given only the nine columns listed. ID is named with value 0 and
				// IdArttirKeyYok as the id mode, and the key the call produces comes back in
				// PkValue.
				kentIdReturn = BelmeRo.WS.Vt.VtIslem.VtDorlezaId(
					"TASINMAZBEYAN",
					new BelmeRo.WS.Vt.KentColumn { ColAd = "ID", ColValue = 0 },
					BelmeRo.WS.Vt.KentIdIslemTuru.IdArttirKeyYok,
					null,
					new System.Collections.Generic.List<BelmeRo.WS.Vt.KentColumn>() {
						new BelmeRo.WS.Vt.KentColumn { ColAd = "KISITURU", ColValue = liste.Kisituru },
						new BelmeRo.WS.Vt.KentColumn { ColAd = "ILETISIMADRES", ColValue = liste.Iletisimadres },
						new BelmeRo.WS.Vt.KentColumn { ColAd = "ADA", ColValue = liste.Ada },
						new BelmeRo.WS.Vt.KentColumn { ColAd = "PARSEL", ColValue = liste.Parsel },
						new BelmeRo.WS.Vt.KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
						new BelmeRo.WS.Vt.KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = pIstek.SistemTarih },
						new BelmeRo.WS.Vt.KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
						new BelmeRo.WS.Vt.KentColumn { ColAd = "SONKAYITTARIHI", ColValue = pIstek.SistemTarih },
						new BelmeRo.WS.Vt.KentColumn { ColAd = "LOGISLEMNO", ColValue = liste.LogIslemNo},
					});
				// The new key becomes Id and is passed to SetDegisenler before GetUpdate runs, so
				// the next statement is built from an object carrying the inserted row's Id.
				liste.SetDegisenler(liste.Id = kentIdReturn.PkValue);
			}

			// Runs on both paths, after an insert as well as for an existing row; the statement
			// text comes entirely from GetUpdate on the stamped object.
			sqlSorgu = liste.GetUpdate();
			BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(sqlSorgu);
			liste.KayitEdildimi = true;

			// What comes back is pIslem with the request's link, user and date, any new Id, and
			// KayitEdildimi set.
			return liste;
		}

	}
}
