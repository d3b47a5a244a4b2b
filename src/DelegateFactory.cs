using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using LuaInterface;

/// <summary>
/// Makes a C# delegate of the asked type out of a Lua function, so C# can call back into Lua; with
/// self, the function is called as a method of that table.
/// </summary>
public static class DelegateFactory
{
	public static Delegate CreateDelegate(Type t, LuaFunction func)
	{
		return CreateDelegate(t, func, null);
	}

	public static Delegate CreateDelegate(Type t, LuaFunction func, LuaTable self)
	{
		MethodInfo invoke = t.GetMethod("Invoke");
		ParameterExpression[] args = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
		Expression call = Expression.Call(typeof(DelegateFactory).GetMethod("Call", BindingFlags.NonPublic | BindingFlags.Static),
			Expression.Constant(func), Expression.Constant(self, typeof(LuaTable)),
			Expression.NewArrayInit(typeof(object), args.Select(a => Expression.Convert(a, typeof(object)))));
		if (invoke.ReturnType != typeof(void))
		{
			call = Expression.Convert(Expression.Call(typeof(Convert).GetMethod("ChangeType", new[] { typeof(object), typeof(Type) }),
				call, Expression.Constant(invoke.ReturnType)), invoke.ReturnType);
		}
		return Expression.Lambda(t, call, args).Compile();
	}

	static object Call(LuaFunction func, LuaTable self, object[] args)
	{
		object[] results = self == null ? func.Call(args) : func.Call(new object[] { self }.Concat(args).ToArray());
		return results.Length > 0 ? results[0] : null;
	}
}
