/*
 * Defines a serializable catalog type whose constructor fills in a fixed tree of menu, form and
 * button entries for module 107. The tree is stored flat in the inherited Nesneler list, and each
 * entry points to its parent through ParentId. For example, the btnKayit entry 1071417666529 has
 * ParentId 1071417666520, which is the FrmBeyanTahakkuk form. That form's ParentId 1071417666508
 * is the Beyanlar menu, whose ParentId 107 is the module root, whose ParentId is 0. Nothing is
 * read from outside: every value is a literal, so each new ModObje carries identical content and
 * the catalog changes only by editing this constructor.
 */
namespace Emlak.WS.CLib
{
	/// <summary>
	/// Acts only as an outer container: it declares no fields or methods of its own. It holds the
	/// nested ModObje type, which carries all the content, so callers refer to it as
	/// ModulObje.ModObje.
	/// </summary>
	public class ModulObje
	{
		#region Entity

		/// <summary>
		/// The attribute applies to ModObje alone because attributes on an outer class do not carry
		/// over to nested types, and Serializable is not inherited by subclasses. Runtime
		/// serialization of an instance also walks the inherited fields and the DorlezaNesneCL
		/// items in the list, so those types must themselves allow serialization for a full object
		/// graph to round-trip.
		/// </summary>
		[System.Serializable]
		public class ModObje : BelmeRo.Lib.DorlezaNesne.DorlezaNesneleri
		{
			/// <summary>
			/// Parameterless constructor that does all the work of the type: it assigns the three
			/// header values and then replaces Nesneler with a newly built list. Since nothing is
			/// passed in, two instances built this way hold equal but separate lists; editing the
			/// list of one instance leaves every other instance unchanged.
			/// </summary>
			public ModObje() 			
			{ 
				// Stored as the text "1.2" rather than a number, so any comparison elsewhere sees
				// exactly these characters. It is set before the list is built and does not depend
				// on the list's content, so editing the entries below does not change it unless it
				// is edited here too.
				Versiyon = "1.2"; 
				// Must stay equal to the Id of the root entry, which is the first item in the
				// list, and to the ParentId of the nine menu entries directly below it. If only
				// this value changes, the menus still point at 107 and the root entry no longer
				// matches the module number. Every Id in the list also begins with the digits 107.
				// That makes the long Ids distinct from those of a catalog that uses another
				// prefix, but this constructor does not check it.
				ModulId	= 107; 
				// Another fixed header value, assigned once per instance like the two above.
				// Nothing in this type reads it, and the list does not refer to it, so changing it
				// leaves the tree of entries untouched.
				SiraNo = 121; 
				// Each item's ParentId names the Id of an item listed earlier, except the root,
				// whose ParentId is 0. So reading the list in order always meets a parent before
				// its children, even where a child appears far below its parent, as the second
				// btnBeyanKapatmaKayitIptal under FrmBeyanTahakkuk does. Ad is not unique:
				// btnKayit appears under many forms, so only Id identifies an entry. Only Form
				// entries set TurDetayKod, to Islem, Tanitim, Analiz, Rapor or Servis, and the
				// Modul, Menu and button entries leave it at its default. Buttons are either
				// KayitButon or Buton, and some forms, such as most reports, have no button
				// entries.
				Nesneler = new System.Collections.Generic.List<BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL>
				{
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 107, ParentId = 0, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Modul, Ad = "Emlak", Aciklama ="Emlak Vergisi"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417666508, ParentId = 107, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Menu, Ad = "Beyanlar", Aciklama ="Emlak Beyanlar"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417666520, ParentId = 1071417666508, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "FrmBeyanTahakkuk", Aciklama ="Emlak Beyan Tahakkuk", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Islem},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417666529, ParentId = 1071417666520, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.KayitButon, Ad = "btnKayit", Aciklama ="Kayıt butonu"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071428341223, ParentId = 1071417666520, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "btnHesapYiliIptal", Aciklama ="Hesap yılı iptal butonu"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071428953470, ParentId = 1071417666520, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "btnKayitSil", Aciklama ="Beyan iptal butonu"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071506955520, ParentId = 1071417666520, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "btnSabitThkIptal", Aciklama ="Tahakkuk iptal butonu"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071500841252, ParentId = 1071417666520, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "btnDosyaNo", Aciklama ="Dosya no butonu"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071500841344, ParentId = 1071417666520, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "btnBeyanKapatma", Aciklama ="Beyan Kapatma"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1072318639123, ParentId = 1071417666520, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "btnBeyanKopyalama", Aciklama ="Beyan Kopyalama"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1072318639150, ParentId = 1071417666520, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "btnBeyanTopluKapatma", Aciklama ="Beyan Toplu Kapatma"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1072318639174, ParentId = 1071417666520, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "btnBeyanTopluKopyalama", Aciklama ="Beyan Toplu Kopyalama"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1072318639133, ParentId = 1071417666520, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "btnAdresNoDeşitirme", Aciklama ="Adres No Deşitirme"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071412854679, ParentId = 1071417666520, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.KayitButon, Ad = "btnBeyanHesapKayit", Aciklama ="Tahakkuk Kayıt butonu"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417663229, ParentId = 1071417666520, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.KayitButon, Ad = "btnVergiZiyaKayit", Aciklama ="Vergi Ziya Kayıt butonu"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071434543345, ParentId = 1071417666520, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.KayitButon, Ad = "btnTahakkukEkleKayit", Aciklama ="Tahakkuk Ekle Kayit butonu"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071500354234, ParentId = 1071417666520, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "btnBeyanDuzemleme", Aciklama ="Beyan Düzenleme"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071434488947, ParentId = 1071417666520, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.KayitButon, Ad = "btnAdresTasım", Aciklama ="Adres No Taşıma Kayit butonu"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071445443336, ParentId = 1071417666520, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.KayitButon, Ad = "btnMusterekler", Aciklama ="Musterekler Kayit butonu"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071500841345, ParentId = 1071417666520, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "btnBeyanCogaltma", Aciklama ="Beyan Coğaltama"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071445443366, ParentId = 1071417666520, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.KayitButon, Ad = "btnTakbisBaglantı", Aciklama ="Takbis Bağlantı Kayit butonu"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071412943980, ParentId = 1071417666520, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.KayitButon, Ad = "BelgeEkle", Aciklama ="Belge Ekleme ve Güncelleme"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071412943987, ParentId = 1071417666520, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "Belgesil", Aciklama ="Belge Silme"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071412943993, ParentId = 1071417666520, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "BelgeGoster", Aciklama ="Belge Görüntüleme"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071412944000, ParentId = 1071417666520, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "BelgeIndir", Aciklama ="Belge İndirme"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417666535, ParentId = 107, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Menu, Ad = "TahakkukIptal", Aciklama ="Emlak Tahakkuk İptal İşlemleri"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417666550, ParentId = 1071417666535, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "FrmTahakkukIptal", Aciklama ="Emlak Tahakkuk İptali", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Islem},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417666559, ParentId = 1071417666550, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.KayitButon, Ad = "btnKayit", Aciklama ="Kayıt butonu"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417666572, ParentId = 1071417666535, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "FrmTahakkukIptalOnay", Aciklama ="Emlak Tahakkuk İptal Onayı", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Islem},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417666579, ParentId = 1071417666572, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "btnOnay", Aciklama ="Onay butonu"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417666592, ParentId = 107, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Menu, Ad = "Islemler", Aciklama ="Emlak İşlemler"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417622444, ParentId = 1071417666592, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "FrmEmlakBeyanKapatma", Aciklama ="Emlak Beyan Kapanış", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Islem},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417633425, ParentId = 1071417622444, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.KayitButon, Ad = "btnBeyanKapatmaKayit", Aciklama ="Beyan Kapatma butonu"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071428953041, ParentId = 1071417622444, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "btnBeyanKapatmaKayitIptal", Aciklama ="Beyan Kapatma iptal butonu"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417354532, ParentId = 1071417666592, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "FrmEmekliGirisi", Aciklama ="Emekli Girişi", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Islem},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417341212, ParentId = 1071417354532, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.KayitButon, Ad = "btnKayit", Aciklama ="Kayıt butonu"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417352325, ParentId = 1071417666592, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "FrmEmlakMuafiyetGiris", Aciklama ="Muafiyet Girişi", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Islem},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417344234, ParentId = 1071417352325, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.KayitButon, Ad = "btnKayit", Aciklama ="Kayıt butonu"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417343451, ParentId = 1071417666592, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "FrmTopluKopyalama", Aciklama ="Emlak Toplu Beyan Kopyalama", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Islem},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417654208, ParentId = 1071417343451, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.KayitButon, Ad = "btnKayit", Aciklama ="Kayıt butonu"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417412331, ParentId = 1071417666592, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "FrmTopluKapatma", Aciklama ="Emlak Toplu Beyan Kapatma", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Islem},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417654511, ParentId = 1071417412331, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.KayitButon, Ad = "btnKayit", Aciklama ="Kayıt butonu"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071438564332, ParentId = 1071417666520, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "btnBeyanKapatmaKayitIptal", Aciklama ="Beyan Kapatma iptal butonu"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1072133743046, ParentId = 1071417666592, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "FrmTapuAlisSatisYuklemeYeni", Aciklama ="Tapu Alış Satiş  Dosyası Yükleme", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Islem},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1072133743062, ParentId = 1072133743046, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.KayitButon, Ad = "btnKayit", Aciklama ="Kayıt butonu"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417352455, ParentId = 1071417666592, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "FrmTapuSatisIslemListesi", Aciklama ="Tapu Satiş İşlemleri", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Islem},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417352456, ParentId = 1071417352455, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.KayitButon, Ad = "btnKayit", Aciklama ="Kayıt butonu"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417352457, ParentId = 1071417352455, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "btnBeyanKapatma", Aciklama ="Beyan Kapatma"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417352461, ParentId = 1071417666592, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "FrmTapuAlisIslemListesi", Aciklama ="Tapu Alış İşlemleri", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Islem},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417352462, ParentId = 1071417352461, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.KayitButon, Ad = "btnKayit", Aciklama ="Kayıt butonu"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1072004950838, ParentId = 1071417666592, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "FrmAdaParselGuncelleme", Aciklama ="Takbis Ada Parsel Guncelleme", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Islem},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1072004950856, ParentId = 1072004950838, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.KayitButon, Ad = "btnKayit", Aciklama ="Kayıt butonu"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1072004954838, ParentId = 1071417666592, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "FTurksatBeyanlariListesi", Aciklama ="Türksat Beyanlari Listesi", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Islem},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1072004954856, ParentId = 1072004954838, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.KayitButon, Ad = "btnKayit", Aciklama ="Kayıt butonu"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417623425, ParentId = 107, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Menu, Ad = "Tanitim", Aciklama ="Emlak Tanıtım"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417348860, ParentId = 1071417623425, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "FrmEmlakCsbmAdaParselGiris", Aciklama ="Emlak Ada Parsel Giriş", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Tanitim},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071414534345, ParentId = 1071417348860, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.KayitButon, Ad = "btnKayit", Aciklama ="Kayıt butonu"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071454523410, ParentId = 1071417348860, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "btnIptal", Aciklama ="Kayit iptal butonu"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417341897, ParentId = 1071417623425, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "FrmTakbisAdaParselCsbmBaglama", Aciklama ="Takbis Ada Parsel Csbm Bağlama", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Tanitim},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417341898, ParentId = 1071417341897, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.KayitButon, Ad = "btnKayit", Aciklama ="Kayıt butonu"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417348960, ParentId = 1071417623425, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "FrmEmlakTapuTarifTipi", Aciklama ="Tapu Tarif Tipi", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Tanitim},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417348961, ParentId = 1071417348960, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.KayitButon, Ad = "btnKayit", Aciklama ="Kayıt butonu"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417348962, ParentId = 1071417348960, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Buton, Ad = "btnIptal", Aciklama ="Kayit iptal butonu"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417623615, ParentId = 107, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Menu, Ad = "Analizler", Aciklama ="Emlak Analizler"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417223615, ParentId = 1071417623615, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "AnlzEmlakBeyan", Aciklama ="Emlak Beyan Analiz", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Analiz},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417023615, ParentId = 1071417623615, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "AnlzEmlakKulturVarliklari", Aciklama ="Emlak K.V.K.P. Tahsilat Analizi", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Analiz},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071412859209, ParentId = 1071417623615, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "AnlzEmlakYeniBeyan", Aciklama ="Yeni Alınan Beyan Analizi", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Analiz},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071412859210, ParentId = 1071417623615, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "AnlzTapuBilgisiHazirlanması", Aciklama ="Tapu Dairesi Beyan Bilgisi Hazırlanması ", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Analiz},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071412332389, ParentId = 1071417623615, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "AnlzTahakkukKontrol", Aciklama ="Tahakkuk Kontrol", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Analiz},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417666615, ParentId = 107, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Menu, Ad = "Raporlar", Aciklama ="Emlak Raporlar"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417623283, ParentId = 1071417666615, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "FAdaParselListe", Aciklama ="Ada Parsel Listesi", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Rapor},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417666622, ParentId = 1071417666615, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "RapBeyanListesi", Aciklama ="Emlak Beyan Listesi", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Rapor},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417666623, ParentId = 1071417666615, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "RapOzetBeyanListesi", Aciklama ="Emlak Özet Beyan Listesi", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Rapor},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417662323, ParentId = 1071417666615, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "RapGenelBeyanListesi", Aciklama ="Emlak Genel Beyan Listesi", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Rapor},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417666323, ParentId = 1071417666615, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "RapEmlakBeyanBildirimi", Aciklama ="Emlak Beyan Bildirim Listesi", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Rapor},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417654568, ParentId = 1071417666323, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.KayitButon, Ad = "btnRaporKayit", Aciklama ="Rapor Kayıt butonu"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417666723, ParentId = 1071417666615, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "RapBeyanKapamaListesi", Aciklama ="Emlak Beyan Kapama Listesi", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Rapor},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417664334, ParentId = 1071417666615, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "RapAdaParselRayic", Aciklama ="Emlak Ada Parsel Rayiç Dokumu", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Rapor},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417664344, ParentId = 1071417666615, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "RapBeyanNumaratajListesi", Aciklama ="Beyan Numarataj Listesi", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Rapor},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417234344, ParentId = 1071417666615, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "RapMuafiyetUygulananBeyanlar", Aciklama ="Muafiyet Uygulanan Beyanlar", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Rapor},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071412858208, ParentId = 1071417666615, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "RapEmlakDosyaNoListesi", Aciklama ="Emlak Dosya No Listesi", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Rapor},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071805261262, ParentId = 1071417666615, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "RapResenTahriyat", Aciklama ="Emlak Resen Tahriyat", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Rapor},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071805261352, ParentId = 1071417666615, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "RapInsaatMaliyet", Aciklama ="İnşaat Maliyet Türü Borç", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Rapor},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417666627, ParentId = 107, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Menu, Ad = "TahakkukRaporlari", Aciklama ="Emlak Tahakkuk Raporları"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417666638, ParentId = 1071417666627, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "RapTahakkuk", Aciklama ="Emlak Tahakkuk Listesi", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Rapor},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417666643, ParentId = 1071417666627, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "RapTahakkukIptal", Aciklama ="Emlak Tahakkuk İptal Listesi", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Rapor},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417666649, ParentId = 1071417666627, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "RapTahakkukTahsilatBakiye", Aciklama ="Emlak Tahakkuk Tahsilat Bakiye Listesi", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Rapor},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417666654, ParentId = 1071417666627, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "RapTahsilat", Aciklama ="Emlak Tahsilat Listesi", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Rapor},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417666660, ParentId = 1071417666627, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "RapTahakkukBorclular", Aciklama ="Emlak Borçlular Listesi", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Rapor},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417666667, ParentId = 107, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Menu, Ad = "MuhasebeRaporu", Aciklama ="Emlak Muhasebe Gelir Raporları"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417666676, ParentId = 1071417666667, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "RapMuhTahakkuk", Aciklama ="Emlak Tahakkuk Listesi", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Rapor},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417666683, ParentId = 1071417666667, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "RapMuhTahakkukIptal", Aciklama ="Emlak Tahakkuk İptal Listesi", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Rapor},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417666687, ParentId = 1071417666667, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "RapMuhTahsilat", Aciklama ="Emlak Tahsilat Listesi", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Rapor},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417666692, ParentId = 1071417666667, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "RapMuhBakiye", Aciklama ="Emlak Bakiye Listesi", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Rapor},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417666698, ParentId = 107, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Menu, Ad = "Servis", Aciklama ="Emlak Servis"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417666705, ParentId = 1071417666698, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "FrmGenelParametre", Aciklama ="Emlak Genel Parametre", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Servis},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417666712, ParentId = 1071417666705, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.KayitButon, Ad = "btnKayit", Aciklama ="Kayıt butonu"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417322353, ParentId = 1071417666698, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "FrmEmlakYetki", Aciklama ="Emlak Yetki Parametre", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Servis},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071414345323, ParentId = 1071417322353, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.KayitButon, Ad = "btnKayit", Aciklama ="Kayıt butonu"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071500531555, ParentId = 1071417666698, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "FrmYeniYilTahakkuk", Aciklama ="Emlak Yeni Yıl Tahakkuk İşlemi", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Servis},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071500531567, ParentId = 1071500531555, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.KayitButon, Ad = "btnIslem", Aciklama ="Tahakkuk yap butonu"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071500531571, ParentId = 1071500531555, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.KayitButon, Ad = "btnIptal", Aciklama ="Tahakkuk iptal butonu"},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071412859219, ParentId = 1071417666698, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "AnlzEmlakKontrol", Aciklama ="Emlak Kontrol", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Servis},
					new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL { Id = 1071417666721, ParentId = 1071417666698, TurId = BelmeRo.Lib.DorlezaNesne.NesneTur.Form, Ad = "FrmVtDuzenle", Aciklama ="Emlak Veritabanı Güncelleme", TurDetayKod= BelmeRo.Lib.DorlezaNesne.FormTipi.Servis},
				};
			}
		}

		#endregion
	}
}
