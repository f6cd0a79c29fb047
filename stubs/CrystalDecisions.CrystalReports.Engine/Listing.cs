// Stand-in for Crystal Reports (see ReportDocument.cs): turns parameter values and data-source rows into
// the text of the JSON listing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace CrystalDecisions.CrystalReports.Engine
{
    internal static class Listing
    {
        internal static string Value(object val)
        {
            if (val == null || val is DBNull) return null;
            if (val is string) return (string)val;
            if (val is DateTime) return ((DateTime)val).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            if (val is byte[]) return "<" + ((byte[])val).Length + " bytes>";
            if (val is Image) return "<image " + ((Image)val).Width + "x" + ((Image)val).Height + ">";
            if (val is IFormattable) return ((IFormattable)val).ToString(null, CultureInfo.InvariantCulture);
            if (val is IEnumerable)
            {
                var parts = new List<string>();
                foreach (object o in (IEnumerable)val) parts.Add(Value(o));
                return "[" + string.Join(", ", parts) + "]";
            }
            return val.ToString();
        }

        /// <summary>A data-source row as (field, value) pairs: a DataRow's columns, or an object's public properties.</summary>
        internal static List<KeyValuePair<string, string>> Row(object item)
        {
            var row = new List<KeyValuePair<string, string>>();
            if (item == null) return row;
            var dataRow = item as DataRow ?? (item is DataRowView ? ((DataRowView)item).Row : null);
            if (dataRow != null)
            {
                foreach (DataColumn c in dataRow.Table.Columns)
                    row.Add(new KeyValuePair<string, string>(c.ColumnName, Value(dataRow[c])));
                return row;
            }
            Type t = item.GetType();
            if (t.IsPrimitive || t.IsEnum || item is string || item is decimal || item is DateTime)
            {
                row.Add(new KeyValuePair<string, string>("value", Value(item)));
                return row;
            }
            foreach (PropertyInfo p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!p.CanRead || p.GetIndexParameters().Length > 0) continue;
                string text;
                try { text = Value(p.GetValue(item, null)); }
                catch (Exception ex) { text = "<error: " + (ex.InnerException ?? ex).Message + ">"; }
                row.Add(new KeyValuePair<string, string>(p.Name, text));
            }
            return row;
        }

        internal static string Object(List<KeyValuePair<string, string>> pairs)
        {
            var sb = new StringBuilder("{");
            for (int i = 0; i < pairs.Count; i++)
                sb.Append(i == 0 ? "" : ", ").Append(Quote(pairs[i].Key)).Append(": ").Append(Quote(pairs[i].Value));
            return sb.Append("}").ToString();
        }

        internal static string Quote(string s)
        {
            if (s == null) return "null";
            var sb = new StringBuilder("\"");
            foreach (char c in s)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    default:
                        if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4"));
                        else sb.Append(c);
                        break;
                }
            }
            return sb.Append('"').ToString();
        }
    }
}
