/*
 * Exposes six WCF operations that all take and return EmlakYeniYilTahakkukType. The last two name
 * their parameter paramIslem instead of pType.
 */
using System.ServiceModel;

namespace Emlak.Lib.CInterface
{
    [ServiceContract]
    public interface IEmlakYeniYilTahakkukSV
    {
        [OperationContract]
        EmlakYeniYilTahakkukType SabitYukleme(EmlakYeniYilTahakkukType pType);

        [OperationContract]
        EmlakYeniYilTahakkukType YeniYilTahakkukYapilacaklariSec(EmlakYeniYilTahakkukType pType);

        [OperationContract]
        EmlakYeniYilTahakkukType YeniYilTahakkukIptal(EmlakYeniYilTahakkukType pType);

        [OperationContract]
        EmlakYeniYilTahakkukType EmlakBeyanHesapKayitYeni(EmlakYeniYilTahakkukType pType);

        /// <summary>
        /// WCF derives message part names from parameter names, so renaming paramIslem here changes
        /// what existing clients must send.
        /// </summary>
        [OperationContract]
        EmlakYeniYilTahakkukType MahalleDoldur(EmlakYeniYilTahakkukType paramIslem);

        [OperationContract]
        EmlakYeniYilTahakkukType SokakDoldur(EmlakYeniYilTahakkukType paramIslem);
    }
}
