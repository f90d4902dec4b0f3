using CI.HttpClient.Core;
using UnityEngine;

namespace CI.HttpClient.Core
{
	/// <summary>
	/// Runs queued work in another context; callers hand over actions instead of running them
	/// directly.
	/// </summary>
	public interface IDispatcher
	{
		void Enqueue(System.Action action);
	}

}
