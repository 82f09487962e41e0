using System;
using System.ServiceModel;

namespace Tahsilat.Lib.CInterface
{
    /// <summary>
    /// Which users may work on which cash boxes and desks.
    /// </summary>
    [ServiceContract]
    public interface ITahsilatKasaVezneYetkiSV
    {
        [OperationContract]
        KasaVezneYetkiType SabitYukleme(KasaVezneYetkiType paramIslem);

        [OperationContract]
        KasaVezneYetkiType KayitOku(KasaVezneYetkiType paramIslem);

        [OperationContract]
        KasaVezneYetkiType KayitYaz(KasaVezneYetkiType paramIslem);
    }
}
