/// <summary>
/// Версия сохранения, к которой приводит VersionMerge.
/// </summary>
public enum VersionType
{
}
