/*
 * Exposes one WCF operation that takes an EMobil request type and returns a different EMobil
 * result type.
 */
using System;
using System.ServiceModel;

namespace Emlak.Lib.CInterface
{
    [ServiceContract]
    public interface IEMobilEmlakSV
    {
        [OperationContract]
        EMobil.Type.EMobilEmlakHesapDetayListCType EmlakHesapDetayList(EMobil.Type.EMobilEmlakHesapDetayListGType pType);
    }
}
