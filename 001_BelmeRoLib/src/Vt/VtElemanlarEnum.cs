/*
 * VeriTip lists Oracle column data types numbered 0 to 25. VtIndexTur tells plain indexes from
 * unique ones, and VtKisitlamaTur names check, foreign key and unique constraints.
 */
namespace BelmeRo.Lib.Vt
{
    public enum VeriTip
    {
        VARCHAR2 = 0,
        CHAR = 1,
        NUMBER = 2,
        INTEGER = 3,
        DATE = 4,
        LONG = 5,
        LONG_RAW = 6,
        RAW = 7,
        NVARCHAR2 = 8,
        ROWID = 9,
        NCHAR = 10,
        MLSLABEL = 11,
        CLOB = 12,
        NCLOB = 13,
        BLOB = 14,
        BFILE = 15,
        FLOAT = 16,
        UROWID = 17,
        BINARY_DOUBLE = 18,
        BINARY_FLOAT = 19,
        URITYPE = 20,
        TIMESTAMP = 21,
        // INTERVAL and the TIMESTAMP variants with a time zone.
        Interval = 22,
        TimestampLocalTimeZone = 23,
        TimestampWithLocalTimeZone = 24,
        TimestampWithTimeZone = 25
    }

    public enum VtIndexTur
    {
        INDEX = 0,
        UNIQUE_INDEX = 1
    }

    public enum VtKisitlamaTur
    {
        Check = 0,
        ForeignKey = 1,
        Unique = 2
    }
}
