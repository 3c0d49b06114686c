// Stand-in for the Plux.NET runtime: the attributes that declare slots, plugs and extensions (plain data).
using System;

namespace Plux
{
    [AttributeUsage(AttributeTargets.Interface, AllowMultiple = true)]
    public class SlotDefinitionAttribute : Attribute
    {
        public SlotDefinitionAttribute(string name) { Name = name; }
        public string Name;
    }

    [AttributeUsage(AttributeTargets.Interface, AllowMultiple = true)]
    public class ParamAttribute : Attribute
    {
        public ParamAttribute(string name, Type type, object defaultValue = null)
        {
            Name = name;
            Type = type;
            DefaultValue = defaultValue;
        }
        public string Name;
        public Type Type;
        public object DefaultValue;
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class PlugAttribute : Attribute
    {
        public PlugAttribute(string name) { Name = name; }
        public string Name;
        public bool AutoPlug = true;
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class ParamValueAttribute : Attribute
    {
        public ParamValueAttribute(string name, object value)
        {
            Name = name;
            Value = value;
        }
        public string Name;
        public object Value;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ExtensionAttribute : Attribute
    {
        public ExtensionAttribute() { }
        public ExtensionAttribute(string name) { Name = name; }
        public string Name;
        public string OnCreated;
        public string OnReleased;
        public bool Singleton;
        public bool AutoRelease;
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class SlotAttribute : Attribute
    {
        public SlotAttribute(string name) { Name = name; }
        public string Name;
        public string OnPlugged;
        public string OnUnplugging;
        public string OnUnplugged;
        public string DerivedFrom;
        public bool Multiple;
        public bool LazyLoad;
    }
}
