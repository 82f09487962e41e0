/*
 * Exposes two WCF operations on the same carrier type, each returning that type to the caller.
 */
using System.ServiceModel;

namespace Emlak.Lib.CInterface
{
    [ServiceContract]
    public interface ITurksatBeyanlariSV
    {
        [OperationContract]
        TurksatBeyanlariType BeyanListe(TurksatBeyanlariType pType);

        [OperationContract]
        TurksatBeyanlariType TasinmazBeyanKayit(TurksatBeyanlariType pType);
    }
}
