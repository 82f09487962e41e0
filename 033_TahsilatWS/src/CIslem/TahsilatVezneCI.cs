/*
 * Reads, saves, deletes, steps through and lists rows of the TAHSVEZNE table. It builds SQL text
 * in code and runs it through BelmeRo.WS.Vt.VtIslem. OkuId is where a row's columns are mapped
 * onto TahsilatVezneCL. OkuKey and Liste first select only IDs and then call OkuId for each one,
 * while ListeTable returns the raw rows. Kayit inserts a row through VtDorlezaId when the object
 * is neither loaded nor has an id, and then writes the changed fields with GetUpdate. Iptal stamps
 * and deletes a row inside one transaction.
 */
using System.Collections.Generic;
using System.Data;

namespace Tahsilat.WS.CIslem
{
    /// <summary>
    /// Vezne tanımlarının (TAHSVEZNE) okuma, kayıt, iptal ve listeleme işlemleri.
    /// </summary>
    public class TahsilatVezneCI
	{
		/// <summary>
		/// Id alanına göre TAHSVEZNE tablosundan okuma yapılıyor. Okuma sonucunda sınıfın tüm alanları dolduruluyor.
		/// </summary>
		/// <param name = "id"></param>
		/// <returns> Tahsilat.Lib.CLib.TahsilatVezneCL </returns>
		public Tahsilat.Lib.CLib.TahsilatVezneCL OkuId(long id)
        {
            // When no row matches, this freshly constructed object is returned unchanged, so
            // callers check KayitVarmi rather than null.
            Tahsilat.Lib.CLib.TahsilatVezneCL nesne = new Tahsilat.Lib.CLib.TahsilatVezneCL();
			// The ID > 0 AND KODU > 0 filter means a row whose code is zero or negative is not
			// found, even when its id is given.
			string iVeznetahsilattanimi = $@"Select * FROM TAHSVEZNE WHERE ID > 0 AND KODU > 0 AND ID = {BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(id)}";
			DataTable iDorlezaDataTable = null;
			iDorlezaDataTable = BelmeRo.WS.Vt.VtIslem.ExecuteReader(iVeznetahsilattanimi);
			if (iDorlezaDataTable.Rows.Count > 0)
            {
               // If several rows matched, each pass overwrites the same object and the last row
               // wins; a lookup by ID normally yields one row.
               for (int i = 0; i < iDorlezaDataTable.Rows.Count; i++)
                {
					// KayitVarmi is set only when a row was read; Kayit uses it to choose between
					// insert and update.
					nesne.KayitVarmi = true;
					// Each property is assigned inside the SetDegisenler call, so SetDegisenler
					// receives the value just stored.
					nesne.SetDegisenler(nesne.Id = Kent.Common.ObjeDonustur.KentDbLong(iDorlezaDataTable.Rows[i]["ID"]));
					nesne.SetDegisenler(nesne.Kodu = Kent.Common.ObjeDonustur.KentDbLong(iDorlezaDataTable.Rows[i]["KODU"]));
					nesne.SetDegisenler(nesne.Adi = Kent.Common.ObjeDonustur.KentDbString(iDorlezaDataTable.Rows[i]["ADI"]));
					nesne.SetDegisenler(nesne.Sifre = Kent.Common.ObjeDonustur.KentDbString(iDorlezaDataTable.Rows[i]["SIFRE"]));
					nesne.SetDegisenler(nesne.MakbuzSeri = Kent.Common.ObjeDonustur.KentDbString(iDorlezaDataTable.Rows[i]["MAKBUZSERI"]));
					nesne.SetDegisenler(nesne.SonMakbuzNo = Kent.Common.ObjeDonustur.KentDbLong(iDorlezaDataTable.Rows[i]["SONMAKBUZNO"]));
					nesne.SetDegisenler(nesne.VezneAyarlariniKullan = Kent.Common.ObjeDonustur.KentDbInt(iDorlezaDataTable.Rows[i]["VEZNEAYARLARINIKULLAN"]));
					nesne.SetDegisenler(nesne.MakbuzNosu = Kent.Common.ObjeDonustur.KentDbInt(iDorlezaDataTable.Rows[i]["MAKBUZNOSU"]));
					nesne.SetDegisenler(nesne.MakbuzSatirSayisi = Kent.Common.ObjeDonustur.KentDbInt(iDorlezaDataTable.Rows[i]["MAKBUZSATIRSAYISI"]));
					// Column and property names differ here (MAKBUZUSTBOSLUKSAYISI to
					// MakbuzUstBosluk), as they do for YATKATILIMALABILIRMI below, so a rename
					// must change both sides.
					nesne.SetDegisenler(nesne.MakbuzUstBosluk = Kent.Common.ObjeDonustur.KentDbInt(iDorlezaDataTable.Rows[i]["MAKBUZUSTBOSLUKSAYISI"]));
					nesne.SetDegisenler(nesne.MakbuzAltBosluk = Kent.Common.ObjeDonustur.KentDbInt(iDorlezaDataTable.Rows[i]["MAKBUZALTBOSLUKSAYISI"]));
					nesne.SetDegisenler(nesne.MakbuzYaziciAdi = Kent.Common.ObjeDonustur.KentDbString(iDorlezaDataTable.Rows[i]["MAKBUZYAZICIADI"]));
					nesne.SetDegisenler(nesne.IrsaliyeYaziciAdi = Kent.Common.ObjeDonustur.KentDbString(iDorlezaDataTable.Rows[i]["IRSALIYEYAZICIADI"]));
					nesne.SetDegisenler(nesne.KismiOdemeAlabilirmi = Kent.Common.ObjeDonustur.KentDbInt(iDorlezaDataTable.Rows[i]["KISMIODEMEALABILIRMI"]));
					nesne.SetDegisenler(nesne.EmlakAlabilirmi = Kent.Common.ObjeDonustur.KentDbInt(iDorlezaDataTable.Rows[i]["EMLAKALABILIRMI"]));
					nesne.SetDegisenler(nesne.SuAlabilirmi = Kent.Common.ObjeDonustur.KentDbInt(iDorlezaDataTable.Rows[i]["SUALABILIRMI"]));
					nesne.SetDegisenler(nesne.CtvAlabilirmi = Kent.Common.ObjeDonustur.KentDbInt(iDorlezaDataTable.Rows[i]["CTVALABILIRMI"]));
					nesne.SetDegisenler(nesne.ReklamAlabilirmi = Kent.Common.ObjeDonustur.KentDbInt(iDorlezaDataTable.Rows[i]["REKLAMALABILIRMI"]));
					nesne.SetDegisenler(nesne.GenThkAlabilirmi = Kent.Common.ObjeDonustur.KentDbInt(iDorlezaDataTable.Rows[i]["GENTHKALABILIRMI"]));
					nesne.SetDegisenler(nesne.KiraAlabilirmi = Kent.Common.ObjeDonustur.KentDbInt(iDorlezaDataTable.Rows[i]["KIRAALABILIRMI"]));
					nesne.SetDegisenler(nesne.YatKatAlabilirmi = Kent.Common.ObjeDonustur.KentDbInt(iDorlezaDataTable.Rows[i]["YATKATILIMALABILIRMI"]));
					nesne.SetDegisenler(nesne.AracCalismaRuhsatiAlabilirmi = Kent.Common.ObjeDonustur.KentDbInt(iDorlezaDataTable.Rows[i]["ARACCALISMARUHSATIALABILIRMI"]));
					nesne.SetDegisenler(nesne.HalRusumAlabilirmi = Kent.Common.ObjeDonustur.KentDbInt(iDorlezaDataTable.Rows[i]["HALRUSUMALABILIRMI"]));
					nesne.SetDegisenler(nesne.EmanetAlabilirmi = Kent.Common.ObjeDonustur.KentDbInt(iDorlezaDataTable.Rows[i]["EMANETALABILIRMI"]));
					nesne.SetDegisenler(nesne.BaskaGuneTahsilatYaparmi = Kent.Common.ObjeDonustur.KentDbInt(iDorlezaDataTable.Rows[i]["BASKAGUNETAHSILATYAPARMI"]));
					nesne.SetDegisenler(nesne.GecikmeDuzeltmeYapabilirMi = Kent.Common.ObjeDonustur.KentDbInt(iDorlezaDataTable.Rows[i]["GECIKMEDUZELTMEYAPABILIRMI"]));
					nesne.SetDegisenler(nesne.NormalBorcAlabilirmi = Kent.Common.ObjeDonustur.KentDbInt(iDorlezaDataTable.Rows[i]["NORMALBORCALABILIRMI"]));
					nesne.SetDegisenler(nesne.HacizBorcAlabilirmi = Kent.Common.ObjeDonustur.KentDbInt(iDorlezaDataTable.Rows[i]["HACIZBORCALABILIRMI"]));
					nesne.SetDegisenler(nesne.YetkiliNormalOdeme = Kent.Common.ObjeDonustur.KentDbInt(iDorlezaDataTable.Rows[i]["YETKILINORMALODEME"]));
					nesne.SetDegisenler(nesne.YetkiliPostaCeki = Kent.Common.ObjeDonustur.KentDbInt(iDorlezaDataTable.Rows[i]["YETKILIPOSTACEKI"]));
					nesne.SetDegisenler(nesne.YetkiliElMakbuzu = Kent.Common.ObjeDonustur.KentDbInt(iDorlezaDataTable.Rows[i]["YETKILIELMAKBUZU"]));
					nesne.SetDegisenler(nesne.YetkiliMahsup = Kent.Common.ObjeDonustur.KentDbInt(iDorlezaDataTable.Rows[i]["YETKILIMAHSUP"]));
					nesne.SetDegisenler(nesne.YetkiliIcraMahsup = Kent.Common.ObjeDonustur.KentDbInt(iDorlezaDataTable.Rows[i]["YETKILIICRAMAHSUP"]));
					nesne.SetDegisenler(nesne.YetkiliKrediKarti = Kent.Common.ObjeDonustur.KentDbInt(iDorlezaDataTable.Rows[i]["YETKILIKREDIKARTI"]));
					nesne.SetDegisenler(nesne.YetkiliYevmiye = Kent.Common.ObjeDonustur.KentDbInt(iDorlezaDataTable.Rows[i]["YETKILIYEVMIYE"]));
					nesne.SetDegisenler(nesne.YetkiliBanka = Kent.Common.ObjeDonustur.KentDbInt(iDorlezaDataTable.Rows[i]["YETKILIBANKA"]));
					nesne.SetDegisenler(nesne.MakbuzIlkOdemeSeklindeKal = Kent.Common.ObjeDonustur.KentDbInt(iDorlezaDataTable.Rows[i]["MAKBUZILKODEMESEKLINDEKAL"]));
					nesne.SetDegisenler(nesne.Odemeonceliksekli = Kent.Common.ObjeDonustur.KentDbInt(iDorlezaDataTable.Rows[i]["ODEMEONCELIKSEKLI"]));
					nesne.SetDegisenler(nesne.SonOdemeSekliSabitmi = Kent.Common.ObjeDonustur.KentDbInt(iDorlezaDataTable.Rows[i]["SONODEMESEKLISABITMI"]));
					nesne.SetDegisenler(nesne.OdemeTarihiMaxGunDegistirme = Kent.Common.ObjeDonustur.KentDbInt(iDorlezaDataTable.Rows[i]["ODEMETARIHIMAXGUNDEGISTIRME"]));
					nesne.SetDegisenler(nesne.VeznePasifmi = Kent.Common.ObjeDonustur.KentDbInt(iDorlezaDataTable.Rows[i]["VEZNEPASIFMI"]));
					nesne.SetDegisenler(nesne.LogIslemNo = Kent.Common.ObjeDonustur.KentDbString(iDorlezaDataTable.Rows[i]["LOGISLEMNO"]));
					nesne.SetDegisenler(nesne.IlkKayitKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(iDorlezaDataTable.Rows[i]["ILKKAYITKULLANICIID"]));
					nesne.SetDegisenler(nesne.SonKayitKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(iDorlezaDataTable.Rows[i]["SONKAYITKULLANICIID"]));
					nesne.SetDegisenler(nesne.IlkKayitTarihi = Kent.Common.ObjeDonustur.KentDbDate(iDorlezaDataTable.Rows[i]["ILKKAYITTARIHI"]));
					nesne.SetDegisenler(nesne.SonKayitTarihi = Kent.Common.ObjeDonustur.KentDbDate(iDorlezaDataTable.Rows[i]["SONKAYITTARIHI"]));
					nesne.SetDegisenler(nesne.LinkId = Kent.Common.ObjeDonustur.KentDbLong(iDorlezaDataTable.Rows[i]["LINKID"]));
				}
			}
			return nesne;
		}
		/// <summary>
		/// Kodu alanına göre TAHSVEZNE tablosundan Id okunuyor. Ardından OkuId metodu ile kaydın tüm alanları dolduruluyor.
		/// </summary>
		/// <param name = "kodu"></param>
		/// <returns> Tahsilat.Lib.CLib.TahsilatVezneCL </returns>
		public Tahsilat.Lib.CLib.TahsilatVezneCL OkuKey(long kodu)
        {
		    Tahsilat.Lib.CLib.TahsilatVezneCL nesne = new Tahsilat.Lib.CLib.TahsilatVezneCL();
			// Only ID is selected here; the full row is then read by OkuId, which costs a second
			// query.
			string isql = $@"Select ID FROM TAHSVEZNE WHERE ID > 0 AND KODU > 0 AND KODU = {BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kodu)}";
			DataTable iDorlezaDataTable = null;
			iDorlezaDataTable = BelmeRo.WS.Vt.VtIslem.ExecuteReader(isql);
			if (iDorlezaDataTable.Rows.Count > 0)
            {
               for (int i = 0; i < iDorlezaDataTable.Rows.Count; i++)
                {
					// As in OkuId, the last matching row wins if a code appears more than once.
					nesne = OkuId(Kent.Common.ObjeDonustur.KentLong(iDorlezaDataTable.Rows[i]["ID"]));
				}
			}
			return nesne;
		}
        /// <summary>
        /// TAHSVEZNE tablosundaki en büyük kod değerini döndürüyor.
        /// </summary>
        /// <returns> long </returns>
        public long OkuSonKod()
        {
            long isonkod = 0;
			// MAX covers positive codes only; for codes 3, 7 and 12 the result is 12.
			string sonkodu = "Select MAX(KODU) AS SONKODU FROM TAHSVEZNE WHERE ID > 0 AND KODU > 0";
			var ir = BelmeRo.WS.Vt.VtIslem.ExecuteScalar(sonkodu);
			isonkod = Kent.Common.ObjeDonustur.KentLong(ir);
			return isonkod;
        }

		/// <summary>
		/// Kayıt işlemi. Kayıt yoksa ve Id sıfırsa yeni Id ve Kodu alınarak kayıt oluşturuluyor, ardından değişen alanlar güncelleniyor.
		/// </summary>
        /// <param name="paramIslem">TahsilatVezneCL</param>
        /// <param name="paramIstek">Kullanıcı, sistem tarihi ve link bilgilerini taşıyan servis isteği.</param>
        /// <returns>TahsilatVezneCL</returns>
        public Tahsilat.Lib.CLib.TahsilatVezneCL Kayit(Tahsilat.Lib.CLib.TahsilatVezneCL paramIslem, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
		{
			string isql = "";
			Tahsilat.Lib.CLib.TahsilatVezneCL nesne = new Tahsilat.Lib.CLib.TahsilatVezneCL();
			nesne = new Tahsilat.Lib.CLib.TahsilatVezneCL();
			// The incoming object is used as the working object. The audit fields set below
			// overwrite whatever the caller placed in them with the request's user, its system
			// date and its link number.
			nesne = paramIslem;
			// LogIslemNo is assigned to itself so that its value passes through SetDegisenler like
			// the other audit fields.
			nesne.SetDegisenler(nesne.LogIslemNo = paramIslem.LogIslemNo);
			nesne.SetDegisenler(nesne.SonKayitKullaniciId = paramIstek.KullaniciId);
			nesne.SetDegisenler(nesne.SonKayitTarihi = Kent.Common.ObjeDonustur.KentDate(paramIstek.SistemTarih));
			nesne.SetDegisenler(nesne.LinkId = paramIstek.LinkNo);

			// A receipt number of zero or below, for example 0, causes MAKBUZNOSU to be passed to
			// SetDegisenlerBosalt.
			if (nesne.MakbuzNosu <= 0) nesne.SetDegisenlerBosalt("MAKBUZNOSU");
			// The first-record columns are passed to SetDegisenlerBosalt on every save; for a new
			// row they are written only through the insert column list given to VtDorlezaId.
			nesne.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
			nesne.SetDegisenlerBosalt("ILKKAYITTARIHI");
			// The flag is reset before any database work, so it stays false if either statement
			// below throws.
			nesne.KayitEdildimi = false;
			// Both conditions must hold: an object loaded by OkuId has KayitVarmi true and skips
			// this branch, and so does an object that already carries a non-zero Id.
			if (!nesne.KayitVarmi && Kent.Common.ObjeDonustur.KentLong(nesne.Id) == 0)
            {
			    BelmeRo.WS.Vt.KentIdReturn idreturn = new BelmeRo.WS.Vt.KentIdReturn();
				idreturn = BelmeRo.WS.Vt.VtIslem.VtDorlezaId("TAHSVEZNE",
					new BelmeRo.WS.Vt.KentColumn()
					{
						ColAd = "ID",
						ColValue = 0
					}, BelmeRo.WS.Vt.KentIdIslemTuru.IdArttirKeyArttir,

					new List<BelmeRo.WS.Vt.KentColumn>()
					{
						new BelmeRo.WS.Vt.KentColumn
						{
							// KODU is passed as the key column with the caller's Kodu, and the
							// IdArttirKeyArttir mode is chosen above.
							ColAd = "KODU", ColValue =nesne.Kodu
						}
					},
					new List<BelmeRo.WS.Vt.KentColumn>()
					{
						new BelmeRo.WS.Vt.KentColumn
						{
							// The first-record and last-record user and date, plus LOGISLEMNO, are
							// supplied with the insert.
							ColAd = "ILKKAYITKULLANICIID",ColValue =paramIstek.KullaniciId
						},
						new BelmeRo.WS.Vt.KentColumn
						{
							ColAd = "ILKKAYITTARIHI",ColValue =paramIstek.SistemTarih
						},
						new BelmeRo.WS.Vt.KentColumn
						{
							ColAd = "SONKAYITKULLANICIID",ColValue =paramIstek.KullaniciId
						},
						new BelmeRo.WS.Vt.KentColumn
						{
							ColAd = "SONKAYITTARIHI",ColValue =paramIstek.SistemTarih
						},
						new BelmeRo.WS.Vt.KentColumn
						{
							ColAd = "LOGISLEMNO",ColValue =paramIslem.LogIslemNo
						}
					}
				);
				// The object's Id and Kodu are replaced with the values VtDorlezaId returned, so
				// the caller must read them back from the returned object.
				nesne.SetDegisenler(nesne.Id = idreturn.PkValue);
				nesne.SetDegisenler(nesne.Kodu = Kent.Common.ObjeDonustur.KentLong(idreturn.UiValue));
			}
			// The update runs for new and existing records alike; a new record is first inserted
			// and then updated with the remaining changed fields.
			isql = nesne.GetUpdate();
			BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(isql);
			// This is reached only after ExecuteNonQuery returns; an exception propagates to the
			// caller with KayitEdildimi still false.
			nesne.KayitEdildimi = true;
			return nesne;
        }

		/// <summary>
		/// Kayıt Silme İşlemi
		/// </summary>
		/// <param name="paramIslem"></param>
		/// <param name="paramIstek"></param>
		/// <returns></returns>
		public Tahsilat.Lib.CLib.TahsilatVezneCL Iptal(Tahsilat.Lib.CLib.TahsilatVezneCL paramIslem , BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
			string isql = "";
			Tahsilat.Lib.CLib.TahsilatVezneCL nesne = new Tahsilat.Lib.CLib.TahsilatVezneCL();
			// An Id of zero or below does nothing and returns a blank object.
			if (Kent.Common.ObjeDonustur.KentLong(paramIslem.Id) > 0)
            {
				// The row is read before deleting, so an error result carries the record's fields
				// together with SonucAciklama.
				nesne = OkuId(paramIslem.Id);
				// Both statements run in one TransactionScope, and Complete is reached only when
				// both have succeeded.
				using (var scope = new System.Transactions.TransactionScope())
				{
					try
                    {
						// The row is first stamped with the log number from paramIslem and the
						// user and system date from paramIstek, inside the same transaction as the
						// delete.
						isql = string.Format(@"UPDATE TAHSVEZNE
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIslem.Id),
							  BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIslem.LogIslemNo),
							  BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
							  BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
						BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(isql);
					}
					catch (Oracle.DataAccess.Client.OracleException hata)
                    {
						// The message comes from KentHata by Oracle error number, with fixed text
						// when that lookup returns null. The scope is disposed without Complete,
						// so the stamp is not committed.
						nesne.SonucAciklama = Kent.Common.KentHata.GetHata(hata.Number) ?? "İptal edilemiyor";
						scope.Dispose();
						return nesne;
					}
					try
                    {
						isql = @"Delete FROM TAHSVEZNE WHERE ID > 0 AND ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIslem.Id);
						BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(isql);
					}
					catch (Oracle.DataAccess.Client.OracleException hata)
                    {
						// A failed delete ends the same way, and the stamp update from the first
						// step is not committed with it.
						nesne.SonucAciklama = Kent.Common.KentHata.GetHata(hata.Number) ?? "İptal edilemiyor";
						scope.Dispose();
						return nesne;
					}
					scope.Complete();
				}
                // On success a new blank object is returned with only IptalEdildimi set, so the
                // deleted record's fields are not returned.
                nesne = new Tahsilat.Lib.CLib.TahsilatVezneCL();
                nesne.IptalEdildimi = true;
			}
			return nesne;
		}

		/// <summary>
		/// İşlem türüne göre (KAYITILK, KAYITONCEKI, KAYITSONRAKI, KAYITSON) TAHSVEZNE tablosunda konumlanılacak kodu okuyor.
		/// </summary>
		/// <param name="paramIslemTuru"></param>
		/// <param name="paramKodu"></param>
		/// <returns> Tahsilat.Lib.CLib.TahsilatVezneCL </returns>
		public Tahsilat.Lib.CLib.TahsilatVezneCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
			Tahsilat.Lib.CLib.TahsilatVezneCL nesne = new Tahsilat.Lib.CLib.TahsilatVezneCL();
			string isql = "";
			// With codes {1, 4, 5, 9} and paramKodu 5, the four types give 1 (KAYITILK), 4
			// (KAYITONCEKI), 9 (KAYITSONRAKI) and 9 (KAYITSON).
			if (paramIslemTuru == "KAYITILK")
				isql = @"Select MIN(KODU) AS KODU FROM TAHSVEZNE WHERE ID > 0 AND KODU > 0 ";
			// This query bounds codes only from above by paramKodu, together with ID > 0.
			if (paramIslemTuru == "KAYITONCEKI")
				isql = @"Select MAX(KODU) AS KODU FROM TAHSVEZNE WHERE ID > 0 AND KODU < " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramKodu);
			if (paramIslemTuru == "KAYITSONRAKI")
				isql = @"Select MIN(KODU) AS KODU FROM TAHSVEZNE WHERE ID > 0 AND KODU > " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramKodu);
			if (paramIslemTuru == "KAYITSON")
				isql = @"Select MAX(KODU) AS KODU FROM TAHSVEZNE WHERE ID > 0 AND KODU > 0 ";

			DataTable iDorlezaDataTable = null;
			// An aggregate query without GROUP BY returns one row even when nothing matches, with
			// KODU NULL in that case.
			iDorlezaDataTable = BelmeRo.WS.Vt.VtIslem.ExecuteReader(isql);
			if (iDorlezaDataTable.Rows.Count > 0)
            {
               for (int i = 0; i < iDorlezaDataTable.Rows.Count; i++)
                {
					// Only Kodu and KayitVarmi are filled in; the caller loads the full record
					// separately, for example through OkuKey.
					nesne.Kodu = Kent.Common.ObjeDonustur.KentLong(iDorlezaDataTable.Rows[i]["KODU"]);
					// KayitVarmi is set only for a positive code. Calling KAYITSONRAKI at code 9
					// in the example finds no higher code and leaves the flag unset.
					if (nesne.Kodu > 0) nesne.KayitVarmi = true;
				}
            }
			return nesne;
		}

		/// <summary>
		/// Arama türüne göre (1: koda göre, 2: ad başlangıcına göre, 3: ad içeriğine göre) vezne kayıtlarını liste olarak döndürüyor.
		/// </summary>
		/// <param name="paramAramaTuru"></param>
		/// <param name="paramKodu"></param>
		/// <param name="paramAdi"></param>
		/// <returns> List of Tahsilat.Lib.CLib.TahsilatVezneCL </returns>
		public List<Tahsilat.Lib.CLib.TahsilatVezneCL> Liste(int paramAramaTuru, long paramKodu, string paramAdi)
        {
			List<Tahsilat.Lib.CLib.TahsilatVezneCL> nesneliste = new List<Tahsilat.Lib.CLib.TahsilatVezneCL>();
			Tahsilat.Lib.CLib.TahsilatVezneCL nesne = new Tahsilat.Lib.CLib.TahsilatVezneCL();
			int paramearamaturu = paramAramaTuru;
			long paramekodu = paramKodu;
			string paramiadi = paramAdi;

			int i_Adi_Len = 0;
			// Only IDs are selected, and each returned row costs one more query through OkuId.
			string iVeznetahsilattanimi = @"Select ID FROM TAHSVEZNE WHERE ID > 0 AND KODU > 0 ";
			if (paramearamaturu == 1)
            {
				// A paramKodu of 0 lists every code; a value of 5 lists codes 5 and above in code
				// order.
				if (paramekodu > 0)
					iVeznetahsilattanimi += " AND KODU >= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramekodu);
				iVeznetahsilattanimi += " ORDER BY KODU";
			}
			if (paramearamaturu == 2)
            {
				// paramAdi must not be null for search types 2 and 3 because its Length is read.
				// An empty name adds no filter and lists all rows ordered by ADI.
				if (paramiadi.Length > 0)
                {
					i_Adi_Len = paramiadi.Length;
					// This is a prefix match, because Oracle treats start position 0 as 1. With
					// "ANA", SubStr(ADI, 0, 3) = 'ANA' matches a name such as "ANADOLU".
					iVeznetahsilattanimi += " AND SubStr ( ADI, 0, " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(i_Adi_Len) + ") = " +
															   BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramiadi);
				}
				iVeznetahsilattanimi += " ORDER BY ADI";
			}
			if (paramearamaturu == 3)
            {
				if (paramiadi.Length > 0)
                {
					// The search text is wrapped in % so that LIKE matches it anywhere in ADI. A
					// search type other than 1, 2 or 3 adds no filter and no ORDER BY.
					paramiadi = "%" + paramiadi + "%";
					iVeznetahsilattanimi += " AND ADI LIKE " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramiadi);
				}
				iVeznetahsilattanimi += " ORDER BY ADI";
			}
			DataTable iDorlezaDataTable = null;
			iDorlezaDataTable = BelmeRo.WS.Vt.VtIslem.ExecuteReader(iVeznetahsilattanimi);
			if (iDorlezaDataTable.Rows.Count > 0)
            {
				// The list keeps the order of the ID query, so the ORDER BY chosen above decides
				// the order of the result.
				for (int j = 0; j < iDorlezaDataTable.Rows.Count; j++)
                {
					nesne = new Tahsilat.Lib.CLib.TahsilatVezneCL();
					nesne = OkuId(Kent.Common.ObjeDonustur.KentLong(iDorlezaDataTable.Rows[j]["ID"]));
					nesneliste.Add(nesne);
				}
			}
			
			return nesneliste;
		}

		/// <summary>
		/// Arama türüne göre vezne kayıtlarını VEZNETANITIMI adlı tablo olarak döndürüyor.
		/// </summary>
		/// <param name="paramAramaTuru"></param>
		/// <param name="paramKodu"></param>
		/// <param name="paramAdi"></param>
		/// <returns></returns>
		public DataTable ListeTable(int paramAramaTuru, long paramKodu, string paramAdi)
		{
			int paramearamaturu = paramAramaTuru;
			long paramekodu = paramKodu;
			string paramiadi = paramAdi;

			int i_Adi_Len = 0;
			// The filters match Liste, but Select * returns whole rows in a single query, and the
			// columns keep their database names rather than being mapped to TahsilatVezneCL.
			string iVeznetahsilattanimi = @"Select * FROM TAHSVEZNE WHERE ID > 0 AND KODU > 0 ";
			if (paramearamaturu == 1)
			{
				if (paramekodu > 0)
					iVeznetahsilattanimi += " AND KODU >= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramekodu);
				iVeznetahsilattanimi += " ORDER BY KODU";
			}
			if (paramearamaturu == 2)
			{
				if (paramiadi.Length > 0)
				{
					i_Adi_Len = paramiadi.Length;
					iVeznetahsilattanimi += " AND SubStr ( ADI, 0, " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(i_Adi_Len) + ") = " +
																			   BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramiadi);
				}
				iVeznetahsilattanimi += " ORDER BY ADI";
			}
			if (paramearamaturu == 3)
			{
				if (paramiadi.Length > 0)
				{
					paramiadi = "%" + paramiadi + "%";
					iVeznetahsilattanimi += " AND ADI LIKE " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramiadi);
				}
				iVeznetahsilattanimi += " ORDER BY ADI";
			}

			DataTable iDorlezaDataTable = BelmeRo.WS.Vt.VtIslem.ExecuteReader(iVeznetahsilattanimi);
			// The returned table is named VEZNETANITIMI.
			iDorlezaDataTable.TableName = "VEZNETANITIMI";
			return iDorlezaDataTable;
		}

	}
}
