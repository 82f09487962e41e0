/*
 * Declares a one-operation WCF contract: VtOlustur takes a VtOlusturType, whose only member is a
 * ServisIstek control object, and returns a string.
 */
using TakbisV1.Lib.Takbis;
using System.ServiceModel;
using TakbisV1.Lib.CLib;
using TakbisV1.Lib.CInterface;
using Kent.Common;
using BelmeRo.Lib.CIstek;

namespace TakbisV1.Lib.CInterface
{
    [ServiceContract]
    public interface ISrvVeriTabaniSV
    {
        [OperationContract]
        string VtOlustur(VtOlusturType pType);
    }

    public class VtOlusturType
    {
        public ServisIstek ServisKontrol = new ServisIstek();

        public VtOlusturType()
        {
            ServisKontrol = new ServisIstek();
        }
    }
}
