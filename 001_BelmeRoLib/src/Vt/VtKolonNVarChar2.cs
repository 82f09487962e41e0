/*
 * NVARCHAR2 column descriptor. Only Size is made public and passed through unchecked; no ByteChar
 * setting is offered.
 */
using System;
using System.Data.SqlClient;
using Kent.Common;
using System.Data.OleDb;

namespace BelmeRo.Lib.Vt
{
 public sealed class VtKolonNVarChar2 : VtKolon
 {
  public VtKolonNVarChar2()
  {
   this.Tur = VeriTip.NVARCHAR2;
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
