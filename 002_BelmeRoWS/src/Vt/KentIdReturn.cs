/*
 * Holds a result from VtIslem.VtDorlezaId; callers in these services read its PkValue.
 */
using System;
using System.Web;

namespace BelmeRo.WS.Vt
{
    public class KentIdReturn
    {
        public Int64 PkValue { get; set; }
        public object UiValue { get; set; }
    }
}
