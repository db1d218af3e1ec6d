// Part of the GIS host stand-in: deep copies of host objects (symbol clones,
// clipboard streams, template instances) and the template file's text form, in which each
// object is written as "@id Type" followed by "field = value" lines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;

namespace GeoStarCore
{
    public static class ObjectGraph
    {
        class RefEq : IEqualityComparer<object>
        {
            public new bool Equals(object a, object b) { return ReferenceEquals(a, b); }
            public int GetHashCode(object o) { return RuntimeHelpers.GetHashCode(o); }
        }
        public static Dictionary<object, object> NewCopies() { return new Dictionary<object, object>(new RefEq()); }

        static IEnumerable<FieldInfo> Fields(Type t)
        {
            for (; t != null && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsNotSerialized && !typeof(Delegate).IsAssignableFrom(f.FieldType)) yield return f;
        }
        static string Short(string field) { return field.StartsWith("<") ? field.Substring(1, field.IndexOf('>') - 1) : field; }
        static bool IsValue(object o) { return o == null || o is string || o.GetType().IsPrimitive || o.GetType().IsEnum || o is System.Drawing.Image; }

        /// <summary>Deep copy; copies already made (or seeded) are reused, shared objects are kept.</summary>
        public static object Copy(object o, Dictionary<object, object> copies, Func<object, bool> shared = null)
        {
            if (IsValue(o)) return o;
            copies = copies ?? NewCopies();
            object c;
            if (copies.TryGetValue(o, out c)) return c;
            if (shared != null && shared(o)) return o;
            var t = o.GetType();
            if (o is Array a)
            {
                var na = Array.CreateInstance(t.GetElementType(), a.Length);
                copies[o] = na;
                for (int i = 0; i < a.Length; i++) na.SetValue(Copy(a.GetValue(i), copies, shared), i);
                return na;
            }
            if (o is IList list)
            {
                var nl = (IList)Activator.CreateInstance(t);
                copies[o] = nl;
                foreach (var x in list) nl.Add(Copy(x, copies, shared));
                return nl;
            }
            var n = FormatterServices.GetUninitializedObject(t);
            copies[o] = n;
            foreach (var f in Fields(t)) f.SetValue(n, Copy(f.GetValue(o), copies, shared));
            return n;
        }

        public static string Save(object root)
        {
            var ids = NewCopies();
            var order = new List<object>();
            Func<object, Type, string> val = null;
            val = (v, declared) =>
            {
                if (v == null) return "~";
                if (v is string s) return "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "\\n").Replace("\r", "") + "\"";
                if (v is bool b) return b ? "true" : "false";
                var t = v.GetType();
                if (t.IsEnum) return v.ToString();
                if (t.IsPrimitive)
                {
                    string txt = v is double d ? d.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(v, CultureInfo.InvariantCulture);
                    return t == declared ? txt : t.Name + ":" + txt;
                }
                if (v is IList items)
                {
                    Type e = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
                    return (t == declared ? "" : t.Name + ":") + "[" + string.Join(" ", items.Cast<object>().Select(x => val(x, e))) + "]";
                }
                object id;
                if (!ids.TryGetValue(v, out id)) { ids[v] = id = order.Count + 1; order.Add(v); }
                return "@" + id;
            };
            val(root, null);
            var sb = new StringBuilder();
            for (int i = 0; i < order.Count; i++)
            {
                sb.Append('@').Append(i + 1).Append(' ').AppendLine(order[i].GetType().Name);
                foreach (var f in Fields(order[i].GetType()))
                    sb.Append("  ").Append(Short(f.Name)).Append(" = ").AppendLine(val(f.GetValue(order[i]), f.FieldType));
            }
            return sb.ToString();
        }

        /// <summary>Reads the text form back; fields a file leaves out keep their constructor value.</summary>
        public static object Load(string text)
        {
            var objs = new Dictionary<int, object>();
            var pending = new List<Tuple<object, string, string>>();
            object cur = null;
            foreach (var raw in text.Split('\n'))
            {
                string line = raw.Trim();
                if (line == "" || line[0] == '#') continue;
                if (line[0] == '@')
                {
                    var head = line.Substring(1).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    var type = typeof(ObjectGraph).Assembly.GetType("GeoStarCore." + head[1], true);
                    objs[int.Parse(head[0])] = cur = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                        ? Activator.CreateInstance(type, true) : FormatterServices.GetUninitializedObject(type);
                    continue;
                }
                int eq = line.IndexOf('=');
                if (eq < 0 || cur == null) throw new FormatException(line);
                pending.Add(Tuple.Create(cur, line.Substring(0, eq).Trim(), line.Substring(eq + 1).Trim()));
            }
            foreach (var p in pending)
            {
                var f = Fields(p.Item1.GetType()).FirstOrDefault(x => Short(x.Name) == p.Item2);
                if (f == null) throw new FormatException(p.Item2);
                int pos = 0;
                f.SetValue(p.Item1, Parse(p.Item3, ref pos, f.FieldType, objs));
            }
            return objs[1];
        }

        static object Parse(string s, ref int pos, Type target, Dictionary<int, object> objs)
        {
            while (s[pos] == ' ') pos++;
            int k = pos;
            while (k < s.Length && (char.IsLetterOrDigit(s[k]) || s[k] == '[' || s[k] == ']')) k++;
            if (k > pos && k < s.Length && s[k] == ':') { target = Type.GetType("System." + s.Substring(pos, k - pos)); pos = k + 1; }
            char c = s[pos];
            if (c == '~') { pos++; return null; }
            if (c == '"')
            {
                var sb = new StringBuilder();
                for (pos++; s[pos] != '"'; pos++)
                    sb.Append(s[pos] != '\\' ? s[pos] : s[++pos] == 'n' ? '\n' : s[pos]);
                pos++;
                return sb.ToString();
            }
            if (c == '[')
            {
                Type e = target.IsArray ? target.GetElementType() : target.IsGenericType ? target.GetGenericArguments()[0] : typeof(object);
                var items = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(e));
                for (pos++; ; )
                {
                    while (s[pos] == ' ') pos++;
                    if (s[pos] == ']') { pos++; break; }
                    items.Add(Parse(s, ref pos, e, objs));
                }
                if (!target.IsArray) return items;
                var arr = Array.CreateInstance(e, items.Count);
                items.CopyTo(arr, 0);
                return arr;
            }
            int start = pos;
            while (pos < s.Length && s[pos] != ' ' && s[pos] != ']') pos++;
            string tok = s.Substring(start, pos - start);
            if (c == '@') return objs[int.Parse(tok.Substring(1))];
            if (target.IsEnum) return Enum.Parse(target, tok);
            if (target == typeof(object)) target = typeof(double);
            return Convert.ChangeType(tok, target, CultureInfo.InvariantCulture);
        }
    }
}
