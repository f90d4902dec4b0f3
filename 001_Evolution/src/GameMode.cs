using System;

[Serializable]
public enum GameMode
{
	normal,
	zoo,
	SHUTTLE_CONSTRUCT
}
