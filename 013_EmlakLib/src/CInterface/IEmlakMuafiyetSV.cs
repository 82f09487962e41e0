/*
 * Exposes six WCF operations that all return EmlakMuafiyeType. Only IptalIslemOku adds a leading
 * string argument, pKomut, ahead of the carrier.
 */
using System.ServiceModel;

namespace Emlak.Lib.CInterface
{
    [ServiceContract]
    public interface IEmlakMuafiyetSV
    {
        [OperationContract]
        EmlakMuafiyeType SabitYukleme(EmlakMuafiyeType pType);
        
        [OperationContract]
        EmlakMuafiyeType SicilOkuKey(EmlakMuafiyeType pType);

        [OperationContract]
        EmlakMuafiyeType SicilBeyanSira(EmlakMuafiyeType pType);

        [OperationContract]
        EmlakMuafiyeType SonIslemNo(EmlakMuafiyeType pType);

        /// <summary>
        /// pKomut is sent as its own message part, separate from the carrier's fields.
        /// </summary>
        [OperationContract]
        EmlakMuafiyeType IptalIslemOku(string pKomut, EmlakMuafiyeType pType);

        [OperationContract]
        EmlakMuafiyeType Kayit(EmlakMuafiyeType pType);
    }
}
