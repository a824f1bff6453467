// Stand-in for the Jet OLE DB provider (System.Data.OleDb) over SQLite, since the Jet provider
// cannot run here. This file: OleDbParameter and OleDbParameterCollection. Parameters are bound
// by position; their names are kept but never used for binding.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

namespace System.Data.OleDb
{
    public sealed class OleDbParameter : DbParameter
    {
        private string _name = "";
        private object _value;
        private OleDbType _oleDbType = OleDbType.VarWChar;
        private bool _typeSet;
        private int _size;
        private byte _precision;
        private byte _scale;
        private ParameterDirection _direction = ParameterDirection.Input;
        private bool _isNullable;
        private string _sourceColumn = "";
        private DataRowVersion _sourceVersion = DataRowVersion.Current;
        private bool _sourceColumnNullMapping;

        public OleDbParameter()
        {
        }

        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public OleDbParameter(string name, OleDbType dataType)
        {
            ParameterName = name;
            OleDbType = dataType;
        }

        public OleDbParameter(string name, OleDbType dataType, int size)
            : this(name, dataType)
        {
            Size = size;
        }

        public OleDbParameter(string name, OleDbType dataType, int size, string srcColumn)
            : this(name, dataType, size)
        {
            SourceColumn = srcColumn;
        }

        public OleDbParameter(string parameterName, OleDbType dbType, int size, ParameterDirection direction,
            byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion,
            bool sourceColumnNullMapping, object value)
            : this(parameterName, dbType, size, sourceColumn)
        {
            Direction = direction;
            Precision = precision;
            Scale = scale;
            SourceVersion = sourceVersion;
            SourceColumnNullMapping = sourceColumnNullMapping;
            Value = value;
        }

        public override string ParameterName
        {
            get { return _name; }
            set { _name = value ?? ""; }
        }

        public override object Value
        {
            get { return _value; }
            set { _value = value; }
        }

        // Set explicitly, or else inferred from Value as OLE DB does.
        public OleDbType OleDbType
        {
            get
            {
                if (_typeSet)
                    return _oleDbType;
                if (_value == null || _value is DBNull)
                    return OleDbType.VarWChar;
                return JetTypes.FromClrType(_value.GetType());
            }
            set
            {
                _oleDbType = value;
                _typeSet = true;
            }
        }

        public override DbType DbType
        {
            get { return JetTypes.ToDbType(OleDbType); }
            set { OleDbType = JetTypes.FromDbType(value); }
        }

        public override void ResetDbType()
        {
            _typeSet = false;
        }

        public override int Size
        {
            get { return _size; }
            set { _size = value; }
        }

        public override byte Precision
        {
            get { return _precision; }
            set { _precision = value; }
        }

        public override byte Scale
        {
            get { return _scale; }
            set { _scale = value; }
        }

        public override ParameterDirection Direction
        {
            get { return _direction; }
            set { _direction = value; }
        }

        public override bool IsNullable
        {
            get { return _isNullable; }
            set { _isNullable = value; }
        }

        public override string SourceColumn
        {
            get { return _sourceColumn; }
            set { _sourceColumn = value ?? ""; }
        }

        public override DataRowVersion SourceVersion
        {
            get { return _sourceVersion; }
            set { _sourceVersion = value; }
        }

        public override bool SourceColumnNullMapping
        {
            get { return _sourceColumnNullMapping; }
            set { _sourceColumnNullMapping = value; }
        }

        public override string ToString()
        {
            return _name;
        }

        // The value handed to SQLite: null -> DBNull, decimal -> double (Jet stores Currency and
        // Decimal as numbers, SQLite would otherwise store text), enum -> its number, char ->
        // string. DateTime is passed on and stored by Mono.Data.Sqlite as ISO-8601 text.
        internal object BindValue()
        {
            object v = _value;
            if (v == null || v is DBNull)
                return DBNull.Value;
            if (v is decimal)
                return (double)(decimal)v;
            if (v is Enum)
                return Convert.ToInt64(v, System.Globalization.CultureInfo.InvariantCulture);
            if (v is char)
                return v.ToString();
            if (v is float)
                return (double)(float)v;
            if (v is DateTimeOffset)
                return ((DateTimeOffset)v).DateTime;
            return v;
        }
    }

    public sealed class OleDbParameterCollection : DbParameterCollection
    {
        private readonly List<OleDbParameter> _items = new List<OleDbParameter>();
        private readonly object _syncRoot = new object();

        internal OleDbParameterCollection()
        {
        }

        public override int Count
        {
            get { return _items.Count; }
        }

        public override object SyncRoot
        {
            get { return _syncRoot; }
        }

        public override bool IsFixedSize
        {
            get { return false; }
        }

        public override bool IsReadOnly
        {
            get { return false; }
        }

        public override bool IsSynchronized
        {
            get { return false; }
        }

        public new OleDbParameter this[int index]
        {
            get { return _items[index]; }
            set { _items[index] = Check(value); }
        }

        public new OleDbParameter this[string parameterName]
        {
            get { return _items[IndexOrThrow(parameterName)]; }
            set { _items[IndexOrThrow(parameterName)] = Check(value); }
        }

        public OleDbParameter Add(OleDbParameter value)
        {
            _items.Add(Check(value));
            return value;
        }

        public OleDbParameter Add(string parameterName, OleDbType oleDbType)
        {
            return Add(new OleDbParameter(parameterName, oleDbType));
        }

        public OleDbParameter Add(string parameterName, OleDbType oleDbType, int size)
        {
            return Add(new OleDbParameter(parameterName, oleDbType, size));
        }

        public OleDbParameter Add(string parameterName, OleDbType oleDbType, int size, string sourceColumn)
        {
            return Add(new OleDbParameter(parameterName, oleDbType, size, sourceColumn));
        }

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            return Add(new OleDbParameter(parameterName, value));
        }

        public override int Add(object value)
        {
            _items.Add(Check(value));
            return _items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object value in values)
                Check(value);
            foreach (object value in values)
                _items.Add((OleDbParameter)value);
        }

        public override void Clear()
        {
            _items.Clear();
        }

        public override bool Contains(object value)
        {
            return IndexOf(value) >= 0;
        }

        public override bool Contains(string value)
        {
            return IndexOf(value) >= 0;
        }

        public override void CopyTo(Array array, int index)
        {
            ((ICollection)_items).CopyTo(array, index);
        }

        public override IEnumerator GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        public override int IndexOf(object value)
        {
            OleDbParameter p = value as OleDbParameter;
            return p == null ? -1 : _items.IndexOf(p);
        }

        public override int IndexOf(string parameterName)
        {
            for (int i = 0; i < _items.Count; i++)
            {
                if (string.Equals(_items[i].ParameterName, parameterName, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        public override void Insert(int index, object value)
        {
            _items.Insert(index, Check(value));
        }

        public override void Remove(object value)
        {
            int index = IndexOf(value);
            if (index < 0)
                throw new ArgumentException("The parameter is not contained by this OleDbParameterCollection.");
            _items.RemoveAt(index);
        }

        public override void RemoveAt(int index)
        {
            _items.RemoveAt(index);
        }

        public override void RemoveAt(string parameterName)
        {
            _items.RemoveAt(IndexOrThrow(parameterName));
        }

        protected override DbParameter GetParameter(int index)
        {
            return _items[index];
        }

        protected override DbParameter GetParameter(string parameterName)
        {
            return _items[IndexOrThrow(parameterName)];
        }

        protected override void SetParameter(int index, DbParameter value)
        {
            _items[index] = Check(value);
        }

        protected override void SetParameter(string parameterName, DbParameter value)
        {
            _items[IndexOrThrow(parameterName)] = Check(value);
        }

        private int IndexOrThrow(string parameterName)
        {
            int index = IndexOf(parameterName);
            if (index < 0)
                throw new IndexOutOfRangeException("An OleDbParameter with ParameterName '" + parameterName + "' is not contained by this OleDbParameterCollection.");
            return index;
        }

        private static OleDbParameter Check(object value)
        {
            if (value == null)
                throw new ArgumentNullException("value");
            OleDbParameter p = value as OleDbParameter;
            if (p == null)
                throw new InvalidCastException("The OleDbParameterCollection only accepts non-null OleDbParameter type objects, not " + value.GetType().Name + " objects.");
            return p;
        }
    }
}
