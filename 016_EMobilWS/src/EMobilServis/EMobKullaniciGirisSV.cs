/*
 * Reads, saves and lists user activity (KullaniciHareket) records. Every operation first validates
 * the request's ServisKontrol through IstekKontrol. It then delegates to EMobKullaniciGirisCI and
 * places the result in a newly built EMobKullaniciGirisType.
 */
using Kent.Common;
using System.Data;

namespace EMobil.WS.EMobilServis
{
    public class EMobKullaniciGirisSV : Lib.CInterface.IEMobKullaniciGirisSV
    {
        public Lib.CInterface.EMobKullaniciGirisType OkuId(Lib.CInterface.EMobKullaniciGirisType pType)
        {
            Lib.CInterface.EMobKullaniciGirisType TType = new Lib.CInterface.EMobKullaniciGirisType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Only KullaniciHareketClib.Id is taken from the request; the record read for it
            // replaces the whole reply object.
            TType.KullaniciHareketClib = new CIslem.EMobKullaniciGirisCI().OkuId(pType.KullaniciHareketClib.Id);

            return TType;

        }

        public Lib.CInterface.EMobKullaniciGirisType Kayit(Lib.CInterface.EMobKullaniciGirisType pType)
        {
            Lib.CInterface.EMobKullaniciGirisType TType = new Lib.CInterface.EMobKullaniciGirisType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The current DateTime ticks rendered as a string serve as the log number, for example
            // 638000000000000000 becomes "638000000000000000".
            string paramLogIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);

            // The assignment inside the call sets LogIslemNo and also passes the new value to
            // SetDegisenler, which must happen before Kayit reads the object.
            pType.KullaniciHareketClib.SetDegisenler(pType.KullaniciHareketClib.LogIslemNo = paramLogIslemNo);

            TType.KullaniciHareketClib = new CIslem.EMobKullaniciGirisCI().Kayit(pType.KullaniciHareketClib, pType.ServisKontrol);

            return TType;

        }




        public Lib.CInterface.EMobKullaniciGirisType KullaniciHareketTable(Lib.CInterface.EMobKullaniciGirisType pType)
        {
            Lib.CInterface.EMobKullaniciGirisType TType = new Lib.CInterface.EMobKullaniciGirisType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The listing query takes the whole request object, so any filter fields it carries
            // reach KullaniciHareketListesi.
            DataTable dt = new CIslem.EMobKullaniciGirisCI().KullaniciHareketListesi(pType);

            TType.Data.Tables.Add(dt); 
            
            return TType;

           
        }

    }
}
