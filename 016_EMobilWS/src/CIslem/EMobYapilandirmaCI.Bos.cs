using BelmeRo.Lib.CIstek;
using EMobil.Lib.CInterface;

namespace EMobil.WS.CIslem
{
    /// <summary>
    /// Declares no members, so it carries no state or behaviour of its own.
    /// </summary>
    public partial class EMobYapilandirmaCI
    {

    }
}
