using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What a scene file holds, made in code: named, tagged objects under a parent, their fields
/// (public or [SerializeField] private) as the inspector sets them, texts and buttons.
/// </summary>
public static class Build
{
    public static GameObject Obj(string name, Transform parent = null, string tag = null, bool active = true)
    {
        GameObject gameObject = new GameObject(name);
        if (tag != null) gameObject.tag = tag;
        if (parent != null) gameObject.transform.SetParent(parent, false);
        if (!active) gameObject.SetActive(false);
        return gameObject;
    }

    public static T Add<T>(string name, Transform parent = null, string tag = null, bool active = true) where T : Component
    {
        return Obj(name, parent, tag, active).AddComponent<T>();
    }

    public static Text Text(string name, Transform parent = null, string text = "", bool active = true)
    {
        Text label = Add<Text>(name, parent, null, active);
        label.text = text;
        return label;
    }

    /// <summary>
    /// Sets a field by name, as the inspector does, whatever its visibility.
    /// </summary>
    public static void Set(object target, string field, object value)
    {
        FieldInfo info = Field(target.GetType(), field);
        info.SetValue(target, value);
    }

    public static T Get<T>(object target, string field)
    {
        return (T)Field(target.GetType(), field).GetValue(target);
    }

    /// <summary>
    /// A button whose onClick sends METHOD (with its argument, if any) to the target, as a scene's
    /// OnClick list does.
    /// </summary>
    public static Button Button(string name, Transform parent, GameObject target, string method, object argument = null)
    {
        Button button = Add<Button>(name, parent);
        button.onClick.AddListener(() => target.SendMessage(method, argument, SendMessageOptions.RequireReceiver));
        return button;
    }

    static FieldInfo Field(Type type, string field)
    {
        for (Type t = type; t != null; t = t.BaseType)
        {
            FieldInfo info = t.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info != null) return info;
        }
        throw new MissingFieldException(type.Name, field);
    }
}
