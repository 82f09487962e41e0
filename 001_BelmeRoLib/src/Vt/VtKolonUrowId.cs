/*
 * UROWID column descriptor whose public Size is capped at 4000 both when set and when read. For
 * example, 5000 is stored as 4000.
 */
using System;
using System.Data.SqlClient;
using Kent.Common;
using System.Data.OleDb;

namespace BelmeRo.Lib.Vt
{
 public sealed class VtKolonUrowId : VtKolon
 {
  public VtKolonUrowId()
  {
   this.Tur = VeriTip.UROWID;
  }

  public new Int32 Size
  {
   get
   {
    return base.Size >= 4000 ? 4000 : base.Size;
   }
   set
   {
    base.Size = value >= 4000 ? 4000 : value;
   }
  }
 }
}
