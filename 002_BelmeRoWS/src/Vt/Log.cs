/*
 * Holds one audit record of a data operation and writes it to the SERVISVERIISLEM table with
 * LogYaz. The schema comes from the "UserLog" setting and falls back to DORLEZALOG. The before and
 * after snapshots are cut to 4000 characters when assigned. LogYaz opens a VtBaglan, runs one
 * PL/SQL insert, retries it when it fails, and closes the connection.
 */
using System;
using System.Configuration;
using BelmeRo.Lib.Vt;
using Kent.Common;
using Oracle.DataAccess.Client;

namespace BelmeRo.WS.Vt
{
    public class Log
    {
        long _id;
        long _linkId;
        long _kentNesneId;
        DateTime _islemTarihi;
        VtIslemTur _islem;
        string _tablo;
        long _tabloKayitId;
        string _veriOncekiKayit;
        string _veriSonrakiKayit;
        long _kullaniciId;

        public Log()
        {            
        }

        public long Id
        {
            get
            {
                return _id;
            }

            set
            {
                _id = value;
            }
        }

        public long LinkId
        {
            get
            {
                return _linkId;
            }

            set
            {
                _linkId = value;
            }
        }

        public long KentNesneId
        {
            get
            {
                return _kentNesneId;
            }

            set
            {
                _kentNesneId = value;
            }
        }    

        public DateTime IslemTarihi
        {
            get
            {
                return _islemTarihi;
            }

            set
            {
                _islemTarihi = value;
            }
        }

        public VtIslemTur Islem
        {
            get
            {
                return _islem;
            }

            set
            {
                _islem = value;
            }
        }

        public string Tablo
        {
            get
            {
                return _tablo;
            }

            set
            {
                _tablo = value;
            }
        }

        public long TabloKayitId
        {
            get
            {
                return _tabloKayitId;
            }

            set
            {
                _tabloKayitId = value;
            }
        }

        public string VeriOncekiKayit
        {
            get
            {
                return _veriOncekiKayit;
            }

            set
            {
                _veriOncekiKayit = value;
                // A 4500-character snapshot is stored as its first 4000 characters. Null is stored
                // unchanged.
                if (_veriOncekiKayit != null && _veriOncekiKayit.Length > 4000) _veriOncekiKayit = _veriOncekiKayit.Substring(0, 4000);
            }
        }

        public string VeriSonrakiKayit
        {
            get
            {
                return _veriSonrakiKayit;
            }

            set
            {
                _veriSonrakiKayit = value;
                if (_veriSonrakiKayit != null && _veriSonrakiKayit.Length > 4000) _veriSonrakiKayit = _veriSonrakiKayit.Substring(0, 4000);
            }
        }

        public long KullaniciId
        {
            get
            {
                return _kullaniciId;
            }

            set
            {
                _kullaniciId = value;
            }
        }
        public void LogYaz()
        {
            string userAd = ConfigurationSettings.AppSettings["UserLog"];
            // The default schema is used when the converted setting is empty.
            if (ObjeDonustur.KentString(userAd).Length <= 0) userAd = "DORLEZALOG";

            VtBaglan vt = new VtBaglan();
            vt.Open();
            // The schema name is joined directly into the statement, while the record values are
            // formatted through SqlKolonEkle. KullaniciId fills both the first-save and last-save
            // user columns. IslemTarihi and Id are not written. The new ID is computed in the
            // insert as the table's MAX(ID)+1, or 1 if the table is empty.
            string sqlDevam = string.Format(@"BEGIN
                                         INSERT INTO " + userAd + @".SERVISVERIISLEM
                                         ( ID, LINKID, KENTNESNEID, ISLEM, TABLO, TABLOKAYITID, VERIONCEKI, VERISONRAKI, 
                                           ILKKAYITKULLANICIID, SONKAYITKULLANICIID )
                                         VALUES (
                                         (SELECT COALESCE(MAX(ID),0) + 1 FROM " + userAd + @".SERVISVERIISLEM),
                                          {0},{1},{2},{3},{4},{5},{6},{7},{8}
                                                 );                                         
                                         END;    
                                        ", SqlVtIslem.SqlKolonEkle(LinkId), SqlVtIslem.SqlKolonEkle(KentNesneId),
                                           SqlVtIslem.SqlKolonEkle((int)Islem), SqlVtIslem.SqlKolonEkle(Tablo), SqlVtIslem.SqlKolonEkle(TabloKayitId), SqlVtIslem.SqlKolonEkle(VeriOncekiKayit),
                                           SqlVtIslem.SqlKolonEkle(VeriSonrakiKayit), SqlVtIslem.SqlKolonEkle(KullaniciId), SqlVtIslem.SqlKolonEkle(KullaniciId)
);
            vt.CmdIslem.CommandType = System.Data.CommandType.Text;
            vt.CmdIslem.CommandText = sqlDevam;
            // Counts failed attempts. Every exception is caught and the command is run again, up
            // to 201 attempts in all. After that the loop gives up without passing any error to
            // the caller.
            int sayac = 0;
            while (true)
            {
                try
                {
                    vt.CmdIslem.ExecuteNonQuery();
                }
                catch (Exception)
                {
                    sayac++;
                    if (sayac > 200)
                        break;
                    continue;
                }
                break;
            }
            // Reached both after a successful insert and after the retries run out.
            vt.Close();
        }
        
    }
}
