/*
 * Pairs a value of any type with a parameterless callback.
 */
#region

using System;

#endregion

namespace Evolution.Models
{
	public class CallbackWithData<T>
	{
		public T         data;
		public Action callback;
	}
}
