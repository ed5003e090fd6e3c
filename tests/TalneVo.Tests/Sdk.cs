using System;
using System.Reflection;
using TalleVik;

/// <summary>
/// Reaches the SDK's private members the way the class itself uses them.
/// </summary>
internal static class Sdk
{
    private const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

    public static object Call(object target, string name, params object[] args)
    {
        Type type = target as Type ?? target.GetType();
        return type.GetMethod(name, All).Invoke(target is Type ? null : target, args);
    }

    public static void Set(object target, string name, object value)
    {
        target.GetType().GetField(name, All).SetValue(target, value);
    }

    public static T Get<T>(object target, string name)
    {
        return (T)target.GetType().GetField(name, All).GetValue(target);
    }
}
