/*
 * Serves the tebligat haciz screens through one service class whose public methods each return a
 * fresh response object. Every public method except PostaUcretiKayit first passes the request's
 * ServisKontrol to ServisIstekIslemCI.IstekKontrol, then either hands the work to a CI class or
 * runs SQL through VtIslem and puts the rows into a named DataTable. Multi-step writes (KayitYaz,
 * KayitIptal, Teblig_IadeGirisIslemi, HacizBildiriKayit and the postage-fee beyan/tahakkuk path)
 * run inside a TransactionScope and stamp each record with one tick-based log number. They undo
 * everything on the first failed step by disposing the scope before Complete. KayitYaz calls
 * PostaUcretiKayit inside its own scope, so the fee beyan, its tahakkuk and the haciz records
 * commit or roll back together.
 */
using System;
using System.Data;
using System.Text;
using System.Transactions;
using BireyKurum.WS.CIslem;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;
using BelmeRo.WS;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using Tebligat.Lib.CLib;
using Tebligat.WS.CIslem;
using Tebligatlar.WS.CIslem;
using Kent.Common;
using CInterface = Tebligat.Lib.CInterface;

namespace Tebligat.WS.TebligatServis
{
	/// <summary>
	/// Holds no fields, so each call is independent and works only from its pType argument, the
	/// database and the CI objects it creates.
	/// </summary>
	public class BvkTebligatHacizBaslikSV : CInterface.IBvkTebligatHacizBaslikSV
	{
		/// <summary>
		/// Dispatches on an exact, case-sensitive command string and creates a new CI object for
		/// each command. An unrecognised command falls through to the final return and yields null,
		/// not an empty response.
		/// </summary>
		public CInterface.BvkTebligatHacizBaslikType Islem(string komut, CInterface.BvkTebligatHacizBaslikType pType)
		{
			CInterface.BvkTebligatHacizBaslikType donen = new CInterface.BvkTebligatHacizBaslikType();
			// Runs before any command is examined, so an invalid ServisKontrol stops unknown
			// commands as well as known ones.
			ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

			if (komut == "OKUID")
			{
				donen.tebligatBaslik = new BvkTebligatHacizBaslikCI().OkuId(pType.tebligatBaslik.Id);
				return donen;
			}

			else if (komut == "OKUKEY")
			{
				donen.tebligatBaslik = new BvkTebligatHacizBaslikCI().OkuKey(pType.tebligatBaslik.Yil, pType.tebligatBaslik.TebligatNo);
				return donen;
			}
			else if (komut == "OKUKEYPARAMETRE")
			{
				donen.ParametreBilgi = new BvkTebligatKullaniciParametreCI().OkuKey(pType.aramaBelgeTipi, pType.aramaKullaniciID);
				return donen;
			}

			else if (komut == "OKUHACIZVARAKASIPARAMETRE")
			{
				// Answers with two values in one response: the haciz varaka parameters, and a
				// price looked up with the tax item id those parameters name.
				donen.HacizVarakasiParametre = new BvkTebligatHacizVarakasiParametreCI().Oku();

				// The price year comes from the database clock via TO_CHAR(SYSDATE,'YYYY'), not
				// from the caller. PostaUcretiOkuma runs the same lookup with a caller-supplied
				// year instead.
				string komutPostaUcreti = @"SELECT VERGIFIYATI

                                FROM SBTVERGIKALEMIFIYATLARI

                                WHERE SBTFIYATGRUBUID=1
                                AND YILI=TO_CHAR(SYSDATE,'YYYY')
                                AND SBTVERGIKALEMIID=" + SqlVtIslem.SqlKolonEkle(donen.HacizVarakasiParametre.SbtVergiKalemiId);

				// ExecuteScalar returns the first column of the first row, so if several price
				// rows match, only one is used.
				donen.PostaUcretiTutari = ObjeDonustur.KentDecimal(VtIslem.ExecuteScalar(komutPostaUcreti));

				return donen;
			}

			else if (komut == "OKUKEYPARAMETREGENEL")
			{
				donen.GenelParametre = new BvkTebligatGenelParametreCI().Oku();
				return donen;
			}

			else if (komut == "KAYIT")
			{
				donen.tebligatBaslik = new BvkTebligatHacizBaslikCI().Kayit(pType.tebligatBaslik, pType.ServisKontrol);

				return donen;
			}
			else if (komut == "KAYITDETAY")
			{
				donen.hacizDetay = new BvkTebligatHacizDetayCI().Kayit(pType.hacizDetay, pType.ServisKontrol);

				return donen;
			}
			else if (komut == "KAYITHACIZ")
			{
				donen.haciz = new BvkTebligatHacizCI().Kayit(pType.haciz, pType.ServisKontrol);

				return donen;
			}
			else if (komut == "KAYITPARAMETRE")
			{
				donen.ParametreBilgi = new BvkTebligatKullaniciParametreCI().Kayit(pType.ParametreBilgi, pType.ServisKontrol);

				return donen;
			}
			else if (komut == "IPTAL")
			{
				donen.tebligatBaslik = new BvkTebligatHacizBaslikCI().Iptal(pType.tebligatBaslik, pType.ServisKontrol);

				return donen;
			}
			else if (komut == "IPTALDETAY")
			{
				donen.hacizDetay = new BvkTebligatHacizDetayCI().Iptal(pType.hacizDetay, pType.ServisKontrol);

				return donen;
			}
			else if (komut == "IPTALHACIZ")
			{
				donen.haciz = new BvkTebligatHacizCI().Iptal(pType.haciz, pType.ServisKontrol);

				return donen;
			}
			else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
			{
				// All four navigation commands share one branch, and the command text itself is
				// passed on to KayitKonumlan. That method then picks the first, previous, next or
				// last record relative to aramaYil and aramaKodu.
				donen.tebligatBaslik = new BvkTebligatHacizBaslikCI().KayitKonumlan(komut, pType.aramaYil, pType.aramaKodu);
				return donen;
			}

			else if (komut == "SONKOD")
			{
				// Does the same work as OkuSonKodu. Only TebligatNo is filled, not a whole header
				// record.
				donen.tebligatBaslik.TebligatNo = new BvkTebligatHacizBaslikCI().OkuSonKod(pType.aramaYil);
				return donen;
			}



			// Reached only when no branch above matched the command.
			return null;
		}

		/// <summary>
		/// Returns BvkTebligatCI.BorcOku's table directly instead of wrapping it in a response
		/// type. The literal 0 is passed in the sixth position, between aramaGonderim and
		/// DetayliAramaType.
		/// </summary>
		public DataTable BorcDoldur(CInterface.BvkTebligatHacizBaslikType pType)
		{
			DataTable donen = new DataTable("");
			CInterface.BvkTebligatHacizBaslikType donenVeri = new CInterface.BvkTebligatHacizBaslikType();

			ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

			donen = new BvkTebligatCI().BorcOku(
					pType.aramaSicilNo,
					pType.aramaSonOdemeTarih,
					pType.aramaTablo,
					pType.aramaTahakkukDetayIdler,
					pType.aramaGonderim,
					0,
					pType.DetayliAramaType);

			return donen;
		}

		/// <summary>
		/// Loads the debts tied to an existing haciz tebligat, identified by the year/code pair in
		/// aramaYil and aramaKodu.
		/// </summary>
		public DataTable TebligatHacizBorcDoldur(CInterface.BvkTebligatHacizBaslikType pType)
		{
			DataTable donen = new DataTable("");
			CInterface.BvkTebligatHacizBaslikType donenVeri = new CInterface.BvkTebligatHacizBaslikType();

			ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

			donen = new BvkTebligatCI().TebligatHacizBorcOku(
				pType.aramaYil,
				pType.aramaKodu);

			return donen;
		}

		/// <summary>
		/// Handles OKUID, KAYIT and IPTAL for a header's real-estate entries; any other command
		/// returns null.
		/// </summary>
		public CInterface.BvkTebligatHacizBaslikGayrimenkulType IslemGayrimenkul(string komut, CInterface.BvkTebligatHacizBaslikGayrimenkulType pType)
		{
			CInterface.BvkTebligatHacizBaslikGayrimenkulType donen = new CInterface.BvkTebligatHacizBaslikGayrimenkulType();
			ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
			// DateTime.Now.Ticks gives a per-call number. It is written into LogIslemNo so that
			// rows saved by this call can be matched up later.
			string logIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
			// The assignment inside the argument sets LogIslemNo before SetDegisenler runs, and it
			// happens even for the read-only OKUID command.
			pType.tebligatBaslikGayrimenkul.SetDegisenler(pType.tebligatBaslikGayrimenkul.LogIslemNo = logIslemNo);

			if (komut == "OKUID")
			{
				donen.tebligatBaslikGayrimenkul = new BvkTebligatHacizBaslikGayrimenkulCI().OkuId(pType.tebligatBaslikGayrimenkul.Id);
				return donen;
			}

			else if (komut == "KAYIT")
			{
				donen.tebligatBaslikGayrimenkul = new BvkTebligatHacizBaslikGayrimenkulCI().Kayit(pType.tebligatBaslikGayrimenkul, pType.ServisKontrol);

				return donen;
			}
			else if (komut == "IPTAL")
			{
				donen.tebligatBaslikGayrimenkul = new BvkTebligatHacizBaslikGayrimenkulCI().Iptal(pType.tebligatBaslikGayrimenkul, pType.ServisKontrol);

				return donen;
			}

			return null;
		}

		/// <summary>
		/// Reads every real-estate entry for the header id in aramaID and returns them as a
		/// DataSet.
		/// </summary>
		public DataSet GayrimenkulDoldur(CInterface.BvkTebligatHacizBaslikGayrimenkulType pType)
		{
			CInterface.BvkTebligatHacizBaslikGayrimenkulType donenVeri = new CInterface.BvkTebligatHacizBaslikGayrimenkulType();

			ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

			return new BvkTebligatHacizBaslikGayrimenkulCI().GayrimenukDoldur(pType.aramaID);
		}

		/// <summary>
		/// Uses the same three-command pattern as IslemGayrimenkul, applied to vehicle entries, and
		/// also stamps the log number before dispatching.
		/// </summary>
		public CInterface.BvkTebligatHacizBaslikAracType IslemArac(string komut, CInterface.BvkTebligatHacizBaslikAracType pType)
		{
			CInterface.BvkTebligatHacizBaslikAracType donen = new CInterface.BvkTebligatHacizBaslikAracType();
			ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
			string logIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
			pType.tebligatBaslikArac.SetDegisenler(pType.tebligatBaslikArac.LogIslemNo = logIslemNo);

			if (komut == "OKUID")
			{
				donen.tebligatBaslikArac = new BvkTebligatHacizBaslikAracCI().OkuId(pType.tebligatBaslikArac.Id);
				return donen;
			}

			else if (komut == "KAYIT")
			{
				donen.tebligatBaslikArac = new BvkTebligatHacizBaslikAracCI().Kayit(pType.tebligatBaslikArac, pType.ServisKontrol);

				return donen;
			}
			else if (komut == "IPTAL")
			{
				donen.tebligatBaslikArac = new BvkTebligatHacizBaslikAracCI().Iptal(pType.tebligatBaslikArac, pType.ServisKontrol);

				return donen;
			}

			return null;
		}

		/// <summary>
		/// Returns the vehicle entries for the header id in aramaID, without changing the DataSet
		/// the CI class built.
		/// </summary>
		public DataSet AracDoldur(CInterface.BvkTebligatHacizBaslikAracType pType)
		{
			CInterface.BvkTebligatHacizBaslikAracType donenVeri = new CInterface.BvkTebligatHacizBaslikAracType();

			ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

			return new BvkTebligatHacizBaslikAracCI().AracDoldur(pType.aramaID);
		}

		/// <summary>
		/// Uses the same three-command pattern as IslemGayrimenkul, applied to bank entries, and
		/// returns null for any other command.
		/// </summary>
		public CInterface.BvkTebligatHacizBaslikBankaType IslemBanka(string komut, CInterface.BvkTebligatHacizBaslikBankaType pType)
		{
			CInterface.BvkTebligatHacizBaslikBankaType donen = new CInterface.BvkTebligatHacizBaslikBankaType();
			ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
			string logIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
			pType.tebligatBaslikBanka.SetDegisenler(pType.tebligatBaslikBanka.LogIslemNo = logIslemNo);

			if (komut == "OKUID")
			{
				donen.tebligatBaslikBanka = new BvkTebligatHacizBaslikBankaCI().OkuId(pType.tebligatBaslikBanka.Id);
				return donen;
			}

			else if (komut == "KAYIT")
			{
				donen.tebligatBaslikBanka = new BvkTebligatHacizBaslikBankaCI().Kayit(pType.tebligatBaslikBanka, pType.ServisKontrol);

				return donen;
			}
			else if (komut == "IPTAL")
			{
				donen.tebligatBaslikBanka = new BvkTebligatHacizBaslikBankaCI().Iptal(pType.tebligatBaslikBanka, pType.ServisKontrol);

				return donen;
			}

			return null;
		}

		/// <summary>
		/// Returns the bank entries for the header id in aramaID.
		/// </summary>
		public DataSet BankaDoldur(CInterface.BvkTebligatHacizBaslikBankaType pType)
		{
			CInterface.BvkTebligatHacizBaslikBankaType donenVeri = new CInterface.BvkTebligatHacizBaslikBankaType();

			ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

			return new BvkTebligatHacizBaslikBankaCI().BankaDoldur(pType.aramaID);
		}

		/// <summary>
		/// The response object only carries the value here: the DataSet built by
		/// BvkTebligatHacizBaslikCI.RuhsatYazdir for aramaKodu is returned as it is.
		/// </summary>
		public DataSet RuhsatYazdir(CInterface.BvkTebligatHacizBaslikType paramIslem)
		{
			CInterface.BvkTebligatHacizBaslikType gonder = new CInterface.BvkTebligatHacizBaslikType();
			ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
			gonder.dsTebligatBaslikListesi = new BvkTebligatHacizBaslikCI().RuhsatYazdir(paramIslem.aramaKodu);

			return gonder.dsTebligatBaslikListesi;
		}

		/// <summary>
		/// Reads sicil records by command. OKUID looks up by Sicil.Id and OKUKEY by Sicil.Kodu; any
		/// other command returns null.
		/// </summary>
		public CInterface.BvkTebligatHacizBaslikType SicilIslem(string komut, CInterface.BvkTebligatHacizBaslikType pType)
		{
			CInterface.BvkTebligatHacizBaslikType donen = new CInterface.BvkTebligatHacizBaslikType();
			ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

			if (komut == "OKUID")
			{
				donen.Sicil = new BvkSicilCI().OkuId(pType.Sicil.Id);
				return donen;
			}

			else if (komut == "OKUKEY")
			{
				donen.Sicil = new BvkSicilCI().OkuKey(pType.Sicil.Kodu);
				// The extra DOSYANO lookup runs only when the sicil was found. Otherwise
				// ReklamDosyaNo keeps the value the new response object was built with.
				if (donen.Sicil.KayitVarmi)
				{
					// Looks up the file number under BOLUMTIPI=4 for this sicil, using the id the
					// key lookup just returned.
					string Komut = @"SELECT DOSYANO FROM BVKSICILDOSYANO WHERE BOLUMTIPI=4 AND BVKSICILID=" + SqlVtIslem.SqlKolonEkle(donen.Sicil.Id);
					donen.ReklamDosyaNo = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(Komut));
				}
				return donen;
			}

			return null;
		}

		/// <summary>
		/// Reads the fixed report settings for the given report through RaporFormatCI and returns
		/// them in a new DestekHacizRaporType.
		/// </summary>
		public CInterface.DestekHacizRaporType RaporSabitOku(CInterface.DestekHacizRaporType pType)
		{
			CInterface.DestekHacizRaporType donenVeri = new CInterface.DestekHacizRaporType();

			ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
			donenVeri.RaporFormatType.Rapor = new RaporFormatCI().SabitOku(pType.RaporFormatType.Rapor);


			return donenVeri;
		}

		/// <summary>
		/// Passes the report to RaporFormatCI.SabitUpdate and returns only its result, in
		/// UpdateSonuc.
		/// </summary>
		public CInterface.DestekHacizRaporType RaporSabitUpdate(CInterface.DestekHacizRaporType pType)
		{
			CInterface.DestekHacizRaporType donenVeri = new CInterface.DestekHacizRaporType();

			ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
			donenVeri.UpdateSonuc = new RaporFormatCI().SabitUpdate(pType.RaporFormatType.Rapor);


			return donenVeri;
		}

		/// <summary>
		/// Saves a report definition through RaporFormatCI.RaporKayitDeneme and returns the record
		/// that method gives back.
		/// </summary>
		public CInterface.DestekHacizRaporType KurumRaporYaz(CInterface.DestekHacizRaporType pType)
		{
			CInterface.DestekHacizRaporType donenVeri = new CInterface.DestekHacizRaporType();
			ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
			donenVeri.RaporFormatType.Rapor = new RaporFormatCI().RaporKayitDeneme(pType.RaporFormatType.Rapor, pType.ServisKontrol);


			return donenVeri;
		}

		/// <summary>
		/// Loads one report definition by Rapor.Id.
		/// </summary>
		public CInterface.DestekHacizRaporType KurumRaporOku(CInterface.DestekHacizRaporType pType)
		{
			CInterface.DestekHacizRaporType donenVeri = new CInterface.DestekHacizRaporType();

			ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
			donenVeri.RaporFormatType.Rapor = new RaporFormatCI().RaporOkuId(pType.RaporFormatType.Rapor.Id);


			return donenVeri;
		}

		/// <summary>
		/// Loads a report definition by the pair ButtonId and KullaniciId, so each user can keep a
		/// separate report per button.
		/// </summary>
		public CInterface.DestekHacizRaporType KurumRaporOkuKey(CInterface.DestekHacizRaporType pType)
		{
			CInterface.DestekHacizRaporType donenVeri = new CInterface.DestekHacizRaporType();

			ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
			donenVeri.RaporFormatType.Rapor = new RaporFormatCI().RaporOkuKey(pType.RaporFormatType.Rapor.ButtonId, pType.RaporFormatType.Rapor.KullaniciId);

			return donenVeri;
		}

		/// <summary>
		/// Lists the reports registered for one button (pType.butonId) as a KURUMRAPORLARI table
		/// holding ACIKLAMA, ID and TUR.
		/// </summary>
		public CInterface.BvkTebligatHacizBaslikType KurumRaporlariDoldur(CInterface.BvkTebligatHacizBaslikType pType)
		{
			CInterface.BvkTebligatHacizBaslikType donenVeri = new CInterface.BvkTebligatHacizBaslikType();

			ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

			string komut = "";

			komut = @"SELECT ACIKLAMA,ID,TUR FROM SERVISRAPOR
                            WHERE BUTTONID =" + SqlVtIslem.SqlKolonEkle(pType.butonId);

			DataTable dt = VtIslem.ExecuteReader(komut);
			dt.TableName = "KURUMRAPORLARI";
			donenVeri.dsTebligatBaslikListesi.Tables.Add(dt);

			return donenVeri;
		}

		/// <summary>
		/// Standalone endpoint that records a postage fee as a beyan, with an optional tahakkuk. It
		/// follows the same validation and save steps as PostaUcretiKayit. Each failed check
		/// returns at once with a message in IslemSonucAciklama, before any database write.
		/// </summary>
		public CInterface.PostaUcretiTahakkukType PostaUcretiTahakkukuKayit(CInterface.PostaUcretiTahakkukType pType)
		{
			CInterface.PostaUcretiTahakkukType donenVeri = new CInterface.PostaUcretiTahakkukType();

			ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

			// The region, sicil, beyan form, and beyan and acceptance dates are all checked before
			// the transaction opens, so a rejected request writes nothing.
			SabitTanitimlar.Lib.CLib.SbtBolgeCL bolge = new SabitTanitimlar.WS.CIslem.SbtBolgeCI().OkuId(pType.Beyan.BolgeId);
			if (!bolge.KayitVarmi)
			{
				donenVeri.IslemSonuc = true;
				donenVeri.IslemSonucAciklama = "Bölge tanımlı değil(BvkSicilTahakkukSV.Svc_Kayit)";
				return donenVeri;
			}

			if (!new BvkSicilCI().OkuIdVarmi(pType.Beyan.SicilId))
			{
				donenVeri.IslemSonuc = true;
				donenVeri.IslemSonucAciklama = "Sicil tanımlı değil(BvkSicilTahakkukSV.Svc_Kayit)";
				return donenVeri;
			}

			// BeyanSekli must convert to 1 or 2. Any other value, including one that does not
			// convert, is rejected.
			if (ObjeDonustur.KentInt(pType.Beyan.BeyanSekli) != 1 && ObjeDonustur.KentInt(pType.Beyan.BeyanSekli) != 2)
			{
				donenVeri.IslemSonuc = true;
				donenVeri.IslemSonucAciklama = "Beyan alma şekli hatalı (GayriMenkülden veya Sicilden) (1 veya 2)-(BvkSicilTahakkukSV.Svc_Kayit)";
				return donenVeri;
			}

			if (!ObjeDonustur.KentIsDate(pType.Beyan.BeyanTarihi))
			{
				donenVeri.IslemSonuc = true;
				donenVeri.IslemSonucAciklama = "Beyan tarihi boş geçilemez(BvkSicilTahakkukSV.Svc_Kayit)";
				return donenVeri;
			}

			if (!ObjeDonustur.KentIsDate(pType.Beyan.KabulTarihi))
			{
				donenVeri.IslemSonuc = true;
				donenVeri.IslemSonucAciklama = "Beyan kabul tarihi boş geçilemez(BvkSicilTahakkukSV.Svc_Kayit)";
				return donenVeri;
			}

			// A missing TahakkukTarihi matters only when a tahakkuk will actually be saved. With
			// TahakkukDetayKayitEdilsinmi false, an empty date passes.
			if (!ObjeDonustur.KentIsDate(pType.TahakkukTarihi) && pType.TahakkukDetayKayitEdilsinmi)
			{
				donenVeri.IslemSonuc = true;
				donenVeri.IslemSonucAciklama = "Tahakkuk tarihi oluşturulmamış(BvkSicilTahakkukSV.Svc_Kayit)";
				return donenVeri;
			}

			// The beyan, its detail row and the tahakkuk are written in one transaction, so a
			// failure at any step leaves none of them saved.
			using (TransactionScope trans = new TransactionScope())
			{
				// HedefId points the beyan at the sicil, and DetayKod is cleared to 0, before the
				// beyan is saved.
				pType.Beyan.HedefId = pType.Beyan.SicilId;
				pType.Beyan.DetayKod = 0;
				donenVeri.Beyan = new BvkBeyanCI().Kayit(pType.Beyan, pType.ServisKontrol);

				if (!donenVeri.Beyan.KayitEdildimi)
				{
					donenVeri.IslemSonuc = true;
					donenVeri.IslemSonucAciklama = donenVeri.Beyan.SonucAciklama;
					// Disposing the scope without Complete aborts the transaction. The Dispose
					// that using runs later then has nothing left to do.
					trans.Dispose();
					return donenVeri;
				}

				string Komut = "";
				// Creates or updates the single BVKBEYANDETAYGENTHKCESITLI row keyed by the beyan
				// id. Existence is tested first, so saving the same beyan twice updates the row
				// rather than inserting a duplicate.
				Komut = "SELECT BVKBEYANID FROM BVKBEYANDETAYGENTHKCESITLI WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(donenVeri.Beyan.Id);
				long BvkBeyanId = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(Komut));
				if (BvkBeyanId > 0)
				{
					Komut = @"UPDATE BVKBEYANDETAYGENTHKCESITLI SET 
							 ENCUMENNO = 0, CILTNO = 0, SAHIFENO = 0, MATRAH = 0, TAKSITSAYISI = 0,
							 ENCUMENTARIH = " + SqlVtIslem.SqlKolonEkle(pType.Beyan.BeyanTarihi) + @"
						 WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(BvkBeyanId);
					VtIslem.ExecuteNonQuery(Komut);
				}
				if (BvkBeyanId == 0)
				{
					Komut = @"INSERT INTO BVKBEYANDETAYGENTHKCESITLI 
                            (BVKBEYANID,ENCUMENNO,CILTNO,SAHIFENO,MATRAH,TAKSITSAYISI,ENCUMENTARIH) 
                            VALUES
                            ( " + SqlVtIslem.SqlKolonEkle(donenVeri.Beyan.Id) + ",\r\n" +
							"                            0,0,0,0,0," + SqlVtIslem.SqlKolonEkle(pType.Beyan.BeyanTarihi) + ")";

					VtIslem.ExecuteNonQuery(Komut);
				}
				// The tahakkuk is written only when three things hold: the caller asked for it,
				// the beyan has a positive id, and at least one tahakkuk line exists.
				// TahakkukKayit reports failure as a non-empty message, and an empty string means
				// success.
				if (pType.TahakkukDetayKayitEdilsinmi && donenVeri.Beyan.Id > 0 && pType.TahakkukDetayList.Count > 0)
				{
					string sonuc = "";
					sonuc = new BvkTahakkukCI().TahakkukKayit(
											pType.ModulKodu,
											donenVeri.Beyan.Id,
											pType.TahakkukTarihi,
											pType.TahakkukDetayList,
											pType.ServisKontrol);

					if (sonuc.Length > 0)
					{
						donenVeri.IslemSonuc = true;
						donenVeri.IslemSonucAciklama = sonuc;
						trans.Dispose();
						return donenVeri;
					}
				}
				trans.Complete();
			}

			// Runs after the scope has completed, so it sees the committed tahakkuk. If the beyan
			// produced several detail rows, ExecuteScalar gives back only the first id.
			string komutTahakkuk = "SELECT BVKTAHAKKUKDETAYID FROM V_BVKTAHAKKUKDETAY WHERE BVKBEYANID=" + SqlVtIslem.SqlKolonEkle(donenVeri.Beyan.Id);
			donenVeri.PostaTahakkukDetayId = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(komutTahakkuk));


			return donenVeri;
		}

		/// <summary>
		/// Looks up a price by the caller's year (VergiFiyatiYili) and tax item (VergiKalemiId),
		/// within price group 1.
		/// </summary>
		public CInterface.PostaUcretiTahakkukType PostaUcretiOkuma(CInterface.PostaUcretiTahakkukType pType)
		{
			CInterface.PostaUcretiTahakkukType donenVeri = new CInterface.PostaUcretiTahakkukType();
			ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

			string komut = @"SELECT VERGIFIYATI

                            FROM SBTVERGIKALEMIFIYATLARI

                            WHERE SBTFIYATGRUBUID=1
                            AND YILI= " + SqlVtIslem.SqlKolonEkle(pType.VergiFiyatiYili) + @"
                            AND SBTVERGIKALEMIID=" + SqlVtIslem.SqlKolonEkle(pType.VergiKalemiId);

			// Only PostaVergiKalemiFiyati is filled in. The other fields keep their constructor
			// values.
			donenVeri.PostaVergiKalemiFiyati = ObjeDonustur.KentDecimal(VtIslem.ExecuteScalar(komut));
			return donenVeri;
		}

		/// <summary>
		/// Returns only the last used TebligatNo for aramaYil, placed in tebligatBaslik.TebligatNo.
		/// </summary>
		public CInterface.BvkTebligatHacizBaslikType OkuSonKodu(CInterface.BvkTebligatHacizBaslikType pType)
		{
			CInterface.BvkTebligatHacizBaslikType donenVeri = new CInterface.BvkTebligatHacizBaslikType();

			ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
			donenVeri.tebligatBaslik.TebligatNo = new BvkTebligatHacizBaslikCI().OkuSonKod(pType.aramaYil);

			return donenVeri;
		}

		/// <summary>
		/// Loads three sets of settings in one call: haciz varaka parameters, general parameters,
		/// and the parameters kept for the pair aramaBelgeTipi and aramaKullaniciID.
		/// </summary>
		public CInterface.BvkTebligatHacizBaslikType ParametrelerOku(CInterface.BvkTebligatHacizBaslikType pType)
		{
			CInterface.BvkTebligatHacizBaslikType donenVeri = new CInterface.BvkTebligatHacizBaslikType();
			ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

			donenVeri.HacizVarakasiParametre = new BvkTebligatHacizVarakasiParametreCI().Oku();
			donenVeri.GenelParametre = new BvkTebligatGenelParametreCI().Oku();
			donenVeri.ParametreBilgi = new BvkTebligatKullaniciParametreCI().OkuKey(pType.aramaBelgeTipi, pType.aramaKullaniciID);

			return donenVeri;
		}

		/// <summary>
		/// Returns every notification method, ordered by ID, as a TEBLIGSEKLI table.
		/// </summary>
		public CInterface.BvkTebligatHacizBaslikType TebligSekliDoldur(CInterface.BvkTebligatHacizBaslikType pType)
		{
			CInterface.BvkTebligatHacizBaslikType donenVeri = new CInterface.BvkTebligatHacizBaslikType();
			ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

			string komut = "";

			komut = @"SELECT ID, ADI 
                        FROM BVKTEBLIGSEKLI
                        ORDER BY ID";

			DataTable dt = VtIslem.ExecuteReader(komut);
			dt.TableName = "TEBLIGSEKLI";
			donenVeri.dsTebligatBaslikListesi.Tables.Add(dt);

			return donenVeri;
		}

		/// <summary>
		/// Loads one header by its year and TebligatNo, the same way the OKUKEY command does.
		/// </summary>
		public CInterface.BvkTebligatHacizBaslikType KayitOku(CInterface.BvkTebligatHacizBaslikType pType)
		{
			CInterface.BvkTebligatHacizBaslikType donenVeri = new CInterface.BvkTebligatHacizBaslikType();
			ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

			donenVeri.tebligatBaslik = new BvkTebligatHacizBaslikCI().OkuKey(pType.tebligatBaslik.Yil, pType.tebligatBaslik.TebligatNo);

			return donenVeri;
		}

		/// <summary>
		/// Builds the DETAY table for the header id in aramaID, listing detail rows in DETAYSIRA
		/// order. Each row carries its section name and beyan type, plus the year/number and the
		/// notification date/method of a payment order that covers the same tahakkuk detail. The
		/// SONUCTOPLAM column is BORCTOPLAM plus BORCGECIKME as stored on the detail row.
		/// </summary>
		public CInterface.BvkTebligatHacizBaslikType KayitDetayOku(CInterface.BvkTebligatHacizBaslikType pType)
		{
			CInterface.BvkTebligatHacizBaslikType donenVeri = new CInterface.BvkTebligatHacizBaslikType();
			ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

			string komut = "";

			// In the payment-order subqueries, ROWNUM=1 keeps one row even if the tahakkuk detail
			// appears on several active payment orders. IPTALDURUMU=0 leaves cancelled orders out.
			komut = string.Format(@"SELECT  D.DETAYSIRA, BB.BOLUMTIPIADI, D.ACIKLAMA, D.DOSYANO,
                                        D.YILTAKSIT, D.TAHAKKUKTARIHI, D.VADETARIHI,
                                        D.BORCTUTAR AS TUTAR, D.BORCKDV AS KDV, D.BORCTOPLAM AS TOPLAM, D.BORCGECIKME AS GECIKME,
                                        D.BORCTOPLAM+D.BORCGECIKME AS SONUCTOPLAM, BB.BEYANTIPI, BB.BOLUMTIPI, BB.BEYANTIPIADI, D.BVKTAHAKKUKDETAYID,
                  (SELECT OB.YILI||'/'||OB.TEBLIGATNO FROM BVKTEBODEMEBASLIK OB 
                LEFT JOIN BVKTEBODEMEDETAY DD ON DD.BVKTEBODEMEBASLIKID=OB.ID
                WHERE ROWNUM=1 AND OB.IPTALDURUMU=0 AND DD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID ) AS ODEMEEMRIYILNO,
                    (SELECT TO_CHAR(OB.TEBLIGTARIHI,'DD/MM/YYYY')||'/'||TS.ADI FROM BVKTEBODEMEBASLIK OB
                                        LEFT JOIN BVKTEBODEMEDETAY DD ON DD.BVKTEBODEMEBASLIKID=OB.ID
                                        LEFT JOIN BVKTEBLIGSEKLI TS ON OB.BVKTEBLIGSEKLIID=TS.ID
                                        WHERE ROWNUM=1 AND OB.IPTALDURUMU=0 AND  DD.BVKTAHAKKUKDETAYID=D.BVKTAHAKKUKDETAYID) AS ODEMEEMRITEBLIGTARIHI
                                        FROM BVKTEBHACIZDETAY D 
                                        LEFT JOIN BVKTEBHACIZBASLIK B ON D.BVKTEBHACIZBASLIKID = B.ID
                                        LEFT JOIN (SELECT FN_BVKBEYANBOLUMTIPI(B.BEYANTIPI) AS BOLUMTIPI,
                                                    DECODE(FN_BVKBEYANBOLUMTIPI(B.BEYANTIPI),1,'Emlak',2,'Su',3,'Çtv',4,'İlan Reklam',
                                                        5,'Genel Tahakkuk',6,'Kira',7,'Yat. Katılım',8,'A. Ç. Ruhsatı',9,'Hal',10,'Emanet') AS BOLUMTIPIADI,
                                                    B.BEYANTIPI,FN_BVKBEYANTIPIADI(B.BEYANTIPI) AS BEYANTIPIADI, TD.ID AS THKDETAYID
                                                    FROM BVKTAHAKKUKBASLIK TB
                                                    LEFT JOIN BVKTAHAKKUKDETAY TD ON TB.ID=TD.BVKTAHAKKUKBASLIKID
                                                    LEFT JOIN BVKBEYAN B ON TB.BVKBEYANID = B.ID) BB ON BB.THKDETAYID=D.BVKTAHAKKUKDETAYID
                                        WHERE B.ID = {0} ORDER BY D.DETAYSIRA", SqlVtIslem.SqlKolonEkle(pType.aramaID));

			DataTable dt = VtIslem.ExecuteReader(komut);
			dt.TableName = "DETAY";
			donenVeri.dsTebligatBaslikListesi.Tables.Add(dt);

			return donenVeri;
		}

		/// <summary>
		/// Does the same key lookup as the SicilIslem OKUKEY branch and returns it in a
		/// BvkSicilOkuType.
		/// </summary>
		public CInterface.BvkSicilOkuType SicilOkuKey(CInterface.BvkSicilOkuType pType)
		{
			CInterface.BvkSicilOkuType donenVeri = new CInterface.BvkSicilOkuType();

			ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

			donenVeri.Sicil = new BvkSicilCI().OkuKey(pType.Sicil.Kodu);
			if (donenVeri.Sicil.KayitVarmi)
			{
				string Komut = @"SELECT DOSYANO FROM BVKSICILDOSYANO WHERE BOLUMTIPI=4 AND BVKSICILID=" + SqlVtIslem.SqlKolonEkle(donenVeri.Sicil.Id);
				donenVeri.ReklamDosyaNo = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(Komut));
			}

			return donenVeri;
		}

		/// <summary>
		/// Builds the BORC table of a sicil's debts that can go onto a new haciz tebligat. A debt
		/// qualifies only if it is not already on a notified, active haciz header, and it must
		/// either sit on a notified, active payment order or have BEYANTIPI 10. Optional filters
		/// from pType and DetayliAramaType are then appended as AND clauses. Rows are sorted by due
		/// date, then by tahakkuk detail id.
		/// </summary>
		public CInterface.BvkTebligatHacizBaslikType BorcOku(CInterface.BvkTebligatHacizBaslikType pType)
		{
			CInterface.BvkTebligatHacizBaslikType donenVeri = new CInterface.BvkTebligatHacizBaslikType();
			ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

			string komut = "";

			// DURUM is 1 when any haciz detail exists for the tahakkuk detail, notified or not,
			// and 0 otherwise. GECIKME and SONUCTOPLAM call FN_GECIKMEHESAP with the database
			// server's current date, so the late charge is computed as of the query, not read from
			// stored values.
			komut = @"SELECT DISTINCT CASE WHEN TD.ID>0 THEN 1 ELSE 0 END DURUM, BB.BOLUMTIPIADI,
                        BB.BEYANTIPIADI || ' - ' || V.VERGIADI || ' - ' || V.SICILBEYANSIRA || ' - ' || V.VADEYILI || ' - ' || V.TAKSITNO AS ACIKLAMA,
                        TO_CHAR(V.VADEYILI)||'/'||TO_CHAR(V.TAKSITNO) AS TAKSITNO, V.TAHAKKUKTARIHI,
                        V.VADETARIHI, V.BORCTUTAR AS TUTAR, V.BORCKDV AS KDV, V.BORCTOPLAM AS TOPLAM,
                        FN_GECIKMEHESAP( V.BVKTAHAKKUKDETAYID, " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateString(VtIslem.VtOracleTarih())) + " ) AS GECIKME, \r\n" + @"
                        V.BORCTOPLAM + FN_GECIKMEHESAP( V.BVKTAHAKKUKDETAYID, " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateString(VtIslem.VtOracleTarih())) + " ) AS SONUCTOPLAM, BB.BOLUMTIPI, \r\n" + @"
                        BB.BEYANTIPI,BB.BEYANTIPIADI,V.BVKTAHAKKUKDETAYID,
                                        (SELECT OB.YILI||'/'||OB.TEBLIGATNO FROM BVKTEBODEMEBASLIK OB 
                                                                WHERE OB.IPTALDURUMU=0 AND OB.ID=( SELECT MAX(H.BVKTEBODEMEBASLIKID) 
                                                                                FROM BVKTEBODEMEDETAY H 
                                                                                WHERE H.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID
                                                                                )) AS ODEMEEMRIYILNO,
                                        (SELECT TO_CHAR(OB.TEBLIGTARIHI,'DD/MM/YYYY')||'/'||TS.ADI 
                                                    FROM BVKTEBODEMEBASLIK OB 
                                                    LEFT JOIN BVKTEBLIGSEKLI TS ON OB.BVKTEBLIGSEKLIID=TS.ID 
                                                                WHERE OB.IPTALDURUMU=0 AND OB.ID=( SELECT MAX(H.BVKTEBODEMEBASLIKID) 
                                                                                FROM BVKTEBODEMEDETAY H 
                                                                                WHERE H.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID
                                                                                AND IPTALDURUMU=0)) AS ODEMEEMRITEBLIGTARIHI,
                                        ( SELECT MAX(H.BVKTEBODEMEBASLIKID) 
                                                                                FROM BVKTEBODEMEDETAY H 
                                                                                WHERE H.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID
                                                                                AND IPTALDURUMU=0) AS BVKTEBODEMEBASLIKID, " + @"
                        FN_SICILBEYANDOSYANO(V.BVKSICILID,V.SBTBOLGEID,V.BOLUMTIPI,V.BEYANTIPI) AS DOSYANO
                        FROM V_BVKBORC V
                        INNER JOIN BVKSICIL S ON V.BVKSICILID=S.ID
                        LEFT JOIN (SELECT MAX(ID) AS ID,BVKTAHAKKUKDETAYID 
                                    FROM BVKTEBHACIZDETAY GROUP BY BVKTAHAKKUKDETAYID) TD ON TD.BVKTAHAKKUKDETAYID = V.BVKTAHAKKUKDETAYID
                        LEFT JOIN (SELECT BVKTAHAKKUKDETAYID 
                                        FROM BVKTEBODEMEDETAY D 
                                        LEFT JOIN BVKTEBODEMEBASLIK B ON B.ID = D.BVKTEBODEMEBASLIKID 
                                        WHERE B.TEBLIGDURUMU=1 AND B.IPTALDURUMU=0";
			// Appended before the subquery is closed, so the year applies to the payment-order
			// header (alias B inside the OD subquery) and narrows which payment orders count. With
			// aramaYil 0, orders from any year qualify.
			if (pType.aramaYil > 0)
				komut = komut + " AND B.YILI=" + SqlVtIslem.SqlKolonEkle(pType.aramaYil);

			// This closes the OD subquery that the year filter above was added to. Moving the year
			// filter after this line would make it refer to a different alias.
			komut = komut + @"  ) OD ON OD.BVKTAHAKKUKDETAYID = V.BVKTAHAKKUKDETAYID
                        LEFT JOIN (SELECT FN_BVKBEYANBOLUMTIPI(B.BEYANTIPI) AS BOLUMTIPI,
                                    DECODE(FN_BVKBEYANBOLUMTIPI(B.BEYANTIPI),1,'Emlak',2,'Su',3,'Çtv',4,'İlan Reklam',
                                        5,'Genel Tahakkuk',6,'Kira',7,'Yat. Katılım',8,'A. Ç. Ruhsatı',9,'Hal',10,'Emanet') AS BOLUMTIPIADI,
                                    B.BEYANTIPI,FN_BVKBEYANTIPIADI(B.BEYANTIPI) AS BEYANTIPIADI, TD.ID AS THKDETAYID
                                    FROM BVKTAHAKKUKBASLIK TB
                                    LEFT JOIN BVKTAHAKKUKDETAY TD ON TB.ID=TD.BVKTAHAKKUKBASLIKID
                                    LEFT JOIN BVKBEYAN B ON TB.BVKBEYANID = B.ID) BB ON BB.THKDETAYID=V.BVKTAHAKKUKDETAYID                                     
                        WHERE S.KODU=" + SqlVtIslem.SqlKolonEkle(pType.aramaSicilNo);


			// The NOT EXISTS keeps a debt from being offered again once it is on a notified,
			// active haciz header. A debt on a cancelled or not-yet-notified header is still
			// listed.
			komut += @" AND NOT EXISTS (SELECT * FROM BVKTEBHACIZDETAY D 
                                                INNER JOIN BVKTEBHACIZBASLIK B ON B.ID=D.BVKTEBHACIZBASLIKID
                                                WHERE D.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID AND B.TEBLIGDURUMU=1 AND B.IPTALDURUMU=0)
                                    AND  ( OD.BVKTAHAKKUKDETAYID  IS NOT NULL OR  BB.BEYANTIPI=10 )";

			// Each id list is reduced by SayiListesiTemizle to digits and commas before being
			// placed inside IN ( ... ). For example, "15, 22" becomes "15,22".
			if (pType.aramaTahakkukDetayIdler.Length > 0)
				komut = komut + " AND V.bvktahakkukdetayid IN ( " + SayiListesiTemizle(ObjeDonustur.KentString(pType.aramaTahakkukDetayIdler)) + " )";

			if (pType.DetayliAramaType.BolumTipleri.Length > 0)
				komut = komut + " AND V.BOLUMTIPI IN ( " + SayiListesiTemizle(ObjeDonustur.KentString(pType.DetayliAramaType.BolumTipleri)) + " )";

			if (pType.DetayliAramaType.BeyanTipleri.Length > 0)
				komut = komut + " AND V.BEYANTIPI IN ( " + SayiListesiTemizle(ObjeDonustur.KentString(pType.DetayliAramaType.BeyanTipleri)) + " )";

			// Range bounds are added only when positive, so either end can stay open. For example,
			// BslTaksitNo 2 with BtsTaksitNo 0 adds only "AND V.TAKSITNO>=2".
			if (pType.DetayliAramaType.BslBeyanSira > 0)
				komut = komut + " AND V.SICILBEYANSIRA>=" + SqlVtIslem.SqlKolonEkle(pType.DetayliAramaType.BslBeyanSira);

			if (pType.DetayliAramaType.BtsBeyanSira > 0)
				komut = komut + " AND V.SICILBEYANSIRA<=" + SqlVtIslem.SqlKolonEkle(pType.DetayliAramaType.BtsBeyanSira);

			if (pType.DetayliAramaType.BslVadeYili > 0)
				komut = komut + " AND V.VADEYILI>=" + SqlVtIslem.SqlKolonEkle(pType.DetayliAramaType.BslVadeYili);

			if (pType.DetayliAramaType.BtsVadeYili > 0)
				komut = komut + " AND V.VADEYILI<=" + SqlVtIslem.SqlKolonEkle(pType.DetayliAramaType.BtsVadeYili);

			if (pType.DetayliAramaType.BslTaksitNo > 0)
				komut = komut + " AND V.TAKSITNO>=" + SqlVtIslem.SqlKolonEkle(pType.DetayliAramaType.BslTaksitNo);

			if (pType.DetayliAramaType.BtsTaksitNo > 0)
				komut = komut + " AND V.TAKSITNO<=" + SqlVtIslem.SqlKolonEkle(pType.DetayliAramaType.BtsTaksitNo);

			// The ORDER BY must come after every appended filter, so it is added last.
			komut += " ORDER BY V.VADETARIHI,V.BVKTAHAKKUKDETAYID";

			DataTable dt = VtIslem.ExecuteReader(komut);
			dt.TableName = "BORC";
			donenVeri.dsTebligatBaslikListesi.Tables.Add(dt);

			return donenVeri;
		}

		/// <summary>
		/// Saves a complete haciz tebligat in one transaction, in this order: an optional
		/// postage-fee beyan and tahakkuk, then the header carrying that fee's tahakkuk detail id,
		/// then an optional sicil flag, then detail lines (new headers only), then one haciz row
		/// per payment order. The first failure disposes the scope, so none of the steps stay
		/// saved. IslemSonuc is set to true only after every step has succeeded.
		/// </summary>
		public CInterface.BvkTebligatHacizBaslikType KayitYaz(CInterface.BvkTebligatHacizBaslikType pType)
		{
			CInterface.BvkTebligatHacizBaslikType donenVeri = new CInterface.BvkTebligatHacizBaslikType();
			CInterface.PostaUcretiTahakkukType posta = new CInterface.PostaUcretiTahakkukType();
			ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

			// This single log number is written to the fee beyan, its first tahakkuk line, the
			// header, each detail line and each haciz row, so everything one save produced can be
			// found together.
			string logIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
			// Taken before the header is saved, because Kayit may give a new header an id. A
			// positive incoming id marks an edit, and edits skip adding detail lines.
			bool eskiKayit = pType.tebligatBaslik.Id > 0;

			string komutGonderilmeyecek = "";

			using (TransactionScope trans = new TransactionScope())
			{
				// The fee is recorded only when tahakkuk lines were supplied. Without them, posta
				// stays the freshly constructed object.
				if (pType.PostaTahakkukType.TahakkukDetayList.Count > 0)
				{
					pType.PostaTahakkukType.Beyan.LogIslemNo = logIslemNo;
					pType.PostaTahakkukType.TahakkukDetayList[0].LogIslemNo = logIslemNo;

					// PostaUcretiKayit opens its own TransactionScope, which joins this one as the
					// ambient transaction. Its inner Complete commits nothing until this outer
					// scope completes. If it disposes without completing, the shared transaction
					// is aborted.
					posta = PostaUcretiKayit(pType.PostaTahakkukType);

					if (!posta.IslemSonuc)
					{
						donenVeri.IslemSonuc = false;
						donenVeri.IslemSonucAciklama = posta.IslemSonucAciklama;
						// Leaving here without Complete discards anything PostaUcretiKayit managed
						// to write before it failed.
						trans.Dispose();
						return donenVeri;
					}
				}

				// When no fee was recorded, this writes the PostaTahakkukDetayId of a freshly
				// constructed PostaUcretiTahakkukType, not a saved id.
				pType.tebligatBaslik.SetDegisenler(pType.tebligatBaslik.PostaTahakkukDetayId = posta.PostaTahakkukDetayId);
				pType.tebligatBaslik.SetDegisenler(pType.tebligatBaslik.LogIslemNo = logIslemNo);
				donenVeri.tebligatBaslik = new BvkTebligatHacizBaslikCI().Kayit(pType.tebligatBaslik, pType.ServisKontrol);

				if (!donenVeri.tebligatBaslik.KayitEdildimi)
				{
					donenVeri.IslemSonuc = false;
					donenVeri.IslemSonucAciklama = donenVeri.tebligatBaslik.SonucAciklama;
					trans.Dispose();
					return donenVeri;
				}

				// When the saved header has TebligDurumu 2 (the status the list query labels 'İade
				// Edilmiş') and IadeTebligatGonderilmeyecek is 1, the header's sicil gets
				// TEBLIGATGONDERILMEZ=1 together with the audit columns.
				if (donenVeri.tebligatBaslik.TebligDurumu == 2 && donenVeri.tebligatBaslik.IadeTebligatGonderilmeyecek == 1)
				{
					try
					{
						komutGonderilmeyecek = String.Format(@"UPDATE BVKSICIL
                                    SET 
                                    LOGISLEMNO = {0},
                                    SONKAYITKULLANICIID = {1},
                                    SONKAYITTARIHI = {2},
                                    TEBLIGATGONDERILMEZ = 1
                                    WHERE KODU = " + SqlVtIslem.SqlKolonEkle(donenVeri.tebligatBaslik.SicilKodu),

							SqlVtIslem.SqlKolonEkle(logIslemNo),//logislemno
							SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),//sonkayitkullaniciid
							SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)//sonkayittarihi
						);
						VtIslem.ExecuteNonQuery(komutGonderilmeyecek);
					}
					catch (Oracle.DataAccess.Client.OracleException ex)
					{
						donenVeri.IslemSonuc = false;
						donenVeri.IslemSonucAciklama = ex.Message;
						trans.Dispose();
						return donenVeri;
					}
				}

				// Detail lines are written only for a new header. Each one is pointed at the id
				// the header just received, and the loop stops at the first line that fails to
				// save.
				if (!eskiKayit)
				{
					foreach (BvkTebligatHacizDetayCL hacizDetay in pType.DetayList)
					{
						hacizDetay.SetDegisenler(hacizDetay.BvkTebligatHacizBaslikId = donenVeri.tebligatBaslik.Id);
						hacizDetay.SetDegisenler(hacizDetay.LogIslemNo = logIslemNo);
						donenVeri.hacizDetay = new BvkTebligatHacizDetayCI().
							Kayit(hacizDetay, pType.ServisKontrol);

						if (!donenVeri.hacizDetay.KayitEdildimi)
						{
							donenVeri.IslemSonuc = false;
							donenVeri.IslemSonucAciklama = donenVeri.hacizDetay.SonucAciklama;
							trans.Dispose();
							return donenVeri;
						}
					}
				}

				// Writes one haciz row for each payment order id, reusing the pType.haciz object.
				// The request's other haciz fields are repeated on every row. donenVeri.haciz ends
				// up holding the last row saved.
				foreach (long odemeEmriId in pType.OdemeEmriIdler)
				{
					// Id is reset to 0 on every pass, in line with the Id>0 test this class uses
					// to recognise an existing record. Each payment order then gets its own row
					// instead of reusing the previous pass's id.
					pType.haciz.SetDegisenler(pType.haciz.Id = 0);
					pType.haciz.SetDegisenler(pType.haciz.BvkTebligatHacizBaslikId = donenVeri.tebligatBaslik.Id);
					pType.haciz.SetDegisenler(pType.haciz.BvkTebOdemeId = odemeEmriId);
					pType.haciz.SetDegisenler(pType.haciz.LogIslemNo = logIslemNo);

					donenVeri.haciz = new BvkTebligatHacizCI().Kayit(pType.haciz, pType.ServisKontrol);

					if (!donenVeri.haciz.KayitEdildimi)
					{
						donenVeri.IslemSonuc = false;
						donenVeri.IslemSonucAciklama = donenVeri.haciz.SonucAciklama;
						trans.Dispose();
						return donenVeri;
					}
				}

				// Success is set only once every step above has succeeded, just before the
				// transaction is marked complete.
				donenVeri.IslemSonuc = true;
				trans.Complete();
			}

			return donenVeri;
		}

		/// <summary>
		/// Records a postage-fee beyan and its tahakkuk, and returns the resulting tahakkuk detail
		/// id in PostaTahakkukDetayId. Unlike the other public methods it does not call
		/// IstekKontrol itself. When KayitYaz calls it, that check has already run. IslemSonuc is
		/// false for each rejection and true only at the end.
		/// </summary>
		public CInterface.PostaUcretiTahakkukType PostaUcretiKayit(CInterface.PostaUcretiTahakkukType pType)
		{
			CInterface.PostaUcretiTahakkukType donenVeri = new CInterface.PostaUcretiTahakkukType();

			// A failed check here returns before the inner scope opens. KayitYaz then disposes its
			// own scope.
			SabitTanitimlar.Lib.CLib.SbtBolgeCL bolge = new SabitTanitimlar.WS.CIslem.SbtBolgeCI().OkuId(pType.Beyan.BolgeId);
			if (!bolge.KayitVarmi)
			{
				donenVeri.IslemSonuc = false;
				donenVeri.IslemSonucAciklama = "Bölge tanımlı değil(BvkSicilTahakkukSV.Svc_Kayit)";
				return donenVeri;
			}

			if (!new BvkSicilCI().OkuIdVarmi(pType.Beyan.SicilId))
			{
				donenVeri.IslemSonuc = false;
				donenVeri.IslemSonucAciklama = "Sicil tanımlı değil(BvkSicilTahakkukSV.Svc_Kayit)";
				return donenVeri;
			}

			if (ObjeDonustur.KentInt(pType.Beyan.BeyanSekli) != 1 && ObjeDonustur.KentInt(pType.Beyan.BeyanSekli) != 2)
			{
				donenVeri.IslemSonuc = false;
				donenVeri.IslemSonucAciklama = "Beyan alma şekli hatalı (GayriMenkülden veya Sicilden) (1 veya 2)-(BvkSicilTahakkukSV.Svc_Kayit)";
				return donenVeri;
			}

			if (!ObjeDonustur.KentIsDate(pType.Beyan.BeyanTarihi))
			{
				donenVeri.IslemSonuc = false;
				donenVeri.IslemSonucAciklama = "Beyan tarihi boş geçilemez(BvkSicilTahakkukSV.Svc_Kayit)";
				return donenVeri;
			}

			if (!ObjeDonustur.KentIsDate(pType.Beyan.KabulTarihi))
			{
				donenVeri.IslemSonuc = false;
				donenVeri.IslemSonucAciklama = "Beyan kabul tarihi boş geçilemez(BvkSicilTahakkukSV.Svc_Kayit)";
				return donenVeri;
			}

			if (!ObjeDonustur.KentIsDate(pType.TahakkukTarihi) && pType.TahakkukDetayKayitEdilsinmi)
			{
				donenVeri.IslemSonuc = false;
				donenVeri.IslemSonucAciklama = "Tahakkuk tarihi oluşturulmamış(BvkSicilTahakkukSV.Svc_Kayit)";
				return donenVeri;
			}

			// Uses the default scope option, so when KayitYaz calls this method, this scope joins
			// KayitYaz's transaction instead of starting a separate one.
			using (TransactionScope trans = new TransactionScope())
			{
				// HedefId points the beyan at the sicil, and DetayKod is set to 0 before the save,
				// the same as in PostaUcretiTahakkukuKayit.
				pType.Beyan.HedefId = pType.Beyan.SicilId;
				pType.Beyan.DetayKod = 0;
				donenVeri.Beyan = new BvkBeyanCI().Kayit(pType.Beyan, pType.ServisKontrol);

				if (!donenVeri.Beyan.KayitEdildimi)
				{
					donenVeri.IslemSonuc = false;
					donenVeri.IslemSonucAciklama = donenVeri.Beyan.SonucAciklama;
					trans.Dispose();
					return donenVeri;
				}

				string Komut = "";
				// A result of 0 means the detail row does not exist yet and the INSERT branch
				// below runs. A positive result means the row is updated in place.
				Komut = "SELECT BVKBEYANID FROM BVKBEYANDETAYGENTHKCESITLI WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(donenVeri.Beyan.Id);
				long BvkBeyanId = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(Komut));
				if (BvkBeyanId > 0)
				{
					Komut = @"UPDATE BVKBEYANDETAYGENTHKCESITLI SET 
							 ENCUMENNO = 0, CILTNO = 0, SAHIFENO = 0, MATRAH = 0, TAKSITSAYISI = 0,
							 ENCUMENTARIH = " + SqlVtIslem.SqlKolonEkle(pType.Beyan.BeyanTarihi) + @"
						 WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(BvkBeyanId);
					VtIslem.ExecuteNonQuery(Komut);
				}
				// The new detail row stores zero for each of its numeric columns. Its ENCUMENTARIH
				// is set to the beyan date.
				if (BvkBeyanId == 0)
				{
					Komut = @"INSERT INTO BVKBEYANDETAYGENTHKCESITLI 
                            (BVKBEYANID,ENCUMENNO,CILTNO,SAHIFENO,MATRAH,TAKSITSAYISI,ENCUMENTARIH) 
                            VALUES
                            ( " + SqlVtIslem.SqlKolonEkle(donenVeri.Beyan.Id) + ",\r\n" +
							"                            0,0,0,0,0," + SqlVtIslem.SqlKolonEkle(pType.Beyan.BeyanTarihi) + ")";

					VtIslem.ExecuteNonQuery(Komut);
				}
				// With TahakkukDetayKayitEdilsinmi false, or an empty list, only the beyan and its
				// detail row are saved. The id read below may then find no tahakkuk detail.
				if (pType.TahakkukDetayKayitEdilsinmi && donenVeri.Beyan.Id > 0 && pType.TahakkukDetayList.Count > 0)
				{
					string sonuc = "";
					sonuc = new BvkTahakkukCI().TahakkukKayit(
											pType.ModulKodu,
											donenVeri.Beyan.Id,
											pType.TahakkukTarihi,
											pType.TahakkukDetayList,
											pType.ServisKontrol);

					// Any non-empty text from TahakkukKayit is treated as an error message. It is
					// passed back unchanged, and the transaction is aborted.
					if (sonuc.Length > 0)
					{
						donenVeri.IslemSonuc = false;
						donenVeri.IslemSonucAciklama = sonuc;
						trans.Dispose();
						return donenVeri;
					}
				}

				// When KayitYaz is the caller, this only votes to commit. The data is committed
				// when KayitYaz's scope completes.
				trans.Complete();
			}

			// Read after this method's scope has ended. Under KayitYaz it still runs inside the
			// outer transaction, so it sees the uncommitted tahakkuk rows.
			string komutTahakkuk = "SELECT BVKTAHAKKUKDETAYID FROM V_BVKTAHAKKUKDETAY WHERE BVKBEYANID=" + SqlVtIslem.SqlKolonEkle(donenVeri.Beyan.Id);
			donenVeri.PostaTahakkukDetayId = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(komutTahakkuk));
			donenVeri.IslemSonuc = true;
			return donenVeri;
		}

		/// <summary>
		/// Cancels a header inside a transaction, and in some cases its detail lines too, stamping
		/// each with one log number. A failed cancel disposes the scope, so no cancellation stays
		/// saved.
		/// </summary>
		public CInterface.BvkTebligatHacizBaslikType KayitIptal(CInterface.BvkTebligatHacizBaslikType pType)
		{
			CInterface.BvkTebligatHacizBaslikType donenVeri = new CInterface.BvkTebligatHacizBaslikType();
			ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

			string logIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
			bool eskiKayit = pType.tebligatBaslik.Id > 0;

			using (TransactionScope trans = new TransactionScope())
			{
				// LogIslemNo is set before Iptal runs, so the cancellation is recorded under this
				// call's log number.
				pType.tebligatBaslik.SetDegisenler(pType.tebligatBaslik.LogIslemNo = logIslemNo);
				donenVeri.tebligatBaslik = new BvkTebligatHacizBaslikCI().
					Iptal(pType.tebligatBaslik, pType.ServisKontrol);

				if (!donenVeri.tebligatBaslik.IptalEdildimi)
				{
					donenVeri.IslemSonuc = true;
					donenVeri.IslemSonucAciklama = donenVeri.tebligatBaslik.SonucAciklama;
					trans.Dispose();
					return donenVeri;
				}


				// Uses the same new-record test as KayitYaz, based on the header id the request
				// came in with.
				if (!eskiKayit)
				{
					foreach (BvkTebligatHacizDetayCL hacizDetay in pType.DetayList)
					{
						// Each detail line is pointed at the id of the cancelled header before its
						// own Iptal call.
						hacizDetay.SetDegisenler(hacizDetay.BvkTebligatHacizBaslikId = donenVeri.tebligatBaslik.Id);
						hacizDetay.SetDegisenler(hacizDetay.LogIslemNo = logIslemNo);
						donenVeri.hacizDetay = new BvkTebligatHacizDetayCI().
							Iptal(hacizDetay, pType.ServisKontrol);

						if (!donenVeri.hacizDetay.IptalEdildimi)
						{
							donenVeri.IslemSonuc = false;
							donenVeri.IslemSonucAciklama = donenVeri.hacizDetay.SonucAciklama;
							trans.Dispose();
							return donenVeri;
						}
					}
				}

				donenVeri.IslemSonuc = true;
				trans.Complete();
			}

			return donenVeri;
		}

		/// <summary>
		/// Saves the user's parameter record through BvkTebligatKullaniciParametreCI, the same way
		/// the KAYITPARAMETRE command does.
		/// </summary>
		public CInterface.BvkTebligatHacizBaslikType KullaniciParametreKayitYaz(CInterface.BvkTebligatHacizBaslikType pType)
		{
			CInterface.BvkTebligatHacizBaslikType donenVeri = new CInterface.BvkTebligatHacizBaslikType();

			ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

			donenVeri.ParametreBilgi = new BvkTebligatKullaniciParametreCI().Kayit(pType.ParametreBilgi, pType.ServisKontrol);


			return donenVeri;
		}

		/// <summary>
		/// Lists haciz headers for the report screen as a TABLO table with text labels for the
		/// cancel and notify states. The filter fragment is built first and then inserted at {0}.
		/// Every fragment starts with AND, and the fixed "B.ID&gt;0" condition gives them a clause
		/// to attach to even when no filter is set.
		/// </summary>
		public CInterface.HacizVarakasiListesiType HacizVarakasiListesi(CInterface.HacizVarakasiListesiType pType)
		{
			CInterface.HacizVarakasiListesiType donenVeri = new CInterface.HacizVarakasiListesiType();

			ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

			string komut = "";

			// Every numeric filter is applied only when positive, so 0 means "no filter" and each
			// range can be left open at either end.
			if (pType.BelgeYili > 0)
				komut = komut + " AND B.YILI=" + SqlVtIslem.SqlKolonEkle(pType.BelgeYili);

			if (pType.BslBelgeNo > 0)
				komut = komut + " AND B.TEBLIGATNO>=" + SqlVtIslem.SqlKolonEkle(pType.BslBelgeNo);

			if (pType.BtsBelgeNo > 0)
				komut = komut + " AND B.TEBLIGATNO<=" + SqlVtIslem.SqlKolonEkle(pType.BtsBelgeNo);

			if (pType.BslSicilKodu > 0)
				komut = komut + " AND B.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);

			if (pType.BtsSicilKodu > 0)
				komut = komut + " AND B.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);

			if (ObjeDonustur.KentIsDate(pType.BslBelgeTarihi))
				komut = komut + " AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslBelgeTarihi);

			if (ObjeDonustur.KentIsDate(pType.BtsBelgeTarihi))
				komut = komut + " AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsBelgeTarihi);

			// Status filters are sent shifted by one, so that 0 can mean "any". For example,
			// TebligDurumu 2 adds "B.TEBLIGDURUMU=1", and IptalDurumu 1 adds "B.IPTALDURUMU=0".
			if (pType.TebligDurumu > 0)
				komut = komut + " AND B.TEBLIGDURUMU=" + SqlVtIslem.SqlKolonEkle(pType.TebligDurumu - 1);

			if (pType.IptalDurumu > 0)
				komut = komut + " AND B.IPTALDURUMU=" + SqlVtIslem.SqlKolonEkle(pType.IptalDurumu - 1);

			// Section and beyan type live on the tahakkuk details, not on the header. So a header
			// is kept only if at least one of its detail lines matches, checked through an EXISTS
			// subquery.
			if (pType.BolumTipi > 0 || pType.BeyanTipi > 0)
			{
				komut = komut + @" AND EXISTS (SELECT BVKTEBHACIZBASLIKID 
                                                                    FROM V_BVKTAHAKKUKDETAY TD 
                                                                    LEFT JOIN BVKTEBHACIZDETAY D ON TD.BVKTAHAKKUKDETAYID = D.BVKTAHAKKUKDETAYID
                                                                    WHERE D.BVKTEBHACIZBASLIKID = B.ID";

				if (pType.BolumTipi > 0)
					komut = komut + " AND BOLUMTIPI = " + SqlVtIslem.SqlKolonEkle(pType.BolumTipi);

				if (pType.BeyanTipi > 0)
					komut = komut + " AND BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pType.BeyanTipi);

				// Closes the EXISTS subquery opened above, after the optional BOLUMTIPI and
				// BEYANTIPI conditions have been added inside it.
				komut = komut + ")";

			}
			string komut2 = "";
			komut2 = String.Format(
				@"SELECT B.YILI,B.TEBLIGATNO,DECODE(B.IPTALDURUMU,0,'Aktif',1,'Pasif') AS IPTALDURUMU,
                            DECODE(B.TEBLIGDURUMU,0,'İlk Kayıt',1,'Tebliğ Edilmiş',2,'İade Edilmiş') AS TEBLIGDURUMU,
                            B.SICILKODU,B.BELGETARIHI,B.DUZENLEYEN,B.GONDERILDIGIADRES
                            
                            FROM BVKTEBHACIZBASLIK B
                            
                            WHERE B.ID>0 {0}
                            
                            ORDER BY B.YILI,B.TEBLIGATNO", komut);

			DataTable dt = VtIslem.ExecuteReader(komut2);
			dt.TableName = "TABLO";
			donenVeri.Data.Tables.Add(dt);
			return donenVeri;

		}

		/// <summary>
		/// Lists headers that can still get a notify/return entry, meaning active headers with
		/// TEBLIGDURUMU 0. Each row shows the total of its detail BORCTOPLAM. The TEBLIGSEKLI
		/// lookup table is returned alongside, so both tables come back in one DataSet in that
		/// order.
		/// </summary>
		public CInterface.Teblig_IadeGirisiType Teblig_IadeGirisListesi(CInterface.Teblig_IadeGirisiType pType)
		{
			CInterface.Teblig_IadeGirisiType donenVeri = new CInterface.Teblig_IadeGirisiType();

			ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

			string komut = "";

			if (pType.BelgeYili > 0)
				komut = komut + " AND B.YILI=" + SqlVtIslem.SqlKolonEkle(pType.BelgeYili);

			if (pType.BslBelgeNo > 0)
				komut = komut + " AND B.TEBLIGATNO>=" + SqlVtIslem.SqlKolonEkle(pType.BslBelgeNo);

			if (pType.BtsBelgeNo > 0)
				komut = komut + " AND B.TEBLIGATNO<=" + SqlVtIslem.SqlKolonEkle(pType.BtsBelgeNo);

			if (pType.BslSicilKodu > 0)
				komut = komut + " AND B.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);

			if (pType.BtsSicilKodu > 0)
				komut = komut + " AND B.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);

			if (ObjeDonustur.KentIsDate(pType.BslBelgeTarihi))
				komut = komut + " AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslBelgeTarihi);

			if (ObjeDonustur.KentIsDate(pType.BtsBelgeTarihi))
				komut = komut + " AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsBelgeTarihi);

			string komut2 = "";
			// The state filters are fixed in this query, so only the year, number, sicil and date
			// ranges come from the caller.
			komut2 = String.Format(
				@"SELECT B.ID, B.YILI, B.TEBLIGATNO, B.BELGETARIHI, B.SICILKODU, B.ADI||' '||B.SOYADI AS ADISOYADI,D.TOPLAM
                                            FROM BVKTEBHACIZBASLIK B 
                                            LEFT JOIN (SELECT SUM(BORCTOPLAM) AS TOPLAM,BVKTEBHACIZBASLIKID 
                                                        FROM BVKTEBHACIZDETAY  
                                                        GROUP BY BVKTEBHACIZBASLIKID) D ON D.BVKTEBHACIZBASLIKID=B.ID                                                       
                                            WHERE B.ID>0  AND B.IPTALDURUMU=0  AND B.TEBLIGDURUMU=0  {0}                     
                                            ORDER BY B.YILI,B.TEBLIGATNO", komut);

			DataTable dt = VtIslem.ExecuteReader(komut2);
			dt.TableName = "TABLO";


			// komut2 can be reused here because the first query has already run and its table is
			// held in dt.
			komut2 = @"SELECT ID, ADI 
                        FROM BVKTEBLIGSEKLI
                        ORDER BY ID";

			DataTable dt2 = VtIslem.ExecuteReader(komut2);
			dt2.TableName = "TEBLIGSEKLI";

			donenVeri.Data.Tables.Add(dt);
			donenVeri.Data.Tables.Add(dt2);

			return donenVeri;

		}

		/// <summary>
		/// Saves the header carrying the entered notification or return state. If it was returned
		/// with IadeTebligatGonderilmeyecek set, the sicil is flagged as well, in the same
		/// transaction. A database error on the sicil update undoes the header save too.
		/// </summary>
		public CInterface.Teblig_IadeGirisiType Teblig_IadeGirisIslemi(CInterface.Teblig_IadeGirisiType pType)
		{
			CInterface.Teblig_IadeGirisiType donenVeri = new CInterface.Teblig_IadeGirisiType();

			ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

			string logIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
			string komutGonderilmeyecek = "";

			using (TransactionScope trans = new TransactionScope())
			{
				pType.hacizBaslik.SetDegisenler(pType.hacizBaslik.LogIslemNo = logIslemNo);

				donenVeri.hacizBaslik = new BvkTebligatHacizBaslikCI().Kayit(pType.hacizBaslik, pType.ServisKontrol);

				if (!donenVeri.hacizBaslik.KayitEdildimi)
				{
					donenVeri.IslemSonuc = false;
					donenVeri.IslemSonucAciklama = donenVeri.hacizBaslik.SonucAciklama;
					trans.Dispose();
					return donenVeri;
				}

				// Applies the same rule as in KayitYaz: only a returned header (TebligDurumu 2)
				// with IadeTebligatGonderilmeyecek 1 sets TEBLIGATGONDERILMEZ on its sicil.
				if (donenVeri.hacizBaslik.TebligDurumu == 2 && donenVeri.hacizBaslik.IadeTebligatGonderilmeyecek == 1)
				{
					try
					{
						komutGonderilmeyecek = String.Format(@"UPDATE BVKSICIL
                                    SET 
                                    LOGISLEMNO = {0},
                                    SONKAYITKULLANICIID = {1},
                                    SONKAYITTARIHI = {2},
                                    TEBLIGATGONDERILMEZ = 1
                                    WHERE KODU = " + SqlVtIslem.SqlKolonEkle(donenVeri.hacizBaslik.SicilKodu),

							SqlVtIslem.SqlKolonEkle(logIslemNo),//logislemno
							SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),//sonkayitkullaniciid
							SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)//sonkayittarihi
						);
						VtIslem.ExecuteNonQuery(komutGonderilmeyecek);
					}
					catch (Oracle.DataAccess.Client.OracleException ex)
					{
						// Only OracleException is caught. The message goes back to the caller, and
						// disposing the scope also undoes the header save.
						donenVeri.IslemSonuc = false;
						donenVeri.IslemSonucAciklama = ex.Message;
						trans.Dispose();
						return donenVeri;
					}
				}


				donenVeri.IslemSonuc = true;
				trans.Complete();
			}

			return donenVeri;
		}

		/// <summary>
		/// Writes the given BeyanId into one header's POSTAUCRETIBEYANID column, together with the
		/// audit columns. This runs as a single statement with no TransactionScope.
		/// </summary>
		public CInterface.BvkTebligatHacizBaslikType PostaUcretiBeyanId(CInterface.BvkTebligatHacizBaslikType pType)
		{
			CInterface.BvkTebligatHacizBaslikType donenVeri = new CInterface.BvkTebligatHacizBaslikType();

			ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

			string logIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
			string komutGonderilmeyecek = "";

			try
			{
				// The header is chosen by tebligatBaslik.Id. When no header has that id, the
				// UPDATE changes no rows and raises no exception.
				komutGonderilmeyecek = string.Format(
					@"UPDATE BVKTEBHACIZBASLIK
                                    SET 
                                    LOGISLEMNO = {0},
                                    SONKAYITKULLANICIID = {1},
                                    SONKAYITTARIHI = {2},
                                    POSTAUCRETIBEYANID = {3}
                                    WHERE ID = " + SqlVtIslem.SqlKolonEkle(pType.tebligatBaslik.Id),

					SqlVtIslem.SqlKolonEkle(logIslemNo),//logislemno
					SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),//sonkayitkullaniciid
					SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih),//sonkayittarihi
					SqlVtIslem.SqlKolonEkle(pType.BeyanId)//postaucretibeyanid

				);
				VtIslem.ExecuteNonQuery(komutGonderilmeyecek);
			}
			catch (Oracle.DataAccess.Client.OracleException ex)
			{
				// An Oracle error is reported as IslemSonuc false with the driver's message.
				donenVeri.IslemSonuc = false;
				donenVeri.IslemSonucAciklama = ex.Message;

				return donenVeri;
			}




			return donenVeri;
		}

		/// <summary>
		/// Returns the table that BildiriDetayBilgi builds for the pair of header id and
		/// notice-detail id, inside dsTebligatBaslikListesi.
		/// </summary>
		public CInterface.BvkTebligatHacizBaslikType BildiriBilgileriDoldur(CInterface.BvkTebligatHacizBaslikType pType)
		{
			DataTable donen = new DataTable("");
			CInterface.BvkTebligatHacizBaslikType donenVeri = new CInterface.BvkTebligatHacizBaslikType();

			ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

			donen = new BvkTebligatHacizBildirisiDetayCI().BildiriDetayBilgi(pType.tebligatBaslik.Id, pType.HacizBildirisiDetay.Id);

			donenVeri.dsTebligatBaslikListesi.Tables.Add(donen);
			return donenVeri;
		}

		/// <summary>
		/// Adds two tables in a fixed order: the list of institutions first, then the institution
		/// types. A caller reading tables by position relies on this order.
		/// </summary>
		public CInterface.BvkTebligatHacizBaslikType HacizKurumBilgileriDoldur(CInterface.BvkTebligatHacizBaslikType pType)
		{
			CInterface.BvkTebligatHacizBaslikType donenVeri = new CInterface.BvkTebligatHacizBaslikType();
			ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

			DataTable donen = new DataTable();

			donen = new BvkTebligatHacizVarakasiKurumCI().KurumlariDoldur();
			donenVeri.dsTebligatBaslikListesi.Tables.Add(donen);

			donen = new BvkTebligatHacizVarakasiKurumCI().KurumTipiDoldur();
			donenVeri.dsTebligatBaslikListesi.Tables.Add(donen);
			return donenVeri;
		}

		/// <summary>
		/// Saves a notice header and then its one detail line in a single transaction. The detail
		/// is linked to the id the header save returned, so the header must be saved first.
		/// </summary>
		public CInterface.BvkTebligatHacizBaslikType HacizBildiriKayit(CInterface.BvkTebligatHacizBaslikType pType)
		{
			CInterface.BvkTebligatHacizBaslikType donenVeri = new CInterface.BvkTebligatHacizBaslikType();
			ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

			string logIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);

			using (TransactionScope trans = new TransactionScope())
			{
				pType.HacizBildirisiBaslik.SetDegisenler(pType.HacizBildirisiBaslik.LogIslemNo = logIslemNo);
				donenVeri.HacizBildirisiBaslik = new BvkTebligatHacizBildirisiBaslikCI().Kayit(pType.HacizBildirisiBaslik, pType.ServisKontrol);

				if (!donenVeri.HacizBildirisiBaslik.KayitEdildimi)
				{
					donenVeri.IslemSonuc = false;
					donenVeri.IslemSonucAciklama = donenVeri.HacizBildirisiBaslik.SonucAciklama;
					trans.Dispose();
					return donenVeri;
				}

				// BildiriBaslikId is taken from the saved header, not from the request. This way a
				// new header's freshly assigned id is used.
				pType.HacizBildirisiDetay.SetDegisenler(pType.HacizBildirisiDetay.BildiriBaslikId = donenVeri.HacizBildirisiBaslik.Id);
				pType.HacizBildirisiDetay.SetDegisenler(pType.HacizBildirisiDetay.LogIslemNo = logIslemNo);
				donenVeri.HacizBildirisiDetay = new BvkTebligatHacizBildirisiDetayCI().Kayit(pType.HacizBildirisiDetay, pType.ServisKontrol);


				if (!donenVeri.HacizBildirisiDetay.KayitEdildimi)
				{
					donenVeri.IslemSonuc = false;
					donenVeri.IslemSonucAciklama = donenVeri.HacizBildirisiDetay.SonucAciklama;
					trans.Dispose();
					return donenVeri;
				}


				donenVeri.IslemSonuc = true;
				trans.Complete();
			}


			return donenVeri;
		}

		/// <summary>
		/// Returns the distinct due years of one header's detail lines as one comma-separated
		/// string in ascending order. For example, three lines falling in two different years give
		/// two values separated by one comma.
		/// </summary>
		public CInterface.BvkTebligatHacizBaslikType BildiriVadeYillariOku(CInterface.BvkTebligatHacizBaslikType pType)
		{
			CInterface.BvkTebligatHacizBaslikType donenVeri = new CInterface.BvkTebligatHacizBaslikType();

			ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
			// DISTINCT runs in the inner query, per year and header, so several lines due in the
			// same year produce that year only once before LISTAGG joins the values.
			string komut = @"SELECT  LISTAGG( T.VADETARIHI,',') within group (order by T.VADETARIHI) AS YILTAKSIT FROM (
                            SELECT DISTINCT EXTRACT(YEAR FROM VADETARIHI) AS VADETARIHI,
                            BVKTEBHACIZBASLIKID
                            FROM BVKTEBHACIZDETAY
                            ) T WHERE T.BVKTEBHACIZBASLIKID=" + SqlVtIslem.SqlKolonEkle(pType.aramaID);

			donenVeri.bildiriVadeYillari = ObjeDonustur.KentString(VtIslem.ExecuteScalar(komut));

			return donenVeri;
		}

		/// <summary>
		/// Removes every character except digits and commas, so a list can be placed inside an IN (
		/// ... ) clause. For example, "12, 7;x" becomes "12,7", and null becomes an empty string.
		/// Commas are kept wherever they appear, so "3,,4" comes through unchanged.
		/// </summary>
		private static string SayiListesiTemizle(string liste)
		{
			if (liste == null)
				return "";

			StringBuilder temiz = new StringBuilder();
			foreach (char karakter in liste)
			{
				if ((karakter >= '0' && karakter <= '9') || karakter == ',')
					temiz.Append(karakter);
			}
			return temiz.ToString();
		}
	}
}
