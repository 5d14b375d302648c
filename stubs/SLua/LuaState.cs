// Stand-in for SLua's runtime (LuaSvr, LuaState, LuaTable, LuaFunction, LuaDLL and the attributes the
// generated bindings carry), running real Lua 5.4 through KeraLua. One Lua state per process.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using KeraLua;
using Lua = KeraLua.Lua;

namespace SLua
{
	public delegate int LuaCSFunction(IntPtr l);
	public delegate byte[] LoaderDelegate(string fn);

	public class MonoPInvokeCallbackAttribute : Attribute { public MonoPInvokeCallbackAttribute(Type type) { } }
	public class CustomLuaClassAttribute : Attribute { }
	public class DoNotToLuaAttribute : Attribute { }
	public class LuaBinderAttribute : Attribute
	{
		public readonly int order;
		public LuaBinderAttribute(int order) { this.order = order; }
	}

	public enum LuaSvrFlag { LSF_DEBUG = 1 }
	public enum LuaGCOptions { LUA_GCSTEP = 5 }

	public static class LuaDLL
	{
		public static void lua_settop(IntPtr l, int top) { Lua.FromIntPtr(l).SetTop(top); }
		public static int lua_gettop(IntPtr l) { return Lua.FromIntPtr(l).GetTop(); }
	}

	public class LuaSvr
	{
		public static LuaState mainState;

		public LuaSvr() { mainState = new LuaState(); }

		/// <summary>Registers every [LuaBinder(n)] class's bindings, in order of n, then calls complete.</summary>
		public void init(Action<int> tick, Action complete, LuaSvrFlag flag)
		{
			// tick and flag are never used here, so no progress is reported, unlike SLua, which
			// reports binding progress through tick.
			var binders = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes())
				.Where(t => t.GetCustomAttribute<LuaBinderAttribute>() != null)
				.OrderBy(t => t.GetCustomAttribute<LuaBinderAttribute>().order);
			foreach (Type binder in binders)
				foreach (Action<IntPtr> reg in (Action<IntPtr>[])binder.GetMethod("GetBindList").Invoke(null, null))
					reg(mainState.L);
			complete?.Invoke();
		}

		public object start(string main) { return mainState.doFile(main); }
	}

	public class LuaState
	{
		const string Boot = @"
local gc, load, log = ...
local reg = debug.getregistry()
local classes = {}
local function check(ok, ...) if ok then return ... end error((...), 2) end
local function find(c, kind, key)
	while c do
		local v = c[kind][key]
		if v ~= nil then return v end
		c = classes[c.parent]
	end
end
function print(...)
	local t = table.pack(...)
	for i = 1, t.n do t[i] = tostring(t[i]) end
	log(table.concat(t, '\t'))
end
reg.slua_traceback = function(m) return debug.traceback(tostring(m), 2) end
reg.slua_cache = setmetatable({}, {__mode = 'v'})
reg['slua_mt:object'] = {__name = 'object', __gc = gc}
reg.slua_Vector3 = {__name = 'Vector3'}
reg.slua_Color = {__name = 'Color'}
function Vector3(x, y, z) return setmetatable({x = x or 0, y = y or 0, z = z or 0}, reg.slua_Vector3) end
function Color(r, g, b, a) return setmetatable({r = r or 0, g = g or 0, b = b or 0, a = a or 1}, reg.slua_Color) end
table.insert(package.searchers, 2, function(name)
	local f, err = load(name)
	if f then return f, name end
	return err
end)
function reg.slua_def(name, tn, pn, m, g, s, sm, sg, ss)
	for k, f in pairs(m) do m[k] = function(...) return check(f(...)) end end
	for k, f in pairs(sm) do sm[k] = function(...) return check(f(...)) end end
	local c = {m = m, g = g, s = s, parent = pn}
	classes[tn] = c
	reg['slua_mt:' .. tn] = {__name = tn, __gc = gc,
		__index = function(o, k)
			local f = find(c, 'm', k)
			if f ~= nil then return f end
			f = find(c, 'g', k)
			if f then return check(f(o)) end
		end,
		__newindex = function(o, k, v)
			local f = find(c, 's', k)
			if not f then error('cannot set ' .. tostring(k) .. ' on ' .. tn, 2) end
			check(f(o, v))
		end}
	local t = _G
	for part in name:gmatch('([^.]+)%.') do t[part] = t[part] or {} t = t[part] end
	t[name:match('[^.]+$')] = setmetatable({}, {
		__index = function(st, k)
			local f = sm[k]
			if f ~= nil then return f end
			f = sg[k]
			if f then return check(f(st)) end
		end,
		__newindex = function(st, k, v)
			local f = ss[k]
			if not f then error('cannot set ' .. tostring(k) .. ' on ' .. name, 2) end
			check(f(st, v))
		end})
end";

		internal static LuaState main;
		internal readonly Lua lua;
		public LoaderDelegate loaderDelegate;
		public Action<string> errorDelegate;

		public IntPtr L { get { return lua.Handle; } }

		public LuaState()
		{
			main = this;
			lua = new Lua { Encoding = Encoding.UTF8 };
			lua.LoadString(Boot, "slua_boot");
			lua.PushCFunction(LuaObject.Keep(LuaObject.collect));
			lua.PushCFunction(LuaObject.Keep(Load));
			lua.PushCFunction(LuaObject.Keep(Log));
			lua.Call(3, 0);
		}

		/// <summary>A package searcher: loads a module through loaderDelegate.</summary>
		static int Load(IntPtr l)
		{
			Lua lua = Lua.FromIntPtr(l);
			string name = lua.ToString(1, false);
			byte[] chunk = null;
			try { chunk = main.loaderDelegate?.Invoke(name); }
			catch (Exception e) { Debug(e.ToString()); }
			if (chunk == null)
			{
				lua.PushNil();
				lua.PushString("\n\tno file '" + name + "' from the loader");
				return 2;
			}
			if (lua.LoadBuffer(chunk, "@" + name) == LuaStatus.OK) return 1;
			lua.PushNil();
			lua.Insert(-2);
			return 2;
		}

		/// <summary>Lua's print, through the engine's log.</summary>
		static int Log(IntPtr l)
		{
			UnityEngine.Debug.Log(Lua.FromIntPtr(l).ToString(1, false));
			return 0;
		}

		static void Debug(string message) { UnityEngine.Debug.LogError(message); }

		internal void Report(string message)
		{
			Debug(message);
			errorDelegate?.Invoke(message);
		}

		public object this[string path]
		{
			// The path is a single global name here, unlike SLua, which walks a dotted path such
			// as a.b.c through nested tables.
			get { lua.GetGlobal(path); return LuaObject.Pop(L); }
			set { LuaObject.pushValue(L, value); lua.SetGlobal(path); }
		}

		/// <summary>Calls the function on the stack above the error handler at err; returns its first result, or null after reporting an error.</summary>
		internal object Call(int err, int nArgs)
		{
			object result = null;
			if (lua.PCall(nArgs, -1, err) != LuaStatus.OK) Report(lua.ToString(-1, false));
			else if (lua.GetTop() > err) result = LuaObject.toObject(L, err + 1);
			lua.SetTop(err - 1);
			return result;
		}

		object Run(byte[] chunk, string name)
		{
			int err = LuaObject.pushTry(L);
			if (chunk == null || lua.LoadBuffer(chunk, "@" + name) != LuaStatus.OK)
			{
				Report(chunk == null ? "no file '" + name + "' from the loader" : lua.ToString(-1, false));
				lua.SetTop(err - 1);
				return null;
			}
			return Call(err, 0);
		}

		/// <summary>
		/// With no loaderDelegate nothing is loaded and an error is reported, unlike SLua, which
		/// then reads the file from Resources.
		/// </summary>
		public object doFile(string fn) { return Run(loaderDelegate?.Invoke(fn), fn); }
		public object doString(string code) { return Run(Encoding.UTF8.GetBytes(code), "chunk"); }

		public object run(string name)
		{
			int err = LuaObject.pushTry(L);
			lua.GetGlobal(name);
			return Call(err, 0);
		}

		public int collectgarbage(LuaGCOptions option, int data) { return lua.GarbageCollector((LuaGC)(int)option, data); }
	}

	public class LuaVar
	{
		internal readonly LuaState state;
		internal readonly int reference;
		public IntPtr L { get { return state.L; } }

		internal LuaVar(LuaState state, int reference) { this.state = state; this.reference = reference; }
		internal static int Ref(IntPtr l, int index)
		{
			Lua lua = Lua.FromIntPtr(l);
			lua.PushCopy(index);
			return lua.Ref(LuaRegistry.Index);
		}
		internal void push(IntPtr l) { Lua.FromIntPtr(l).RawGetInteger(LuaRegistry.Index, reference); }
	}

	/// <summary>
	/// Only indexing and length exist here; SLua's LuaTable can also be enumerated pair by pair.
	/// </summary>
	public class LuaTable : LuaVar
	{
		public LuaTable(LuaState state) : base(state, NewTable(state)) { }
		internal LuaTable(LuaState state, int reference) : base(state, reference) { }
		static int NewTable(LuaState state) { state.lua.NewTable(); return state.lua.Ref(LuaRegistry.Index); }

		object Get(Action<Lua> pushKey)
		{
			push(L);
			pushKey(state.lua);
			state.lua.RawGet(-2);
			object v = LuaObject.Pop(L);
			state.lua.Pop(1);
			return v;
		}

		void Set(Action<Lua> pushKey, object value)
		{
			push(L);
			pushKey(state.lua);
			LuaObject.pushValue(L, value);
			state.lua.RawSet(-3);
			state.lua.Pop(1);
		}

		public object this[string key] { get { return Get(l => l.PushString(key)); } set { Set(l => l.PushString(key), value); } }
		public object this[int index] { get { return Get(l => l.PushInteger(index)); } set { Set(l => l.PushInteger(index), value); } }

		public int length()
		{
			push(L);
			int n = (int)state.lua.RawLen(-1);
			state.lua.Pop(1);
			return n;
		}
	}

	public class LuaFunction : LuaVar
	{
		internal readonly IntPtr pointer;
		internal LuaFunction(LuaState state, int reference, IntPtr pointer) : base(state, reference) { this.pointer = pointer; }

		/// <summary>Calls the function with the arguments; returns its first result (null after a reported error).</summary>
		public object call(params object[] args)
		{
			int err = LuaObject.pushTry(L);
			push(L);
			foreach (object a in args) LuaObject.pushValue(L, a);
			return state.Call(err, args.Length);
		}

		/// <summary>Calls the function under the error handler at errfunc with the nArgs values already pushed.</summary>
		public bool pcall(int nArgs, int errfunc)
		{
			push(L);
			state.lua.Insert(-(nArgs + 1));
			if (state.lua.PCall(nArgs, -1, errfunc) == LuaStatus.OK) return true;
			state.Report(state.lua.ToString(-1, false));
			return false;
		}
	}
}
