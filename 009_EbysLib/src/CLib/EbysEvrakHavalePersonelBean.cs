using System;
using System.Collections.Generic;
using Kent.Common;

namespace Ebys.Lib.CLib
{
    #region EbysEvrakHavalePersonelBean 
    [Serializable]
	public class EbysEvrakHavalePersonelBean
	{ 
		private long _id = 0;
        
		private long _imzaParaf = 0;
        
		private long _ebysEvrakID = 0;
        
		private long _havaleEdeneBirimID = 0;
        
		private long _ebysPersonelID = 0;
        
		private string _parafUnvani = "";
        
		private long _geregiBilgi = 0;
        
		private DateTime? _havaleTarihi = null;
        
		private string _havaleSaati = "";
        
		private string _havaleAciklamasi = "";
        
		private long _personelBirimID = 0;
        
		private string _PersonelBirimAdi = "";
        
		private long _tur = 0;
        
		private long _imzaTur = 0;
        
		private string _turAciklama = "";
        
		private long _onayaGonder = 0;
        
		private DateTime? _onayaGondermeTarihi = null;
        
		private string _onayaGondermeSaati = "";
        
		private long _onayaGonderenKullaniciID = 0;
        
		private long _sira = 0;
        
		private long _durumu = 0;
        
		private long _iadeyiGosterme = 0;
        
		private long _durumKullaniciID = 0;
        
		private DateTime? _durumTarihi = null;
        
		private string _durumSaati = "";
        
		private string _iadeAciklamasi = "";
        
		private long _kontrol = 0;
        
		private string _imzaLogAciklama = "";
        
		private long _ilkKayitKullaniciId = 0;
        
		private long _sonKayitKullaniciId = 0;
        
		private DateTime? _ilkKayitTarihi = null;
        
		private DateTime? _sonKayitTarihi = null;
        
		private long _linkId = 0;
        #region Tanimlamalar
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;

        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        private BelmeRo.Lib.CIstek.ServisIstek _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        private long _sonKodu = 0;
        private string _tabloAdi = "EBYSEVRAKHAVALEPERSONEL";
        private string _log = "";

        private string _siraNo = "";
        private string _sonucAciklama = "";
        private String _kolonAdi = "";
        #endregion

        /// <summary>
        /// Starts with no pending column and an empty change set, so a new bean builds statements
        /// only from values recorded after construction.
        /// </summary>
        public EbysEvrakHavalePersonelBean() 
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            IptalEdildimi = false;
            _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            
            SonKodu = 0;
            SetDegisenlerBosalt();
        }

        #region Genel işlemle
        public bool KayitVarmi
        {
            set
            {
                _kayitVarmi = value;
            }
            get
            {
                return _kayitVarmi;
            }
        }
        public bool KayitEdildimi
        {
            set
            {
                _kayitEdildimi = value;
            }
            get
            {
                return _kayitEdildimi;
            }
        }
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol
        {
            set
            {
                _servisKontrol = value;
            }
            get
            {
                return _servisKontrol;
            }
        }
        public string Log
        {
            set
            {
                _log = value;
            }
            get
            {
                return _log;
            }
        }
        /// <summary>
        /// Holds a numeric result code for the caller. Nothing in this class reads or sets it
        /// beyond the constructor's reset to 0.
        /// </summary>
        public long SonKodu
        {
            set
            {
                _sonKodu = value;
            }
            get
            {
                return _sonKodu;
            }
        }
        ///<summary>
        /// Veritabanında oluşturlan tablonun adı.
		///</summary>
        public string TabloAdi
        {
            get
            {
                return _tabloAdi;
            }
        }
        ///<summary>
        /// Değişen değerleri tutar.
		///</summary>
        public Dictionary<string, object> DegisenObje
        {
            set
            {
                _degisenObje = value;
            }
            get
            {
                return _degisenObje;
            }
        }

		#endregion
		/// <summary>
		/// Every column setter below stores the value and remembers its column name. It does not
		/// record the change by itself: the caller must call SetDegisenler with the same value
		/// right after setting, before any other setter runs. Setting Id and then SetDegisenler
		/// puts ID into the change set, and so into the update's SET list.
		/// </summary>
		public long Id
		{ 
			set
			{ 
				_id = value;
                _kolonAdi = "ID";
			}
			get
			{ 
				return _id ;
			} 
		}

		///<summary>
		/// İmza Parafa gelen değer - kılıf kullanılmayabilir.
		///</summary>		        
		public long ImzaParaf
		{ 
			set
			{ 
				_imzaParaf = value;
                _kolonAdi = "IMZAPARAF";
			}
			get
			{ 
				return _imzaParaf ;
			} 
		}

		///<summary>
		/// Evrak tablosu ID bilgisi
		///</summary>		        
		public long EbysEvrakId
		{ 
			set
			{ 
				_ebysEvrakID = value;
                _kolonAdi = "EBYSEVRAKID";
			}
			get
			{ 
				return _ebysEvrakID ;
			} 
		}

		///<summary>
		/// Evrak hangi kuruma havale edilmiş? EbysEvrakHavale bilgisi için birim östaki
		///</summary>		        
		public long HavaleEdeneBirimId
		{ 
			set
			{ 
				_havaleEdeneBirimID = value;
                // The column name here differs from the property name (HAVALEEDENBIRIMID). The
                // dictionary key always follows this string, not the property.
                _kolonAdi = "HAVALEEDENBIRIMID";
			}
			get
			{ 
				return _havaleEdeneBirimID ;
			} 
		}

		///<summary>
		/// Ebys Personel tablosu bilgisi
		///</summary>		        
		public long EbysPersonelId
		{ 
			set
			{ 
				_ebysPersonelID = value;
                _kolonAdi = "EBYSPERSONELID";
			}
			get
			{ 
				return _ebysPersonelID ;
			} 
		}

		///<summary>
		///Havalelerde kısaltma atlanabilir mi.
		///</summary>		        
		public string ParafUnvani
		{ 
			set
			{ 
				_parafUnvani = value;
                _kolonAdi = "PARAFUNVANI";
			}
			get
			{ 
				return _parafUnvani ;
			} 
		}

		///<summary>
		/// Genelde okundu informasyonu için kullanılır.
		///</summary>		        
		public long GeregiBilgi
		{ 
			set
			{ 
				_geregiBilgi = value;
                _kolonAdi = "GEREGIBILGI";
			}
			get
			{ 
				return _geregiBilgi ;
			} 
		}

		///<summary>
		/// Havalenin yapıldığı tarih - personele gelirken kaydedilir.
		///</summary>		        
		public DateTime? HavaleTarihi
		{ 
			set
			{ 
				_havaleTarihi = value;
                _kolonAdi = "HAVALETARIHI";
			}
			get
			{ 
				return _havaleTarihi ;
			} 
		}

		///<summary>
		/// Havale saati - personele gelirken kaydedilir.
		///</summary>		        
		public string HavaleSaati
		{ 
			set
			{ 
				_havaleSaati = value;
                // The column is HAVALESAAT, not HAVALESAATI. Keys must match this spelling when
                // passed to SetDegisenlerBosalt(string).
                _kolonAdi = "HAVALESAAT";
			}
			get
			{ 
				return _havaleSaati ;
			} 
		}

		///<summary>
		/// Havale edilirken girilen açıklama.
		///</summary>		        
		public string HavaleAciklamasi
		{ 
			set
			{ 
				_havaleAciklamasi = value;
                _kolonAdi = "HAVALEACIKLAMASI";
			}
			get
			{ 
				return _havaleAciklamasi ;
			} 
		}

		///<summary>
		/// Personelin Çalıştığı birim Östaki
		///</summary>		        
		public long PersonelBirimId
		{ 
			set
			{ 
				_personelBirimID = value;
                _kolonAdi = "PERSONELBIRIMID";
			}
			get
			{ 
				return _personelBirimID ;
			} 
		}

		///<summary>
		/// Personel Çalıştığı Birimi Adı - okumada işe yarıyor.
		///</summary>		        
		public string PersonelBirimAdi
		{ 
			set
			{ 
				_PersonelBirimAdi = value;
                _kolonAdi = "PERSONELBIRIMADI";
			}
			get
			{ 
				return _PersonelBirimAdi ;
			} 
		}

		///<summary>
		/// Bulunduğu Birimde Havale edilmiş ise hangi işlemle yapılacağını tutar.
		///1.gerekiyorsa imzaya gönder.
		///2.Parafa gönder
		///3.Parafta Düzelt
		///4.Görüldü varsay ve cevapla.
		///5.görüldü varsay
		///6.paraflamadan reddedildi
		///7.imzadan reddedildi.
		///</summary>		        
		public long Tur
		{ 
			set
			{ 
				_tur = value;
                _kolonAdi = "TUR";
			}
			get
			{ 
				return _tur ;
			} 
		}

		///<summary>
		/// Eğer bir imza atıyor ise hangi tür imza olacak - genelde seçimli kullanılıyor.
		///</summary>		        
		public long ImzaTur
		{ 
			set
			{ 
				_imzaTur = value;
                _kolonAdi = "IMZATUR";
			}
			get
			{ 
				return _imzaTur ;
			} 
		}

		///<summary>
		/// Tur alanındaki verinin okunmasını kolaylaştırmak için kullanılır.
		///</summary>		        
		public string TurAciklama
		{ 
			set
			{ 
				_turAciklama = value;
                _kolonAdi = "TURACIKLAMA";
			}
			get
			{ 
				return _turAciklama ;
			} 
		}

		///<summary>
		/// Parafa gidecek , onaya gidecek gibi işlerde kul.
		///</summary>		        
		public long OnayaGonder
		{ 
			set
			{ 
				_onayaGonder = value;
                _kolonAdi = "ONAYAGONDER";
			}
			get
			{ 
				return _onayaGonder ;
			} 
		}

		///<summary>
		/// Onaya Göndermenin Tarihi
		///</summary>		        
		public DateTime? OnayaGondermeTarihi
		{ 
			set
			{ 
				_onayaGondermeTarihi = value;
                _kolonAdi = "ONAYAGONDERMETARIH";
			}
			get
			{ 
				return _onayaGondermeTarihi ;
			} 
		}

		///<summary>
		/// Onaya Göndermenin Saati - Onay Göndermenin hangi saatte yapıldığı.
		///</summary>		        
		public string OnayaGondermeSaati
		{ 
			set
			{ 
				_onayaGondermeSaati = value;
                _kolonAdi = "ONAYAGONDERMESAAT";
			}
			get
			{ 
				return _onayaGondermeSaati ;
			} 
		}

		///<summary>
		/// İşlemi Gerçekleştiren Kullanıcının ID si
		///</summary>		        
		public long OnayaGonderenKullaniciId
		{ 
			set
			{ 
				_onayaGonderenKullaniciID = value;
                _kolonAdi = "ONAYAGONDERENKULLANICIID";
			}
			get
			{ 
				return _onayaGonderenKullaniciID ;
			} 
		}

		///<summary>
		/// İmzalarken ve parafların sırası iki farklı şekilde tutuluyor.Imza veya Paraflardaki sıraya ek olarak ever hesabı kolay olsun diye
		///bir bu diğeri için bir tane sıra daha tutuluyor.Bu östaki personel havalelerdeki sırayı belirtiyor.
		///</summary>		        
		public long Sira
		{ 
			set
			{ 
				_sira = value;
                _kolonAdi = "SIRA";
			}
			get
			{ 
				return _sira ;
			} 
		}

		///<summary>
		/// 0- Havale edildi ve işlem bekliyor
		///1- Onaylandı
		///2- İade edildi
		///3- Diğer personele havale edildi
		///4- Dosya iade edildi-Şuan hiçbir yerde kullanmıyoruz
		///5- Dosya başka birime havale edildi-Şuan hiçbir yerde kullanmıyoruz
		///6- Dosyanın yayınlanma talebi oluşturuldu-Şuan hiçbir yerde kullanmıyoruz
		///7- Gelen evraklar "Görüldü ver Cevapla" ile yapıldığında sadece rapor üretmek için bu değer havalelere basılıyor.Böylelikle Kişi tekrar onaya gönder
		///demiş olsa bile eskisi düzeltilmiş gibi sayılmıyor.
		///</summary>		        
		public long Durumu
		{ 
			set
			{ 
				_durumu = value;
                _kolonAdi = "DURUMU";
			}
			get
			{ 
				return _durumu ;
			} 
		}

		///<summary>
		/// Gösterilmesini istediğimiz iadeler sadece 1 olarak işaretleniyor.
		///</summary>		        
		public long IadeyiGosterme
		{ 
			set
			{ 
				_iadeyiGosterme = value;
                // The column is IADEGOSTERME, which differs from the property name IadeyiGosterme.
                _kolonAdi = "IADEGOSTERME";
			}
			get
			{ 
				return _iadeyiGosterme ;
			} 
		}

		///<summary>
		/// Durumu Değiştiren Kullanıcı ID'si
		///</summary>		        
		public long DurumKullaniciId
		{ 
			set
			{ 
				_durumKullaniciID = value;
                _kolonAdi = "DURUMUKULLANICIID";
			}
			get
			{ 
				return _durumKullaniciID ;
			} 
		}

		///<summary>
		/// Durumun Değiştiği Tarih
		///</summary>		        
		public DateTime? DurumTarihi
		{ 
			set
			{ 
				_durumTarihi = value;
                _kolonAdi = "DURUMTARIH";
			}
			get
			{ 
				return _durumTarihi ;
			} 
		}

		///<summary>
		/// Durumun Değiştiği Saat
		///</summary>		        
		public string DurumSaati
		{ 
			set
			{ 
				_durumSaati = value;
                _kolonAdi = "DURUMSAAT";
			}
			get
			{ 
				return _durumSaati ;
			} 
		}

		///<summary>
		/// İade Gönderirken havaleden yazılan açıklama
		///</summary>		        
		public string IadeAciklamasi
		{ 
			set
			{ 
				_iadeAciklamasi = value;
                _kolonAdi = "IADEACIKLAMASI";
			}
			get
			{ 
				return _iadeAciklamasi ;
			} 
		}

		///<summary>
		///Havaledeki personel kendisi mi imzalamış yoksa başkası mı onu tutmak için.
		///</summary>		        
		public long Kontrol
		{ 
			set
			{ 
				_kontrol = value;
                _kolonAdi = "KONTROL";
			}
			get
			{ 
				return _kontrol ;
			} 
		}

		public string ImzaLogAciklama
		{ 
			set
			{ 
				_imzaLogAciklama = value;
                _kolonAdi = "IMZALOGACIKLAMA";
			}
			get
			{ 
				return _imzaLogAciklama ;
			} 
		}

		public long IlkKayitKullaniciId
		{ 
			set
			{ 
				_ilkKayitKullaniciId = value;
                _kolonAdi = "ILKKAYITKULLANICIID";
			}
			get
			{ 
				return _ilkKayitKullaniciId ;
			} 
		}

		public long SonKayitKullaniciId
		{ 
			set
			{ 
				_sonKayitKullaniciId = value;
                _kolonAdi = "SONKAYITKULLANICIID";
			}
			get
			{ 
				return _sonKayitKullaniciId ;
			} 
		}

		public DateTime? IlkKayitTarihi
		{ 
			set
			{ 
				_ilkKayitTarihi = value;
                _kolonAdi = "ILKKAYITTARIHI";
			}
			get
			{ 
				return _ilkKayitTarihi ;
			} 
		}

		public DateTime? SonKayitTarihi
		{ 
			set
			{ 
				_sonKayitTarihi = value;
                _kolonAdi = "SONKAYITTARIHI";
			}
			get
			{ 
				return _sonKayitTarihi ;
			} 
		}

		public long LinkId
		{ 
			set
			{ 
				_linkId = value;
                _kolonAdi = "LINKID";
			}
			get
			{ 
				return _linkId ;
			} 
		}

		/// <summary>
		/// This flag sets no column name, so SetDegisenler after it adds nothing unless a column
		/// setter ran before it.
		/// </summary>
		public bool IptalEdildimi
		{ 
			set
			{ 
				_iptalEdildimi = value;
			}
			get
			{ 
				return _iptalEdildimi ;
			} 
		}

        #region İşlem Bilgisi
        /// <summary>
        /// Hata sonucunda kayda veya sonuca müdahale etmek için.
        /// </summary>
        public string SiraNo
        {
            set
            {
                _siraNo = value;
            }
            get
            {
                return _siraNo;
            }
        }

        /// <summary>
        /// Veri tabanı işlemlerinde oluşan hatanın tanımı
        /// </summary>
        public string SonucAciklama
        {
            get
            {
                return _sonucAciklama;
            }
            set
            {
                _sonucAciklama = value;
            }
        }

        #endregion
        #region Degiskenhemen
        /// <summary>
        /// Drops every recorded change. After this, GetUpdate and GetInsert receive an empty
        /// dictionary.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// Keeps an already recorded column but sets its value to null, for example to write a
        /// database null. A name that was never recorded is ignored and not added. The parameter
        /// hides the field, so the pending column name is left untouched. The name is upper-cased
        /// first, so "durumu" matches DURUMU.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            _kolonAdi = _kolonAdi.ToUpperInvariant();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }
        /// <summary>
        /// Records param under the column named by the last setter call. A repeated column replaces
        /// its earlier value, so only the latest value is written. If no setter ran since the last
        /// call, the name is empty and nothing is added. The name is cleared afterwards, so each
        /// setter call feeds exactly one record. Example: Durumu = 1; SetDegisenler(1) stores
        /// DURUMU = 1.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);

            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        #endregion

        #region SqlInsertComond
        /// <summary>
        /// The WHERE clause uses the current _id, whether or not ID was recorded as changed. Id
        /// must therefore be set before calling this method. With an empty change set, the SET part
        /// is whatever SqlVtIslem.GetUpdate returns for an empty dictionary.
        /// </summary>
        public string GetUpdate()
        {
            string _sorgu = "";
            _sorgu = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            _sorgu = "Update EBYSEVRAKHAVALEPERSONEL SET " + _sorgu + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return _sorgu;
        }

        /// <summary>
        /// Only recorded columns appear in the insert. Fields that were set but never passed to
        /// SetDegisenler are left out.
        /// </summary>
        public string GetInsert()
        {
            string sorgu = "";
            sorgu = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            sorgu = "Insert INTO EBYSEVRAKHAVALEPERSONEL " + sorgu;
            return sorgu;
        }

        /// <summary>
        /// Log text is built from the same change set as the update and insert, so it must be
        /// called before SetDegisenlerBosalt.
        /// </summary>
        public string GetLog()
        {
            string sorgu = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return sorgu;
        }
        #endregion
        #region DB
        /// <summary>
        /// The table name matches _tabloAdi, so a filled table can be told apart by name in a
        /// DataSet.
        /// </summary>
        private System.Data.DataTable dtEbysEvrakHavalePersonel = new System.Data.DataTable("EBYSEVRAKHAVALEPERSONEL");
        public System.Data.DataTable DtEbysEvrakHavalePersonel
        {
            set
            {
                dtEbysEvrakHavalePersonel = value; 
            }
            get
            {
                return dtEbysEvrakHavalePersonel;
            }
        }
        /// <summary>
        /// Hangi islemin sadece sorgulama olsun işlemlerin yapılma şekli. 
        /// </summary>
        public long EvrakDurumuIcinIslemYap { get; set; }
         
        #endregion

        #region Personel Bilgileri
        /// <summary>
        /// Staff details carried alongside the routing row. They are not part of the change set and
        /// never reach the generated statements.
        /// </summary>
        private EbysPersonelBean personelBilgileri = new EbysPersonelBean();
        public EbysPersonelBean PersonelBilgileri
        {
            set
            {
                personelBilgileri = value;
            }
            get
            {
                return personelBilgileri;
            }
        }
        #endregion


    }
    #endregion
}
