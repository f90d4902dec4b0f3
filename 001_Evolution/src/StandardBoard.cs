/*
 * Reads and writes the clipboard through GUIUtility's systemCopyBuffer, looked up by reflection
 * once in the static constructor. If the lookup fails, writes do nothing and reads return an empty
 * string.
 */
using System;
using System.Reflection;
using UnityEngine;

internal class StandardBoard : IBoard
{
	private static PropertyInfo m_systemCopyBufferProperty;

	private static PropertyInfo GetSystemCopyBufferProperty()
	{
		PropertyInfo property = typeof(GUIUtility).GetProperty("systemCopyBuffer", BindingFlags.Static | BindingFlags.NonPublic);
		// Keeps the property only when it has both a setter and a getter, non-public ones
		// included, so that SetText and GetText can both use it.
		if (property != null && property.GetSetMethod(true) != null && property.GetGetMethod(true) != null)
		{
			return property;
		}
		return null;
	}

	public void SetText(string str)
	{
		if (StandardBoard.m_systemCopyBufferProperty != null)
		{
			StandardBoard.m_systemCopyBufferProperty.SetValue(null, str, null);
		}
	}

	public string GetText()
	{
		if (StandardBoard.m_systemCopyBufferProperty != null)
		{
			return (string)StandardBoard.m_systemCopyBufferProperty.GetValue(null, null);
		}
		return "";
	}

	static StandardBoard()
	{
		StandardBoard.m_systemCopyBufferProperty = StandardBoard.GetSystemCopyBufferProperty();
	}
}
