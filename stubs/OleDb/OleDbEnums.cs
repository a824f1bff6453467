// Stand-in for the Jet OLE DB provider (System.Data.OleDb) over SQLite, since the Jet provider
// cannot run here. This file: OleDbType, OleDbSchemaGuid and the mapping between SQLite column
// declarations, CLR types and OleDbType used by the schema tables and parameters.
using System;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Empty = 0,
        SmallInt = 2,
        Integer = 3,
        Single = 4,
        Double = 5,
        Currency = 6,
        Date = 7,
        BSTR = 8,
        Error = 10,
        Boolean = 11,
        Variant = 12,
        Decimal = 14,
        TinyInt = 16,
        UnsignedTinyInt = 17,
        UnsignedSmallInt = 18,
        UnsignedInt = 19,
        BigInt = 20,
        UnsignedBigInt = 21,
        Guid = 72,
        Binary = 128,
        Char = 129,
        WChar = 130,
        Numeric = 131,
        DBDate = 133,
        DBTime = 134,
        DBTimeStamp = 135,
        VarChar = 200,
        LongVarChar = 201,
        VarWChar = 202,
        LongVarWChar = 203,
        VarBinary = 204,
        LongVarBinary = 205,
    }

    public sealed class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
        public static readonly Guid Columns = new Guid("c8b52214-5cf3-11ce-ade5-00aa0044773d");

        private OleDbSchemaGuid()
        {
        }
    }

    internal static class JetTypes
    {
        // Maps an SQLite declared column type (as written in the Jet DDL) to the OleDbType Jet
        // would report for it. Matching is by keyword, like SQLite's own affinity rules.
        internal static OleDbType FromDeclaredType(string declared)
        {
            string t = (declared ?? "").Trim().ToUpperInvariant();
            if (t.Length == 0)
                return OleDbType.Variant;
            if (t.Contains("SMALLINT") || t == "SHORT")
                return OleDbType.SmallInt;
            if (t.Contains("TINYINT") || t == "BYTE")
                return OleDbType.UnsignedTinyInt;
            if (t.Contains("INT") || t == "LONG" || t == "COUNTER" || t == "AUTOINCREMENT")
                return OleDbType.Integer;
            if (t.Contains("CHAR") || t.Contains("TEXT") || t.Contains("CLOB") || t == "STRING" || t == "MEMO")
                return OleDbType.WChar;
            if (t.Contains("DATE") || t.Contains("TIME"))
                return OleDbType.Date;
            if (t == "BIT" || t.StartsWith("BOOL") || t == "YESNO" || t == "LOGICAL")
                return OleDbType.Boolean;
            if (t == "CURRENCY" || t == "MONEY")
                return OleDbType.Currency;
            if (t.StartsWith("DECIMAL") || t.StartsWith("NUMERIC"))
                return OleDbType.Numeric;
            if (t == "REAL" || t == "SINGLE")
                return OleDbType.Single;
            if (t.Contains("FLOA") || t.Contains("DOUB") || t == "NUMBER")
                return OleDbType.Double;
            if (t.Contains("GUID") || t == "UNIQUEIDENTIFIER")
                return OleDbType.Guid;
            if (t.Contains("BLOB") || t.Contains("BINARY") || t == "IMAGE" || t == "OLEOBJECT")
                return OleDbType.LongVarBinary;
            return OleDbType.Variant;
        }

        internal static OleDbType FromClrType(Type type)
        {
            if (type == null || type == typeof(DBNull))
                return OleDbType.Variant;
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean: return OleDbType.Boolean;
                case TypeCode.Byte: return OleDbType.UnsignedTinyInt;
                case TypeCode.SByte: return OleDbType.TinyInt;
                case TypeCode.Int16: return OleDbType.SmallInt;
                case TypeCode.UInt16: return OleDbType.UnsignedSmallInt;
                case TypeCode.Int32: return OleDbType.Integer;
                case TypeCode.UInt32: return OleDbType.UnsignedInt;
                case TypeCode.Int64: return OleDbType.BigInt;
                case TypeCode.UInt64: return OleDbType.UnsignedBigInt;
                case TypeCode.Single: return OleDbType.Single;
                case TypeCode.Double: return OleDbType.Double;
                case TypeCode.Decimal: return OleDbType.Decimal;
                case TypeCode.DateTime: return OleDbType.Date;
                case TypeCode.String: return OleDbType.VarWChar;
                case TypeCode.Char: return OleDbType.WChar;
            }
            if (type == typeof(Guid))
                return OleDbType.Guid;
            if (type == typeof(byte[]))
                return OleDbType.VarBinary;
            if (type.IsEnum)
                return FromClrType(Enum.GetUnderlyingType(type));
            return OleDbType.Variant;
        }

        internal static DbType ToDbType(OleDbType type)
        {
            switch (type)
            {
                case OleDbType.SmallInt: return DbType.Int16;
                case OleDbType.Integer: return DbType.Int32;
                case OleDbType.Single: return DbType.Single;
                case OleDbType.Double: return DbType.Double;
                case OleDbType.Currency: return DbType.Currency;
                case OleDbType.Date:
                case OleDbType.DBTimeStamp: return DbType.DateTime;
                case OleDbType.DBDate: return DbType.Date;
                case OleDbType.DBTime: return DbType.Time;
                case OleDbType.Boolean: return DbType.Boolean;
                case OleDbType.Decimal:
                case OleDbType.Numeric: return DbType.Decimal;
                case OleDbType.TinyInt: return DbType.SByte;
                case OleDbType.UnsignedTinyInt: return DbType.Byte;
                case OleDbType.UnsignedSmallInt: return DbType.UInt16;
                case OleDbType.UnsignedInt: return DbType.UInt32;
                case OleDbType.BigInt: return DbType.Int64;
                case OleDbType.UnsignedBigInt: return DbType.UInt64;
                case OleDbType.Guid: return DbType.Guid;
                case OleDbType.Binary:
                case OleDbType.VarBinary:
                case OleDbType.LongVarBinary: return DbType.Binary;
                case OleDbType.Char:
                case OleDbType.VarChar:
                case OleDbType.LongVarChar: return DbType.AnsiString;
                case OleDbType.BSTR:
                case OleDbType.WChar:
                case OleDbType.VarWChar:
                case OleDbType.LongVarWChar: return DbType.String;
                default: return DbType.Object;
            }
        }

        internal static OleDbType FromDbType(DbType type)
        {
            switch (type)
            {
                case DbType.AnsiString: return OleDbType.VarChar;
                case DbType.AnsiStringFixedLength: return OleDbType.Char;
                case DbType.String: return OleDbType.VarWChar;
                case DbType.StringFixedLength: return OleDbType.WChar;
                case DbType.Binary: return OleDbType.VarBinary;
                case DbType.Boolean: return OleDbType.Boolean;
                case DbType.Byte: return OleDbType.UnsignedTinyInt;
                case DbType.SByte: return OleDbType.TinyInt;
                case DbType.Int16: return OleDbType.SmallInt;
                case DbType.UInt16: return OleDbType.UnsignedSmallInt;
                case DbType.Int32: return OleDbType.Integer;
                case DbType.UInt32: return OleDbType.UnsignedInt;
                case DbType.Int64: return OleDbType.BigInt;
                case DbType.UInt64: return OleDbType.UnsignedBigInt;
                case DbType.Single: return OleDbType.Single;
                case DbType.Double: return OleDbType.Double;
                case DbType.Currency: return OleDbType.Currency;
                case DbType.Decimal:
                case DbType.VarNumeric: return OleDbType.Decimal;
                case DbType.Date: return OleDbType.DBDate;
                case DbType.Time: return OleDbType.DBTime;
                case DbType.DateTime:
                case DbType.DateTime2:
                case DbType.DateTimeOffset: return OleDbType.Date;
                case DbType.Guid: return OleDbType.Guid;
                default: return OleDbType.Variant;
            }
        }
    }
}
