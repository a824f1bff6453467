using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using NorbeMex._2008.core.dataBase;

namespace NorbeMex._2008.core.form
{
    /// <summary>
    /// The alarm dialogs bind their text boxes to a BanksRow / ConBanksRow. Mono's Binding reads
    /// the row through its typed properties, which throw StrongTypingException for an empty
    /// column (a new bank has no alarm limits yet; banks made without SG have no SG limits), and
    /// Mono does not swallow that as .NET does. Registered once, this describes the two row types
    /// by their columns instead: an empty column reads as DBNull (an empty box) and an empty box
    /// is stored as DBNull.
    /// </summary>
    static class BankRowBinding
    {
        private static readonly object _lock = new object();
        private static bool _registered;

        public static void Register()
        {
            lock (_lock)
            {
                if (_registered) return;
                _registered = true;
                Add(typeof(RepositoryDataSet.BanksRow), new RepositoryDataSet.BanksDataTable());
                Add(typeof(RepositoryDataSet.ConBanksRow), new RepositoryDataSet.ConBanksDataTable());
            }
        }

        private static void Add(Type rowType, DataTable template)
        {
            TypeDescriptionProvider parent = TypeDescriptor.GetProvider(rowType);
            TypeDescriptor.AddProvider(new ColumnDescriptionProvider(parent, template), rowType);
        }

        private class ColumnDescriptionProvider : TypeDescriptionProvider
        {
            private readonly DataTable _template;

            public ColumnDescriptionProvider(TypeDescriptionProvider parent, DataTable template)
                : base(parent)
            {
                _template = template;
            }

            public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
            {
                return new ColumnTypeDescriptor(base.GetTypeDescriptor(objectType, instance), _template);
            }
        }

        private class ColumnTypeDescriptor : CustomTypeDescriptor
        {
            private readonly DataTable _template;

            public ColumnTypeDescriptor(ICustomTypeDescriptor parent, DataTable template)
                : base(parent)
            {
                _template = template;
            }

            public override PropertyDescriptorCollection GetProperties()
            {
                return GetProperties(null);
            }

            public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
            {
                List<PropertyDescriptor> list = new List<PropertyDescriptor>();
                foreach (DataColumn column in _template.Columns)
                {
                    list.Add(new ColumnPropertyDescriptor(column));
                }
                // the row's other properties (RowState, Table...) stay as they are
                foreach (PropertyDescriptor pd in base.GetProperties(attributes))
                {
                    if (!_template.Columns.Contains(pd.Name)) list.Add(pd);
                }
                return new PropertyDescriptorCollection(list.ToArray(), true);
            }
        }

        private class ColumnPropertyDescriptor : PropertyDescriptor
        {
            private readonly string _columnName;
            private readonly Type _type;

            public ColumnPropertyDescriptor(DataColumn column)
                : base(column.ColumnName, null)
            {
                _columnName = column.ColumnName;
                _type = column.DataType;
            }

            public override Type ComponentType { get { return typeof(DataRow); } }
            public override bool IsReadOnly { get { return false; } }
            public override Type PropertyType { get { return _type; } }
            public override bool CanResetValue(object component) { return true; }
            public override bool ShouldSerializeValue(object component) { return false; }

            public override object GetValue(object component)
            {
                DataRow row = (DataRow)component;
                return row[_columnName];
            }

            public override void SetValue(object component, object value)
            {
                DataRow row = (DataRow)component;
                row[_columnName] = (value == null) ? DBNull.Value : value;
                OnValueChanged(component, EventArgs.Empty);
            }

            public override void ResetValue(object component)
            {
                SetValue(component, DBNull.Value);
            }
        }
    }
}
