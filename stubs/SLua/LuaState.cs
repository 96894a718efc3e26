// Stand-in for SLua's state side (LuaState, LuaSvr, LuaVar/LuaFunction/LuaDelegate/LuaTable and the binding attributes), written from the game's calls, on KeraLua's Lua 5.4.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using KeraLua;
using LuaInterface;
using CFunction = KeraLua.LuaFunction;

namespace SLua
{
    [AttributeUsage(AttributeTargets.Class)]
    public class LuaBinderAttribute : Attribute
    {
        public int order;
        public LuaBinderAttribute(int order) { this.order = order; }
    }
    public class CustomLuaClassAttribute : Attribute { }
    public class CustomSingletonLuaClassAttribute : Attribute { }
    public class CustomExLuaClassAttribute : Attribute { }

    /// <summary>The Lua server: a state with every binder list ([LuaBinder] classes' GetBindList(), by order) registered.</summary>
    public class LuaSvr
    {
        public LuaState luaState = new LuaState();

        public LuaSvr()
        {
            var binders = typeof(LuaSvr).Assembly.GetTypes().Where(t => t.IsDefined(typeof(LuaBinderAttribute), false));
            foreach (Type t in binders.OrderBy(t => t.GetCustomAttribute<LuaBinderAttribute>().order))
                foreach (Delegate reg in (Array)t.GetMethod("GetBindList").Invoke(null, null))
                    reg.DynamicInvoke(luaState.L);
        }
    }

    public class LuaState : IDisposable
    {
        // The object model in Lua: mkclass turns a registration record into a class table (set at the
        // type's dotted name) and an instance metatable; each C function's (true, results...) /
        // (false, message) is turned into results or a Lua error by wrap.
        const string Boot = @"
local gc, tostr, rget, rset, rcall = ...
local function check(ok, ...)
  if ok == false then error((...), 2) end
  return ...
end
local function wrap(f) return function(...) return check(f(...)) end end
-- Objects of types with no binding reach their public members by reflection: rget answers a
-- method's name with the function that calls it by name (one per name, cached in calls).
local calls = setmetatable({}, {__index = function(t, k)
  local f = function(...) return check(rcall(k, ...)) end
  rawset(t, k, f)
  return f
end})
local rmeta = {__cs = true, __gc = gc, __tostring = tostr, __index = wrap(rget), __newindex = wrap(rset)}
local function path(name, v)
  local t, last = _G
  for part in name:gmatch('[^%.]+') do
    if last then
      local n = rawget(t, last)
      if n == nil then n = {} rawset(t, last, n) end
      t = n
    end
    last = part
  end
  local old = rawget(t, last)
  if v == nil then
    if old == nil then old = {} rawset(t, last, old) end
    return old
  end
  if type(old) == 'table' then for k, x in pairs(old) do rawset(v, k, x) end end
  rawset(t, last, v)
  return v
end
local function mkclass(r, ctor, base, typename)
  for _, part in ipairs({'im', 'sm', 'ig', 'is', 'sg', 'ss'}) do
    for k, f in pairs(r[part]) do r[part][k] = wrap(f) end
  end
  local im, ig, is, sg, ss = r.im, r.ig, r.is, r.sg, r.ss
  local bcls = base and base.__cls
  -- Members that the binding and its bound bases lack are reached by reflection.
  base = base or rmeta
  local cls = setmetatable({}, {
    __index = function(t, k) local g = sg[k] if g then return g(t) end if bcls then return bcls[k] end end,
    __newindex = function(t, k, v) local s = ss[k] if s then return s(t, v) end rawset(t, k, v) end,
    __call = ctor and wrap(ctor), __type = typename})
  for k, f in pairs(r.sm) do rawset(cls, k, f) end
  local mt = {__cs = true, __gc = gc, __tostring = tostr, __name = r.name, __cls = cls}
  function mt.__index(o, k)
    local g = ig[k] if g then return g(o) end
    local m = im[k] if m ~= nil then return m end
    return base.__index(o, k)
  end
  function mt.__newindex(o, k, v)
    local s = is[k] if s then return s(o, v) end
    return base.__newindex(o, k, v)
  end
  path(r.name, cls)
  return mt
end
return {mkclass = mkclass, path = path, meta = rmeta, calls = calls,
  cache = setmetatable({}, {__mode = 'v'}), funcs = {},
  trace = function(m) return debug.traceback(tostring(m), 2) end}";

        static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();
        public IntPtr L;
        internal readonly Lua lua = new Lua();
        // C# objects held by Lua userdata (by id), and the id of each reference object so it keeps one userdata.
        internal readonly Dictionary<int, object> objs = new Dictionary<int, object>();
        readonly Dictionary<object, int> ids = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        // Registry refs of the instance metatables, by C# type.
        internal readonly Dictionary<Type, int> metas = new Dictionary<Type, int>();
        readonly List<CFunction> keep = new List<CFunction>();
        int nextId, rt;

        public LuaState()
        {
            L = lua.Handle;
            // Strings cross between Lua and C# as UTF-8.
            lua.Encoding = Encoding.UTF8;
            states[L] = this;
            lua.LoadString(Boot, "slua");
            pushFunction(L, GcObject);
            pushFunction(L, ObjectToString);
            pushFunction(L, LuaObject.reflectGet);
            pushFunction(L, LuaObject.reflectSet);
            pushFunction(L, LuaObject.reflectCall);
            if (lua.PCall(5, 1, 0) != LuaStatus.OK) throw new Exception(lua.ToString(-1, false));
            rt = lua.Ref(LuaRegistry.Index);
        }

        public static LuaState get(IntPtr l)
        {
            return states[Lua.FromIntPtr(l).MainThread.Handle];
        }

        /// <summary>The value at a dotted path of globals ("a.b.c"), as LuaObject reads it.</summary>
        public object this[string path]
        {
            get
            {
                lua.PushGlobalTable();
                foreach (string part in path.Split('.'))
                {
                    if (!lua.IsTable(-1)) { lua.Pop(1); return null; }
                    lua.PushString(part);
                    lua.RawGet(-2);
                    lua.Remove(-2);
                }
                object o = LuaObject.toObject(L, -1);
                lua.Pop(1);
                return o;
            }
        }

        public LuaFunction getFunction(string name)
        {
            return this[name] as LuaFunction;
        }

        /// <summary>Runs a chunk and returns its first result; a Lua error becomes an Exception.</summary>
        public object doString(string code, string chunkName = "chunk")
        {
            if (lua.LoadString(code, chunkName) != LuaStatus.OK)
            {
                string msg = lua.ToString(-1, false);
                lua.Pop(1);
                throw new Exception(msg);
            }
            var f = new LuaFunction(this, L, -1);
            lua.Pop(1);
            object ret = f.call();
            f.Dispose();
            return ret;
        }

        public object doFile(string fileName)
        {
            return doString(File.ReadAllText(fileName), "@" + fileName);
        }

        public void Dispose()
        {
            lua.Close();
            states.Remove(L);
        }

        internal void pushFunction(IntPtr l, LuaCSFunction f)
        {
            var cf = new CFunction(f);
            keep.Add(cf);
            Lua.FromIntPtr(l).PushCFunction(cf);
        }

        // Pushes a field of the runtime table that Boot returned.
        internal void rtGet(IntPtr l, string name)
        {
            var s = Lua.FromIntPtr(l);
            s.RawGetInteger(LuaRegistry.Index, rt);
            s.PushString(name);
            s.RawGet(-2);
            s.Remove(-2);
        }

        // Calls a function of the runtime table on the nargs values on top of the stack.
        internal void rtCall(IntPtr l, string name, int nargs, int nresults)
        {
            var s = Lua.FromIntPtr(l);
            rtGet(l, name);
            s.Insert(-nargs - 1);
            if (s.PCall(nargs, nresults, 0) != LuaStatus.OK)
            {
                string msg = s.ToString(-1, false);
                s.Pop(1);
                throw new Exception(msg);
            }
        }

        // Pushes the metatable of t or of its nearest registered base type; else, when asked, the one that reaches members by reflection.
        internal bool pushMeta(IntPtr l, Type t, bool orPlain)
        {
            for (Type b = t; b != null; b = b.BaseType)
            {
                if (metas.TryGetValue(b, out int r))
                {
                    Lua.FromIntPtr(l).RawGetInteger(LuaRegistry.Index, r);
                    return true;
                }
            }
            if (orPlain) rtGet(l, "meta");
            return orPlain;
        }

        internal void pushObject(IntPtr l, object o)
        {
            var s = Lua.FromIntPtr(l);
            bool byRef = !o.GetType().IsValueType;
            if (byRef && ids.TryGetValue(o, out int id))
            {
                rtGet(l, "cache");
                s.RawGetInteger(-1, id);
                s.Remove(-2);
                if (!s.IsNil(-1)) return;
                s.Pop(1);
            }
            id = ++nextId;
            objs[id] = o;
            if (byRef) ids[o] = id;
            Marshal.WriteInt32(s.NewUserData(sizeof(int)), id);
            pushMeta(l, o.GetType(), true);
            s.SetMetaTable(-2);
            rtGet(l, "cache");
            s.PushCopy(-2);
            s.RawSetInteger(-2, id);
            s.Pop(1);
        }

        // The one LuaDelegate of the Lua function at p (kept so its built delegate d is reused).
        internal LuaDelegate delegateAt(IntPtr l, int p)
        {
            var s = Lua.FromIntPtr(l);
            p = s.AbsIndex(p);
            rtGet(l, "funcs");
            s.PushCopy(p);
            s.RawGet(-2);
            var d = LuaObject.checkObj(l, -1) as LuaDelegate;
            if (d == null)
            {
                d = new LuaDelegate(this, l, p);
                s.PushCopy(p);
                pushObject(l, d);
                s.RawSet(-4);
            }
            s.Pop(2);
            return d;
        }

        int GcObject(IntPtr l)
        {
            int id = Marshal.ReadInt32(Lua.FromIntPtr(l).ToUserData(1));
            if (objs.Remove(id, out object o) && ids.TryGetValue(o, out int cur) && cur == id) ids.Remove(o);
            return 0;
        }

        int ObjectToString(IntPtr l)
        {
            object o = LuaObject.checkObj(l, 1);
            Lua.FromIntPtr(l).PushString(o == null ? "null" : o.ToString());
            return 1;
        }
    }

    /// <summary>A Lua value held from C# through a registry reference.</summary>
    public class LuaVar : IDisposable
    {
        protected LuaState state;
        protected int valueref;

        public LuaVar(LuaState state, IntPtr l, int p)
        {
            this.state = state;
            var s = Lua.FromIntPtr(l);
            s.PushCopy(p);
            valueref = s.Ref(LuaRegistry.Index);
        }

        public void push(IntPtr l)
        {
            Lua.FromIntPtr(l).RawGetInteger(LuaRegistry.Index, valueref);
        }

        public void Dispose()
        {
            if (valueref != 0) state.lua.Unref(LuaRegistry.Index, valueref);
            valueref = 0;
        }
    }

    public class LuaFunction : LuaVar
    {
        public LuaFunction(LuaState state, IntPtr l, int p) : base(state, l, p) { }

        /// <summary>Calls the function with the arguments and returns its first result.</summary>
        public object call(params object[] args)
        {
            IntPtr l = state.L;
            var s = Lua.FromIntPtr(l);
            int error = LuaObject.pushTry(l);
            foreach (object a in args) LuaObject.pushValue(l, a);
            pcall(args.Length, error);
            object ret = s.GetTop() > error ? LuaObject.toObject(l, error + 1) : null;
            s.SetTop(error - 1);
            return ret;
        }

        /// <summary>
        /// Calls the function on the nArgs values on top of the stack, with the handler pushTry left at
        /// slot error; the results follow that slot. A Lua error clears the stack down to below the
        /// handler and is thrown.
        /// </summary>
        public void pcall(int nArgs, int error)
        {
            var s = Lua.FromIntPtr(state.L);
            push(state.L);
            s.Insert(-nArgs - 1);
            if (s.PCall(nArgs, -1, error) != LuaStatus.OK)
            {
                string msg = s.ToString(-1, false);
                s.SetTop(error - 1);
                throw new Exception(msg);
            }
        }
    }

    /// <summary>A Lua function passed where C# wants a delegate; d caches the delegate built for it.</summary>
    public class LuaDelegate : LuaFunction
    {
        public object d;
        public LuaDelegate(LuaState state, IntPtr l, int p) : base(state, l, p) { }
    }

    public class LuaTable : LuaVar, IEnumerable
    {
        public class TablePair
        {
            public object key;
            public object value;
        }

        public LuaTable(LuaState state, IntPtr l, int p) : base(state, l, p) { }

        public object this[string key] { get { return get(key); } set { set(key, value); } }
        public object this[int key] { get { return get(key); } set { set(key, value); } }

        object get(object key)
        {
            var s = Lua.FromIntPtr(state.L);
            push(state.L);
            LuaObject.pushValue(state.L, key);
            s.RawGet(-2);
            object ret = LuaObject.toObject(state.L, -1);
            s.Pop(2);
            return ret;
        }

        void set(object key, object value)
        {
            var s = Lua.FromIntPtr(state.L);
            push(state.L);
            LuaObject.pushValue(state.L, key);
            LuaObject.pushValue(state.L, value);
            s.RawSet(-3);
            s.Pop(1);
        }

        public IEnumerator GetEnumerator()
        {
            var s = Lua.FromIntPtr(state.L);
            var pairs = new List<TablePair>();
            push(state.L);
            s.PushNil();
            while (s.Next(-2))
            {
                pairs.Add(new TablePair { key = LuaObject.toObject(state.L, -2), value = LuaObject.toObject(state.L, -1) });
                s.Pop(1);
            }
            s.Pop(1);
            return pairs.GetEnumerator();
        }
    }
}
