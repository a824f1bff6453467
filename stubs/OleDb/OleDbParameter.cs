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
        private string _sourceColumn = "";

        public OleDbParameter()
        {
            Direction = ParameterDirection.Input;
            SourceVersion = DataRowVersion.Current;
        }

        public OleDbParameter(string name, object value)
            : this()
        {
            ParameterName = name;
            Value = value;
        }

        public OleDbParameter(string name, OleDbType dataType, int size, string srcColumn)
            : this()
        {
            ParameterName = name;
            OleDbType = dataType;
            Size = size;
            SourceColumn = srcColumn;
        }

        // Precision and scale are left out: binding goes by the value alone (BindValue).
        public OleDbParameter(string parameterName, OleDbType dbType, int size, ParameterDirection direction,
            byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion,
            bool sourceColumnNullMapping, object value)
            : this(parameterName, dbType, size, sourceColumn)
        {
            Direction = direction;
            SourceVersion = sourceVersion;
            SourceColumnNullMapping = sourceColumnNullMapping;
            Value = value;
        }

        public override string ParameterName { get; set; }

        public override object Value { get; set; }

        // Kept as given; SQLite binds by the value's own type, so neither type is read.
        public OleDbType OleDbType { get; set; }

        /// <summary>
        /// In this stub DbType is stored apart from OleDbType. In System.Data.OleDb, setting either
        /// one also changes the other.
        /// </summary>
        public override DbType DbType { get; set; }

        /// <summary>
        /// This body is empty in the stub. In System.Data.OleDb, ResetDbType returns the
        /// parameter's type to the one inferred from its value.
        /// </summary>
        public override void ResetDbType()
        {
        }

        public override int Size { get; set; }

        public override ParameterDirection Direction { get; set; }

        public override bool IsNullable { get; set; }

        public override string SourceColumn
        {
            get { return _sourceColumn; }
            set { _sourceColumn = value ?? ""; }
        }

        public override DataRowVersion SourceVersion { get; set; }

        public override bool SourceColumnNullMapping { get; set; }

        // The value handed to SQLite: null -> DBNull, decimal -> double (Jet stores Currency and
        // Decimal as numbers, SQLite would otherwise store text). DateTime is passed on and stored
        // by Mono.Data.Sqlite as ISO-8601 text.
        internal object BindValue()
        {
            object v = Value;
            if (v == null)
                return DBNull.Value;
            if (v is decimal)
                return (double)(decimal)v;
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

        public new OleDbParameter this[int index]
        {
            get { return _items[index]; }
        }

        public OleDbParameter Add(OleDbParameter value)
        {
            _items.Add(Check(value));
            return value;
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

        /// <summary>
        /// Only null and values that are not an OleDbParameter are refused here.
        /// System.Data.OleDb's collection also throws ArgumentException when a parameter already
        /// belongs to another collection.
        /// </summary>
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
