using System;

/// <summary>
/// Поле, которое GrandManager.attachBean заполняет бином того же типа.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class DagonInjectionAttribute : Attribute
{
    public Dagon.Injection injection { get; }

    public DagonInjectionAttribute() : this(Dagon.Injection.SELF)
    {
    }

    public DagonInjectionAttribute(Dagon.Injection inInjection)
    {
        injection = inInjection;
    }
}
