/*
 * WCF contract for property definitions in which each operation sends and returns one
 * KiraMenkulTanimiType. Besides the read, save and cancel operations it has AdresNoOku and
 * AdresTasima. The AdresNoOku name also appears on IKiraBeyanTahakkukSV, where it uses that
 * contract's own type.
 */
using System.ServiceModel;

namespace Kira.Lib.CInterface
{
    /// <summary>
    /// Property (menkul) definitions.
    /// </summary>
    [ServiceContract]
    public interface IKiraMenkulTanimiSV
    {
        [OperationContract]
        KiraMenkulTanimiType SabitYukleme(KiraMenkulTanimiType pType);
        [OperationContract]
        KiraMenkulTanimiType AdresNoOku(KiraMenkulTanimiType pType);
        [OperationContract]
        KiraMenkulTanimiType OkuId(KiraMenkulTanimiType pType);
        [OperationContract]
        KiraMenkulTanimiType OkuKey(KiraMenkulTanimiType pType);
        [OperationContract]
        KiraMenkulTanimiType Kayit(KiraMenkulTanimiType pType);
        [OperationContract]
        KiraMenkulTanimiType Iptal(KiraMenkulTanimiType pType);
        /// <summary>
        /// Islem carries the komut string as its own message part beside the type, so its values
        /// are not checked by the contract.
        /// </summary>
        [OperationContract]
        KiraMenkulTanimiType Islem(string komut, KiraMenkulTanimiType pType);
        [OperationContract]
        KiraMenkulTanimiType ListeTable(KiraMenkulTanimiType pType);
        [OperationContract]
        KiraMenkulTanimiType ListeArama(KiraMenkulTanimiType pType);
        [OperationContract]
        KiraMenkulTanimiType AdresTasima(KiraMenkulTanimiType pType);
    }
}
