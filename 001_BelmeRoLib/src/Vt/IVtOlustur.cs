/*
 * Gives the database-creation text and the list of VtObje it prepares.
 */
using System.Collections.Generic;

namespace BelmeRo.Lib.Vt
{
    public interface IVtOlustur
    {
        string GetVtOlustur();
        List<VtObje> GetVtHazirla { get; }
    }
}
