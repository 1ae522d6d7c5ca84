// Stand-in for the Boo runtime (Boo.Lang.dll), which the scripts converted from UnityScript call and which
// NuGet does not serve: the generator base classes of the switch*.cs scripts and the late-bound
// RuntimeServices calls, written from those callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace Boo.Lang
{
	public abstract class GenericGenerator<T> : IEnumerable<T>
	{
		public abstract IEnumerator<T> GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	// A generator's state machine: MoveNext switches on _state, and Yield(state, value) hands out value and
	// names the state that the next MoveNext resumes in.
	public abstract class GenericGeneratorEnumerator<T> : IEnumerator<T>
	{
		protected int _state;

		protected T _current;

		public T Current => _current;

		object IEnumerator.Current => _current;

		public abstract bool MoveNext();

		protected bool Yield(int state, T value)
		{
			_state = state;
			_current = value;
			return true;
		}

		public void Reset() => throw new NotSupportedException();

		public void Dispose()
		{
		}
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// Reads a property or public field by name, as a late-bound member access does.
		public static object GetProperty(object target, string name)
		{
			Type type = target.GetType();
			PropertyInfo property = type.GetProperty(name);
			if (property != null) return property.GetValue(target);
			FieldInfo field = type.GetField(name) ?? throw new MissingMemberException(type.Name, name);
			return field.GetValue(target);
		}

		// Late-bound ==: numbers compare by value whatever their types.
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (IsNumber(lhs) && IsNumber(rhs)) return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
			return Equals(lhs, rhs);
		}

		// Late-bound truth: null is false, a number is true when it is not zero.
		public static bool ToBool(object value)
		{
			if (value is bool b) return b;
			if (IsNumber(value)) return Convert.ToDouble(value) != 0;
			return value != null;
		}

		static bool IsNumber(object value) =>
			value is sbyte or byte or short or ushort or int or uint or long or ulong or float or double or decimal;
	}
}
