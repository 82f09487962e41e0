/*
 * Request types for the update checks: a single module by name, or the whole list with a flag for
 * system updates.
 */
using System.ServiceModel;
using BelmeRo.Lib.CIstek;

namespace BelmeRo.Lib.CInterface
{
    [System.Serializable()]
    public class CheckModulGType
    {
        public string ModulAd { get; set; }
        public ServisIstek Istek { get; set; }
    }

    [System.Serializable()]
    public class CheckModulListGType
    {
        public bool SystemUpdate { get; set; }
        public ServisIstek Istek { get; set; }
    }
}
