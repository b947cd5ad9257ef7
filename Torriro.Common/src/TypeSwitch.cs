// TypeSwitch: runs the action registered for an object's exact type. Switch throws
// KeyNotFoundException for a type that has no action.
using System;
using System.Collections.Generic;

namespace Torriro.Common
{
	public class TypeSwitch
	{
		private readonly Dictionary<Type, Action<object>> actions = new Dictionary<Type, Action<object>>();

		public TypeSwitch Case<T>(Action<T> action)
		{
			actions[typeof(T)] = x => action((T)x);
			return this;
		}

		public void Switch(object value)
		{
			actions[value.GetType()](value);
		}
	}
}
