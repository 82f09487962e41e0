/*
 * Request types for user rights: one loads a user's rights, one writes changes as permitted
 * addresses, SQL text and a rights table, and KullaniciModulType serves module queries.
 */
using System.Collections.Generic;
using BelmeRo.Lib.CIstek;

namespace BelmeRo.Lib.CInterface
{
    public class KullaniciYetkilerimGType
    {
        public ServisIstek Istek { get; set; }
        public CLib.KullaniciCL KullaniciBilgisi { get; set; }
    }

    public class KullaniciYetkileriDegisiklikGType
    {
        public ServisIstek Istek { get; set; }
        public CLib.KullaniciCL Kullanici { get; set; }
        public List<CLib.ServisKullaniciIzinAdresCL> IzinAdreses { get; set; }
        public string Sql { get; set; }
        public System.Data.DataTable DataYetki { get; set; }
    }

    /// <summary>
    /// Unlike the other types here it is a data contract, so only members marked DataMember are
    /// serialized; ParametrikAlan is typed object, so its runtime type must be one the serializer
    /// already knows.
    /// </summary>
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute()]
    public class KullaniciModulType
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ServisIstek Istek { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public object ParametrikAlan { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short Versiyon { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Data.DataTable Table { get; set; }
        public KullaniciModulType() { }
    }
}
