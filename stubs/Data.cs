// Stand-in for DevExpress, which no package registry serves: the data enums, and the grid's row filter
// and sort, which evaluate System.Data DataView expressions over the list rows.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace DevExpress.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
    public enum ColumnSortOrder { None, Ascending, Descending }

    /// <summary>Filters and sorts list rows by copying the fields used into a DataTable.</summary>
    internal static class RowQuery
    {
        internal sealed class Field { public string Name; public Type Type; public Func<int, object> Get; }

        private const string IndexColumn = "\u0001row";
        internal static string Quote(string name) => "[" + name.Replace("\\", "\\\\").Replace("]", "\\]") + "]";

        /// <summary>The list indexes of the rows passing the filter, in (stable) sort order.</summary>
        internal static int[] Run(int count, IList<Field> fields, string filter, string sort)
        {
            var table = new DataTable { Locale = CultureInfo.CurrentCulture };
            foreach (Field f in fields) table.Columns.Add(f.Name, f.Type);
            DataColumn index = table.Columns.Add(IndexColumn, typeof(int));
            var values = new object[fields.Count + 1];
            table.BeginLoadData();
            for (int i = 0; i < count; i++)
            {
                for (int k = 0; k < fields.Count; k++) values[k] = ToCell(fields[k].Get(i), fields[k].Type);
                values[fields.Count] = i;
                table.Rows.Add(values);
            }
            table.EndLoadData();
            string order = (sort == "" ? "" : sort + ", ") + Quote(IndexColumn);
            DataView view;
            try { view = new DataView(table, filter, order, DataViewRowState.CurrentRows); }
            catch (Exception ex) // an invalid filter shows every row, like an empty one
            {
                System.Diagnostics.Trace.WriteLine("Grid filter '" + filter + "' ignored: " + ex.Message);
                view = new DataView(table, "", order, DataViewRowState.CurrentRows);
            }
            var result = new int[view.Count];
            for (int i = 0; i < result.Length; i++) result[i] = (int)view[i].Row[index];
            return result;
        }

        private static object ToCell(object value, Type type)
        {
            if (value == null || value is DBNull) return DBNull.Value;
            if (type == typeof(string)) return value.ToString();
            try { return Convert.ChangeType(value, type, CultureInfo.InvariantCulture); }
            catch (Exception) { return DBNull.Value; }
        }

        // The DataTable column type for values of a type: numbers, dates and booleans keep theirs, the rest compare as text.
        internal static Type ColumnType(Type type)
        {
            type = type == null ? typeof(string) : Nullable.GetUnderlyingType(type) ?? type;
            return (type.IsPrimitive && type != typeof(char) && type != typeof(IntPtr) && type != typeof(UIntPtr)) || type == typeof(decimal) || type == typeof(DateTime) ? type : typeof(string);
        }

        internal static Type ColumnType(UnboundColumnType type) =>
            type == UnboundColumnType.Integer ? typeof(int) : type == UnboundColumnType.Decimal ? typeof(decimal)
            : type == UnboundColumnType.DateTime ? typeof(DateTime) : type == UnboundColumnType.Boolean ? typeof(bool) : typeof(string);
    }
}
