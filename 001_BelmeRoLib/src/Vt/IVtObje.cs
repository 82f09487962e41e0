/*
 * Implemented by anything that can describe itself as a VtObje.
 */
namespace BelmeRo.Lib.Vt
{
    public interface IVtObje
    {
        VtObje DorlezaVtObje();
    }
}
