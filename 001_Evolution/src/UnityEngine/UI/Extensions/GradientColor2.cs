/*
 * Enums choosing a gradient's global or local span and its direction.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UnityEngine.UI.Extensions
{
	public enum GradientMode { Global, Local} 
	public enum GradientDir { Vertical, Horizontal, DiagonalLeftToRight, DiagonalRightToLeft}
}
