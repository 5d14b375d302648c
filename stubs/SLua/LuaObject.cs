// Stand-in for SLua's LuaObject, the base of the generated Lua_* bindings: type registration and the
// conversion of values between C# and Lua. C# objects reach Lua as userdata carrying an id; Vector3 and
// Color as tables Lua can read and make; arrays as tables.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.InteropServices;
using KeraLua;
using UnityEngine;
using Lua = KeraLua.Lua;

namespace SLua
{
	public class LuaObject
	{
		static readonly List<KeraLua.LuaFunction> alive = new List<KeraLua.LuaFunction>();
		static readonly Dictionary<int, object> objects = new Dictionary<int, object>();
		static readonly Dictionary<object, int> ids = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
		static readonly Dictionary<(Type, IntPtr), Delegate> delegates = new Dictionary<(Type, IntPtr), Delegate>();
		static int nextId;
		static string typeName;
		static Dictionary<string, LuaCSFunction>[] members;

		/// <summary>Keeps a function handed to native Lua alive for the life of the process.</summary>
		internal static KeraLua.LuaFunction Keep(KeraLua.LuaFunction f) { alive.Add(f); return f; }

		/// <summary>__gc of every userdata: forgets its id.</summary>
		internal static int collect(IntPtr l)
		{
			int id = Marshal.ReadInt32(Lua.FromIntPtr(l).ToUserData(1));
			if (objects.Remove(id, out object o) && ids.TryGetValue(o, out int current) && current == id) ids.Remove(o);
			return 0;
		}

		public static void getTypeTable(IntPtr l, string t)
		{
			typeName = t;
			members = Enumerable.Range(0, 6).Select(_ => new Dictionary<string, LuaCSFunction>()).ToArray();
		}

		/// <summary>A method; a name ending in _s is a static, called on the type table.</summary>
		public static void addMember(IntPtr l, LuaCSFunction func)
		{
			string name = func.Method.Name;
			if (name.EndsWith("_s")) members[3][name.Substring(0, name.Length - 2)] = func;
			else members[0][name] = func;
		}

		public static void addMember(IntPtr l, string name, LuaCSFunction get, LuaCSFunction set, bool isInstance)
		{
			int at = isInstance ? 1 : 4;
			if (get != null) members[at][name] = get;
			if (set != null) members[at + 1][name] = set;
		}

		public static void createTypeMetatable(IntPtr l, LuaCSFunction con, Type self) { createTypeMetatable(l, con, self, null); }
		public static void createTypeMetatable(IntPtr l, LuaCSFunction con, Type self, Type parent)
		{
			Lua lua = Lua.FromIntPtr(l);
			lua.GetField(LuaRegistry.Index, "slua_def");
			lua.PushString(typeName);
			lua.PushString(self.FullName);
			if (parent == null) lua.PushNil(); else lua.PushString(parent.FullName);
			foreach (var table in members)
			{
				lua.NewTable();
				foreach (var m in table)
				{
					lua.PushCFunction(Keep(new KeraLua.LuaFunction(m.Value)));
					lua.SetField(-2, m.Key);
				}
			}
			lua.Call(9, 0);
		}

		public static int pushTry(IntPtr l)
		{
			Lua lua = Lua.FromIntPtr(l);
			lua.GetField(LuaRegistry.Index, "slua_traceback");
			return lua.GetTop();
		}

		public static int error(IntPtr l, Exception e)
		{
			pushValue(l, false);
			pushValue(l, e.Message);
			return 2;
		}

		public static void pushValue(IntPtr l, object o)
		{
			Lua lua = Lua.FromIntPtr(l);
			switch (o)
			{
				case null: lua.PushNil(); break;
				case bool b: lua.PushBoolean(b); break;
				case string s: lua.PushString(s); break;
				case char c: lua.PushInteger(c); break;
				case Enum e: lua.PushInteger(Convert.ToInt64(e)); break;
				case sbyte or byte or short or ushort or int or uint or long: lua.PushInteger(Convert.ToInt64(o)); break;
				case float or double or decimal: lua.PushNumber(Convert.ToDouble(o)); break;
				case LuaVar v: v.push(l); break;
				case Vector3 v: PushFields(lua, "slua_Vector3", ("x", v.x), ("y", v.y), ("z", v.z)); break;
				case Color c: PushFields(lua, "slua_Color", ("r", c.r), ("g", c.g), ("b", c.b), ("a", c.a)); break;
				case Color32 c: pushValue(l, (Color)c); break;
				case Array a:
					lua.CreateTable(a.Length, 0);
					for (int i = 0; i < a.Length; i++) { pushValue(l, a.GetValue(i)); lua.RawSetInteger(-2, i + 1); }
					break;
				default: PushObject(lua, o); break;
			}
		}

		static void PushFields(Lua lua, string meta, params (string key, float value)[] fields)
		{
			lua.CreateTable(0, fields.Length);
			foreach (var f in fields) { lua.PushNumber(f.value); lua.SetField(-2, f.key); }
			lua.GetField(LuaRegistry.Index, meta);
			lua.SetMetaTable(-2);
		}

		/// <summary>The same object always reaches Lua as the same userdata while Lua holds it.</summary>
		static void PushObject(Lua lua, object o)
		{
			lua.GetField(LuaRegistry.Index, "slua_cache");
			if (ids.TryGetValue(o, out int id))
			{
				if (lua.RawGetInteger(-1, id) == LuaType.UserData) { lua.Remove(-2); return; }
				lua.Pop(1);
			}
			id = ++nextId;
			objects[id] = o;
			ids[o] = id;
			Marshal.WriteInt32(lua.NewUserData(sizeof(int)), id);
			for (Type t = o.GetType(); ; t = t.BaseType)
				if (t == null) { lua.GetField(LuaRegistry.Index, "slua_mt:object"); break; }
				else if (lua.GetField(LuaRegistry.Index, "slua_mt:" + t.FullName) == LuaType.Table) break;
				else lua.Pop(1);
			lua.SetMetaTable(-2);
			lua.PushCopy(-1);
			lua.RawSetInteger(-3, id);
			lua.Remove(-2);
		}

		internal static object Pop(IntPtr l)
		{
			object o = toObject(l, -1);
			Lua.FromIntPtr(l).Pop(1);
			return o;
		}

		internal static object toObject(IntPtr l, int p)
		{
			Lua lua = Lua.FromIntPtr(l);
			p = lua.AbsIndex(p);
			switch (lua.Type(p))
			{
				case LuaType.Boolean: return lua.ToBoolean(p);
				case LuaType.Number: return lua.ToNumber(p);
				case LuaType.String: return lua.ToString(p, false);
				case LuaType.Function: return new LuaFunction(LuaState.main, LuaVar.Ref(l, p), lua.ToPointer(p));
				case LuaType.UserData:
					return objects.TryGetValue(Marshal.ReadInt32(lua.ToUserData(p)), out object o) ? o : null;
				case LuaType.Table:
					string kind = null;
					if (lua.GetMetaTable(p))
					{
						lua.GetField(-1, "__name");
						kind = lua.ToString(-1, false);
						lua.Pop(2);
					}
					if (kind == "Vector3") return new Vector3(Field(lua, p, "x"), Field(lua, p, "y"), Field(lua, p, "z"));
					if (kind == "Color") return new Color(Field(lua, p, "r"), Field(lua, p, "g"), Field(lua, p, "b"), Field(lua, p, "a"));
					return new LuaTable(LuaState.main, LuaVar.Ref(l, p));
				default: return null;
			}
		}

		static float Field(Lua lua, int p, string key)
		{
			lua.GetField(p, key);
			float f = (float)lua.ToNumber(-1);
			lua.Pop(1);
			return f;
		}

		static object To(object o, Type t)
		{
			if (o == null) return t.IsValueType ? throw new InvalidCastException("nil where " + t.Name + " was expected") : null;
			if (t.IsInstanceOfType(o)) return o;
			if (t.IsEnum) return Enum.ToObject(t, Convert.ToInt64(o));
			if (t == typeof(char) && o is double d) return (char)d;
			if (t.IsPrimitive && o is double) return Convert.ChangeType(o, t);
			if (t.IsArray && o is LuaTable table)
			{
				Array a = Array.CreateInstance(t.GetElementType(), table.length());
				for (int i = 0; i < a.Length; i++) a.SetValue(To(table[i + 1], t.GetElementType()), i);
				return a;
			}
			throw new InvalidCastException(o.GetType().Name + " where " + t.Name + " was expected");
		}

		public static object checkSelf(IntPtr l)
		{
			if (Lua.FromIntPtr(l).Type(1) != LuaType.UserData) throw new Exception("expect an object as self (call with ':')");
			return toObject(l, 1);
		}

		public static bool checkType<T>(IntPtr l, int p, out T v)
		{
			v = (T)To(toObject(l, p), typeof(T));
			return true;
		}

		public static bool checkValueType<T>(IntPtr l, int p, out T v) where T : struct { return checkType(l, p, out v); }
		public static bool checkArray<T>(IntPtr l, int p, out T[] v) { return checkType(l, p, out v); }
		public static bool checkEnum<T>(IntPtr l, int p, out T v) where T : struct { return checkType(l, p, out v); }

		/// <summary>
		/// A Lua function becomes a T through the LuaDelegation bridge named after T. The value may also be
		/// {"+=", f} or {"-=", f}. Returns the op code: 0 assign, 1 add, 2 remove.
		/// </summary>
		public static int checkDelegate<T>(IntPtr l, int p, out T ua) where T : class
		{
			object o = toObject(l, p);
			int op = 0;
			if (o is LuaTable t)
			{
				op = (string)t[1] == "+=" ? 1 : (string)t[1] == "-=" ? 2 : throw new Exception("expect {\"+=\", f} or {\"-=\", f}");
				o = t[2];
			}
			ua = o == null ? null : (T)(object)Bridge(typeof(T), (LuaFunction)o);
			return op;
		}

		static Delegate Bridge(Type type, LuaFunction f)
		{
			if (delegates.TryGetValue((type, f.pointer), out Delegate d)) return d;
			Type bridges = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType("SLua.LuaDelegation")).First(t => t != null);
			MethodInfo bridge = bridges.GetMethod("Lua_" + type.FullName.Replace('.', '_').Replace('+', '_'), BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
			ParameterExpression[] ps = type.GetMethod("Invoke").GetParameters().Select(p => Expression.Parameter(p.ParameterType)).ToArray();
			Expression[] args = ps.Prepend<Expression>(Expression.Constant(f)).ToArray();
			d = Expression.Lambda(type, Expression.Call(bridge, args), ps).Compile();
			return delegates[(type, f.pointer)] = d;
		}
	}
}
