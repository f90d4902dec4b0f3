/*
 * Event states; nonactive is first and so is the default.
 */
using UnityEngine;

namespace Evolution.Models
{
	public enum EventStatus
	{
		nonactive,
		active,
		completed,
		prepare
	}
}
