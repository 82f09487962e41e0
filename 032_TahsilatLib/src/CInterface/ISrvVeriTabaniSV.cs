/*
 * WCF contract with one operation that takes a VtOlusturType and replies with a plain string.
 */
using System;
using BireyKurum.Lib.CInterface;
using BireyKurum.Lib.CLib;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using System.ServiceModel;


namespace Tahsilat.Lib.CInterface
{
    [ServiceContract]
    public interface ISrvVeriTabaniSV
    {
        [OperationContract]
        String VtOlustur(VtOlusturType pType);

    }
}
