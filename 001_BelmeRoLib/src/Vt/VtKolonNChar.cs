/*
 * NCHAR column descriptor. Only Size is made public, without a ByteChar setting and without a
 * range check.
 */
using System;
using System.Data.SqlClient;
using Kent.Common;
using System.Data.OleDb;

namespace BelmeRo.Lib.Vt
{
 public sealed class VtKolonNChar : VtKolon
 {
  public VtKolonNChar()
  {
   this.Tur = VeriTip.NCHAR;
  }

  public new Int32 Size
  {
   get
   {
    return base.Size;
   }
   set
   {
    base.Size = value;
   }
  }
 }
}
