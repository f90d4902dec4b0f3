/*
 * States an HTTP request can be in; created is the default.
 */
using UnityEngine;

namespace Evolution.Managers
{
	public enum StatusHttpRequest
	{
		created,
		started,
		done,
		stoped
	}
}
