/*
 * Single-operation WCF contract: VtOlustur takes a VtOlusturType and returns a plain String.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;


namespace Reklam.Lib.CInterface
{
    [ServiceContract]
    public interface ISrvVeriTabaniSV
    {
        [OperationContract]
        String VtOlustur(VtOlusturType pType);

    }
}
