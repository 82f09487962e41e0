/*
 * Declares two enums: the modes passed to VtDorlezaId, and insert, update and delete codes.
 */
using System.Web;
using BelmeRo.Lib.CLib;
using Kent.Common;

namespace BelmeRo.WS.Vt
{
    public enum KentIdIslemTuru
    {
        IdArttirKeyYok = 0,

        IdSabitKeyYok = 1,

        IdArttirKeyArttir = 2,

        IdArttirKeySabit = 3,

    }

    /// <summary>
    /// Update is 2 and Delete is 3, which differs from the declaration order.
    /// </summary>
    public enum VtIslemTur
    {
        Insert = 1,
        Delete = 3,
        Update = 2
    }
}
