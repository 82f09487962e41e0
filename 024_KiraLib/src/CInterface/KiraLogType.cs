using System;
using System.Data;
using BelmeRo.Lib.CIstek;

namespace Kira.Lib.CInterface
{
    /// <summary>
    /// Record history of one rent declaration: the declaration is chosen by BeyanId and the
    /// result tables come back in Data.
    /// </summary>
    [Serializable]
    public class KiraLogType
    {
        public long BeyanId = 0;
        public DataSet Data = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();
    }
}
