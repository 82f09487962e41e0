/*
 * Base for column descriptors. Every column has a name, a VeriTip, PK and NotNull flags and an
 * optional default. Size, ByteChar, precision, scale and timestamp settings stay protected, and
 * only the subclasses whose type uses them make them public.
 */
using System;
using System.Data.SqlClient;
using Kent.Common;
using System.Data.OleDb;

namespace BelmeRo.Lib.Vt
{
 public abstract class VtKolon
 {
  private string _default = null;

  public string ColumnName
  {
   get;
   set;
  }

  public VeriTip Tur
  {
   get;
   set;
  }

  protected Int32 Size
  {
   get;
   set;
  }

  protected StringTip? ByteChar
  {
   get;
   set;
  }

  protected Int32 Precision
  {
   get;
   set;
  }

  protected Int16 Scale
  {
   get;
   set;
  }

  public bool PK
  {
   get;
   set;
  }

  public bool NotNull
  {
   get;
   set;
  }

  /// <summary>
  /// Returns the default as a ready clause, so "0" gives "DEFAULT 0". When no default is set it
  /// returns an empty string, never null.
  /// </summary>
  public string Default
  {
   get
   {
    return _default != null ? ("DEFAULT " + this._default) : "";
   }
   set
   {
    this._default = value;
   }
  }

  protected Int16 TimeStampTip
  {
   get;
   set;
  }

  protected Int16 TimeStampZone
  {
   get;
   set;
  }
 }
}
