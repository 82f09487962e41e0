/*
 * Declares search-request holders for a sicil lookup and for a chain of address levels.
 * SicilAramaType carries name, title and number filters that start empty or 0. Each address type
 * after IlAramaType carries one long id named after the type before it: IlId in IlceAramaType,
 * IlceId in BucakAramaType, BucakId in KoyAramaType, KoyId in MahalleAramaType, MahalleId in
 * CsbmAramaType, CsbmId in BinaAramaType and BinaId in BagimsizBolumAramaType. Every type also
 * carries a service request object and a DataSet, both created fresh in its constructor.
 */
using System.Data;

namespace Reklam.Lib.CInterface
{
    public class SicilAramaType
    {
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol { get; set; }
        public string Adi { get; set; }//Kişi
        public string Soyadi { get; set; }//Kişi

        public string Unvani { get; set; }//Firma
        public string Firma { get; set; }//Firma
        /// <summary>
        /// TCKimlikNo, VergiNo and SicilNo are long, so 0 rather than null is their unset value.
        /// </summary>
        public long TCKimlikNo { get; set; }//Firma,Kişi        
        public long VergiNo { get; set; }//Firma,Kişi        
        public long SicilNo { get; set; }//Firma,Kişi
        public DataSet Data { get; set; }
        /// <summary>
        /// Text filters start as empty strings and number filters as 0, so no member is null after
        /// construction.
        /// </summary>
        public SicilAramaType()
        {
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            Adi = "";
            Soyadi = "";
            Unvani = "";
            Firma = "";
            TCKimlikNo = 0;
            VergiNo = 0;
            SicilNo = 0;
            Data = new DataSet();
        }
    }


    /// <summary>
    /// The only address type without an id filter; it holds just the service request and the
    /// DataSet.
    /// </summary>
    public class IlAramaType
    {
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol { get; set; }
        public DataSet Data { get; set; }
        public IlAramaType()
        {
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();            
            Data = new DataSet();
        }
    }


    /// <summary>
    /// IlId starts at 0; the remaining address types follow this same shape with their own id.
    /// </summary>
    public class IlceAramaType
    {
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol { get; set; }
        public long IlId { get; set; }
        public DataSet Data { get; set; }
        public IlceAramaType()
        {
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            IlId = 0;
            Data = new DataSet();
        }
    }

    public class BucakAramaType
    {
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol { get; set; }
        public long IlceId { get; set; }
        public DataSet Data { get; set; }
        public BucakAramaType()
        {
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            IlceId = 0;
            Data = new DataSet();
        }
    }

    public class KoyAramaType
    {
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol { get; set; }
        public long BucakId { get; set; }
        public DataSet Data { get; set; }
        public KoyAramaType()
        {
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            BucakId = 0;
            Data = new DataSet();
        }
    }

    public class MahalleAramaType
    {
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol { get; set; }
        public long KoyId { get; set; }
        public DataSet Data { get; set; }
        public MahalleAramaType()
        {
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            KoyId = 0;
            Data = new DataSet();
        }
    }

    public class CsbmAramaType
    {
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol { get; set; }
        public long MahalleId { get; set; }
        public DataSet Data { get; set; }
        public CsbmAramaType()
        {
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            MahalleId = 0;
            Data = new DataSet();
        }
    }

    public class BinaAramaType
    {
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol { get; set; }
        public long CsbmId { get; set; }
        public DataSet Data { get; set; }
        public BinaAramaType()
        {
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            CsbmId = 0;
            Data = new DataSet();
        }
    }

    /// <summary>
    /// Last type of the chain; BinaId starts at 0 like the ids of the other levels.
    /// </summary>
    public class BagimsizBolumAramaType
    {
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol { get; set; }
        public long BinaId { get; set; }
        public DataSet Data { get; set; }
        public BagimsizBolumAramaType()
        {
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            BinaId = 0;
            Data = new DataSet();
        }
    }

}
