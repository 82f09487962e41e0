/*
 * Declares an internal class TebligatModulAciklamaCL that has no members.
 */
namespace Tebligat.Lib.CLib
{
    class TebligatModulAciklamaCL
    {
    }
}
