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
    /// registered base type); arrays go as tables. Lua values come back as checkType asks or with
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
            st.rtCall(l, "mkclass", 3, 1);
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
                if (t == typeof(bool)) return false;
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
