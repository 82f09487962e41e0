/*
 * CHAR column descriptor. Tur is fixed to CHAR, and Size and ByteChar are made public; both pass
 * straight through to the protected base storage without any range check.
 */
using System;
using System.Data.SqlClient;
using Kent.Common;
using System.Data.OleDb;

namespace BelmeRo.Lib.Vt
{
 public sealed class VtKolonChar : VtKolon
 {
  public VtKolonChar()
  {
   this.Tur = VeriTip.CHAR;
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

  public new StringTip? ByteChar
  {
   get
   {
    return base.ByteChar;
   }
   set
   {
    base.ByteChar = value;
   }
  }
 }
}
