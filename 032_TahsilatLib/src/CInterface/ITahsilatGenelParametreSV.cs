/*
 * WCF contract with one operation that takes a command string and a TahsilatGenelParametreType and
 * returns that type.
 */
using System;
using BireyKurum.Lib.CInterface;
using SabitTanitimlar.Lib.CInterface;
using System.ServiceModel;
using Tahsilat.Lib.CLib;

namespace Tahsilat.Lib.CInterface
{
    [ServiceContract]
    public interface ITahsilatGenelParametreSV
    {
        [OperationContract]
        TahsilatGenelParametreType Islem(String komut, TahsilatGenelParametreType pType);

    }
}
