/*
 * WCF service contract in which every operation takes a BvkTahakkukIadeType and returns the same
 * type, so a caller fills one request object and reads its results from the reply object.
 */
using BireyKurum.Lib.CInterface;
using BireyKurum.Lib.CLib;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using System.ServiceModel;

namespace Tahsilat.Lib.CInterface
{
    [ServiceContract]
    public interface IBvkTahsilatIadeSV
    {

        [OperationContract]
        BvkTahakkukIadeType SonIslemNo(BvkTahakkukIadeType pType);

        [OperationContract]
        BvkTahakkukIadeType VezneOkuKey(BvkTahakkukIadeType pType);

        [OperationContract]
        BvkTahakkukIadeType MakbuzOku(BvkTahakkukIadeType pType);

        [OperationContract]
        BvkTahakkukIadeType Kayit(BvkTahakkukIadeType pType);

        [OperationContract]
        BvkTahakkukIadeType Iptal(BvkTahakkukIadeType pType);

        /// <summary>
        /// The only operation with a second parameter: pKomut travels as a plain string beside the
        /// request object, and the implementing service decides which values it accepts.
        /// </summary>
        [OperationContract]
        BvkTahakkukIadeType IslemOku(string pKomut, BvkTahakkukIadeType pType);

        [OperationContract]
        BvkTahakkukIadeType KayitKonumlanOnceki(BvkTahakkukIadeType pType);

        [OperationContract]
        BvkTahakkukIadeType KayitKonumlanSonraki(BvkTahakkukIadeType pType);

    }
}
