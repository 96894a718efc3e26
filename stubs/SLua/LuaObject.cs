// Stand-in for SLua's LuaObject: type registration and the push/check family the bindings call, written from those calls, on KeraLua's Lua 5.4.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using KeraLua;
using LuaInterface;
using UnityEngine;

namespace SLua
{
    /// <summary>
    /// C# objects go to Lua as userdata with the metatable of their type (or of the nearest
    /// registered base type); arrays go as tables. An object whose type has no binding, and a bound
    /// one for members its binding lacks, reaches its public members by reflection. Lua values come back as checkType asks or with
    /// an "arg N expect T, got X" error. A destroyed UnityEngine.Object reads as nil/null.
    /// </summary>
    public class LuaObject
    {
        static Lua S(IntPtr l) { return Lua.FromIntPtr(l); }

        // ---- registration: getTypeTable, addMember..., createTypeMetatable ----

        /// <summary>Pushes the registration record of a type; addMember fills it, createTypeMetatable consumes it.</summary>
        public static void getTypeTable(IntPtr l, string name)
        {
            var s = S(l);
            s.NewTable();
            s.PushString(name);
            s.SetField(-2, "name");
            foreach (string part in new[] { "im", "sm", "ig", "is", "sg", "ss" })
            {
                s.NewTable();
                s.SetField(-2, part);
            }
        }

        /// <summary>Pushes the table at the enum's dotted name, made if missing.</summary>
        public static void getEnumTable(IntPtr l, string name)
        {
            S(l).PushString(name);
            LuaState.get(l).rtCall(l, "path", 1, 1);
        }

        public static void addMember(IntPtr l, int value, string name)
        {
            var s = S(l);
            s.PushInteger(value);
            s.SetField(-2, name);
        }

        /// <summary>A method; a name ending in "_s" is static (on the class table, under the name without it).</summary>
        public static void addMember(IntPtr l, LuaCSFunction f)
        {
            string name = f.Method.Name;
            if (name.EndsWith("_s")) addTo(l, "sm", name.Substring(0, name.Length - 2), f);
            else addTo(l, "im", name, f);
        }

        public static void addMember(IntPtr l, string name, LuaCSFunction get, LuaCSFunction set, bool instance)
        {
            if (get != null) addTo(l, instance ? "ig" : "sg", name, get);
            if (set != null) addTo(l, instance ? "is" : "ss", name, set);
        }

        static void addTo(IntPtr l, string part, string name, LuaCSFunction f)
        {
            var s = S(l);
            s.GetField(-1, part);
            LuaState.get(l).pushFunction(l, f);
            s.SetField(-2, name);
            s.Pop(1);
        }

        public static void createTypeMetatable(IntPtr l, LuaCSFunction ctor, Type self)
        {
            createTypeMetatable(l, ctor, self, null);
        }

        /// <summary>Makes the class table (callable when there is a constructor) and the instance metatable, chained to parent's.</summary>
        public static void createTypeMetatable(IntPtr l, LuaCSFunction ctor, Type self, Type parent)
        {
            var st = LuaState.get(l);
            var s = S(l);
            if (ctor != null) st.pushFunction(l, ctor);
            else s.PushNil();
            if (parent == null || !st.pushMeta(l, parent, false)) s.PushNil();
            s.PushString(self.AssemblyQualifiedName);
            st.rtCall(l, "mkclass", 4, 1);
            st.metas[self] = s.Ref(LuaRegistry.Index);
        }

        // ---- results ----

        public static int error(IntPtr l, Exception e)
        {
            var s = S(l);
            s.PushBoolean(false);
            s.PushString(e.Message);
            return 2;
        }

        /// <summary>Pushes the error handler for a protected call and returns its slot.</summary>
        public static int pushTry(IntPtr l)
        {
            S(l).CheckStack(20);
            LuaState.get(l).rtGet(l, "trace");
            return S(l).GetTop();
        }

        public static void pushEnum(IntPtr l, int e)
        {
            S(l).PushInteger(e);
        }

        public static void pushValue(IntPtr l, object o)
        {
            var s = S(l);
            TypeCode tc = o == null ? TypeCode.Empty : Type.GetTypeCode(o.GetType());
            if (o == null || o is UnityEngine.Object uo && uo == null) s.PushNil();
            else if (o is bool b) s.PushBoolean(b);
            else if (o is string str) s.PushString(str);
            else if (tc >= TypeCode.Char && tc <= TypeCode.UInt64) s.PushInteger(Convert.ToInt64(o));
            else if (tc >= TypeCode.Single && tc <= TypeCode.Decimal) s.PushNumber(Convert.ToDouble(o));
            else if (o is LuaVar v) v.push(l);
            else if (o is Array a)
            {
                s.CreateTable(a.Length, 0);
                for (int i = 0; i < a.Length; i++)
                {
                    pushValue(l, a.GetValue(i));
                    s.RawSetInteger(-2, i + 1);
                }
            }
            else LuaState.get(l).pushObject(l, o);
        }

        /// <summary>Sets a value type changed by a method back into the userdata at slot 1.</summary>
        public static void setBack(IntPtr l, object o)
        {
            LuaState.get(l).objs[Marshal.ReadInt32(S(l).ToUserData(1))] = o;
        }

        // ---- objects of unbound types: public members by reflection ----

        const BindingFlags Members = BindingFlags.Public | BindingFlags.Instance;

        /// <summary>
        /// o[k]: a public field or property, the caller of a public method, or else the item at k of
        /// an indexer (an IDictionary's missing key reads as nil).
        /// </summary>
        internal static int reflectGet(IntPtr l)
        {
            try
            {
                object o = checkSelf(l);
                var s = S(l);
                MemberInfo m = member(o, l);
                s.PushBoolean(true);
                if (m is MethodInfo)
                {
                    LuaState.get(l).rtGet(l, "calls");
                    s.GetField(-1, m.Name);
                    s.Remove(-2);
                }
                else if (m is FieldInfo f) pushValue(l, f.GetValue(o));
                else if (m is PropertyInfo p) pushValue(l, p.GetValue(o));
                else if (indexer(o, l, out PropertyInfo item, out object key))
                    pushValue(l, o is System.Collections.IDictionary d && !d.Contains(key) ? null : item.GetValue(o, new[] { key }));
                else s.PushNil();
                return 2;
            }
            catch (Exception e)
            {
                return error(l, e);
            }
        }

        /// <summary>o[k] = v: a public field or property, or else the item at k of an indexer; v read as its type.</summary>
        internal static int reflectSet(IntPtr l)
        {
            try
            {
                object o = checkSelf(l);
                MemberInfo m = member(o, l);
                if (m is FieldInfo f) f.SetValue(o, checkVar(l, 3, f.FieldType));
                else if (m is PropertyInfo p && p.CanWrite) p.SetValue(o, checkVar(l, 3, p.PropertyType));
                else if (indexer(o, l, out PropertyInfo item, out object key) && item.CanWrite) item.SetValue(o, checkVar(l, 3, item.PropertyType), new[] { key });
                else throw new Exception("no member " + S(l).ToString(2, false) + " to set on " + o.GetType().Name);
                S(l).PushBoolean(true);
                return 1;
            }
            catch (Exception e)
            {
                return error(l, e);
            }
        }

        /// <summary>
        /// (name, self, args...): calls the public method of that name whose parameters the
        /// arguments can be read as (fewest parameters first; missing optional ones take their defaults).
        /// </summary>
        internal static int reflectCall(IntPtr l)
        {
            try
            {
                var s = S(l);
                string name = s.ToString(1, false);
                object o = checkObj(l, 2) ?? throw new Exception("arg 1 expect self, got " + s.TypeName(2));
                int argc = s.GetTop() - 2;
                foreach (MethodInfo m in o.GetType().GetMethods(Members).Where(x => x.Name == name && !x.IsGenericMethodDefinition).OrderBy(x => x.GetParameters().Length))
                {
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length < argc || ps.Skip(argc).Any(x => !x.HasDefaultValue)) continue;
                    object[] args = new object[ps.Length];
                    try
                    {
                        for (int i = 0; i < ps.Length; i++) args[i] = i < argc ? checkVar(l, 3 + i, ps[i].ParameterType) : ps[i].DefaultValue;
                    }
                    catch (Exception) { continue; }
                    object ret = m.Invoke(o, args);
                    s.PushBoolean(true);
                    if (m.ReturnType == typeof(void)) return 1;
                    pushValue(l, ret);
                    return 2;
                }
                throw new Exception("no method " + name + " of " + o.GetType().Name + " takes these " + argc + " arguments");
            }
            catch (TargetInvocationException e)
            {
                return error(l, e.InnerException);
            }
            catch (Exception e)
            {
                return error(l, e);
            }
        }

        // The public field, property (not an indexer) or method named by the string key at slot 2.
        static MemberInfo member(object o, IntPtr l)
        {
            if (S(l).Type(2) != LuaType.String) return null;
            return o.GetType().GetMember(S(l).ToString(2, false), MemberTypes.Field | MemberTypes.Property | MemberTypes.Method, Members)
                .FirstOrDefault(m => !(m is PropertyInfo p) || p.GetIndexParameters().Length == 0);
        }

        // The indexer of o that takes the key at slot 2, and the key read as its parameter's type.
        static bool indexer(object o, IntPtr l, out PropertyInfo item, out object key)
        {
            foreach (PropertyInfo p in o.GetType().GetProperties(Members))
            {
                ParameterInfo[] ps = p.GetIndexParameters();
                if (ps.Length != 1) continue;
                try { key = checkVar(l, 2, ps[0].ParameterType); }
                catch (Exception) { continue; }
                item = p;
                return true;
            }
            item = null;
            key = null;
            return false;
        }

        // ---- arguments ----

        /// <summary>The C# object of the userdata at p; null for any other value or a destroyed object.</summary>
        public static object checkObj(IntPtr l, int p)
        {
            var s = S(l);
            if (!s.IsUserData(p) || s.GetMetaField(p, "__cs") == LuaType.Nil) return null;
            s.Pop(1);
            object o = LuaState.get(l).objs[Marshal.ReadInt32(s.ToUserData(p))];
            return o is UnityEngine.Object uo && uo == null ? null : o;
        }

        public static object checkSelf(IntPtr l)
        {
            return checkObj(l, 1) ?? throw new Exception("arg 1 expect self, got " + S(l).TypeName(1));
        }

        public static bool checkType<T>(IntPtr l, int p, out T v) { v = (T)checkVar(l, p, typeof(T)); return true; }
        public static bool checkType(IntPtr l, int p, ref Vector2 v) { return checkType(l, p, out v); }
        public static bool checkType(IntPtr l, int p, ref Vector3 v) { return checkType(l, p, out v); }
        public static bool checkType(IntPtr l, int p, ref Vector4 v) { return checkType(l, p, out v); }
        public static bool checkType(IntPtr l, int p, ref Quaternion v) { return checkType(l, p, out v); }
        public static bool checkType(IntPtr l, int p, ref Color v) { return checkType(l, p, out v); }
        public static bool checkValueType<T>(IntPtr l, int p, out T v) { return checkType(l, p, out v); }
        public static bool checkEnum<T>(IntPtr l, int p, out T v) { return checkType(l, p, out v); }
        public static bool checkNullable<T>(IntPtr l, int p, out T? v) where T : struct { return checkType(l, p, out v); }
        public static bool checkArray<T>(IntPtr l, int p, out T[] v) { return checkType(l, p, out v); }

        /// <summary>The arguments from slot p to the top.</summary>
        public static bool checkParams<T>(IntPtr l, int p, out T[] v)
        {
            v = new T[Math.Max(0, S(l).GetTop() - p + 1)];
            for (int i = 0; i < v.Length; i++) v[i] = (T)checkVar(l, p + i, typeof(T));
            return true;
        }

        /// <summary>Whether the argc arguments from slot from can be read as the types (a Lua function for a delegate).</summary>
        public static bool matchType(IntPtr l, int argc, int from, params Type[] types)
        {
            if (argc - from + 1 != types.Length) return false;
            for (int i = 0; i < types.Length; i++)
            {
                if (S(l).IsFunction(from + i) && typeof(Delegate).IsAssignableFrom(types[i])) continue;
                try { checkVar(l, from + i, types[i]); }
                catch (Exception) { return false; }
            }
            return true;
        }

        /// <summary>
        /// Pushes the function at p, or the function of a {"+=", f} / {"-=", f} table, and returns the
        /// operation: 0 assign, 1 add, 2 remove.
        /// </summary>
        public static int extractFunction(IntPtr l, int p)
        {
            var s = S(l);
            if (!s.IsTable(p))
            {
                s.PushCopy(p);
                return 0;
            }
            s.RawGetInteger(p, 1);
            string op = s.ToString(-1, false);
            s.Pop(1);
            s.RawGetInteger(p, 2);
            return op == "+=" ? 1 : op == "-=" ? 2 : 0;
        }

        internal static object toObject(IntPtr l, int p)
        {
            var s = S(l);
            switch (s.Type(p))
            {
                case LuaType.Boolean: return s.ToBoolean(p);
                case LuaType.Number: return s.ToNumber(p);
                case LuaType.String: return s.ToString(p, false);
                case LuaType.Table: return new LuaTable(LuaState.get(l), l, p);
                case LuaType.Function: return LuaState.get(l).delegateAt(l, p);
                case LuaType.UserData: return checkObj(l, p);
                default: return null;
            }
        }

        static long toLong(Lua s, int p)
        {
            return s.IsInteger(p) ? s.ToInteger(p) : (long)s.ToNumber(p);
        }

        static object checkVar(IntPtr l, int p, Type t)
        {
            var s = S(l);
            p = s.AbsIndex(p);
            LuaType lt = s.Type(p);
            Type u = Nullable.GetUnderlyingType(t) ?? t;
            if (lt == LuaType.None || lt == LuaType.Nil)
            {
                if (!t.IsValueType || u != t) return null;
            }
            else if (t == typeof(object)) return toObject(l, p);
            else if (u == typeof(bool)) { if (lt == LuaType.Boolean) return s.ToBoolean(p); }
            else if (u == typeof(string))
            {
                if (lt == LuaType.String || lt == LuaType.Number)
                {
                    s.PushCopy(p);
                    string str = s.ToString(-1, false);
                    s.Pop(1);
                    return str;
                }
            }
            else if (u.IsEnum) { if (s.IsNumber(p)) return Enum.ToObject(u, toLong(s, p)); }
            else if (u.IsPrimitive)
            {
                if (s.IsNumber(p))
                    return u == typeof(float) || u == typeof(double) ? Convert.ChangeType(s.ToNumber(p), u) : Convert.ChangeType(toLong(s, p), u);
            }
            else if (lt == LuaType.Function && u.IsAssignableFrom(typeof(LuaDelegate))) return LuaState.get(l).delegateAt(l, p);
            else if (lt == LuaType.Table && u.IsAssignableFrom(typeof(LuaTable))) return new LuaTable(LuaState.get(l), l, p);
            else if (lt == LuaType.Table && u == typeof(Type) && s.GetMetaField(p, "__type") == LuaType.String)
            {
                // A bound class table passes as its type.
                string name = s.ToString(-1, false);
                s.Pop(1);
                return Type.GetType(name);
            }
            else if (lt == LuaType.String && u == typeof(Type))
            {
                string name = s.ToString(p, false);
                return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(x => x != null);
            }
            else if (lt == LuaType.Table && u.IsArray)
            {
                var a = Array.CreateInstance(u.GetElementType(), (int)s.RawLen(p));
                for (int i = 0; i < a.Length; i++)
                {
                    s.RawGetInteger(p, i + 1);
                    a.SetValue(checkVar(l, -1, u.GetElementType()), i);
                    s.Pop(1);
                }
                return a;
            }
            else if (lt == LuaType.Table && u.IsValueType)
            {
                // A struct from a table of its public fields by name, e.g. {x = 1, y = 2, z = 0} for a Vector3.
                object box = Activator.CreateInstance(u);
                foreach (FieldInfo f in u.GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    s.PushString(f.Name);
                    if (s.RawGet(p) != LuaType.Nil) f.SetValue(box, checkVar(l, -1, f.FieldType));
                    s.Pop(1);
                }
                return box;
            }
            else if (lt == LuaType.UserData)
            {
                object o = checkObj(l, p);
                if (o != null ? u.IsInstanceOfType(o) : !t.IsValueType) return o;
            }
            object got = lt == LuaType.UserData ? checkObj(l, p) : null;
            throw new Exception(string.Format("arg {0} expect {1}, got {2}", p, u.Name, got != null ? got.GetType().Name : s.TypeName(lt)));
        }
    }
}
