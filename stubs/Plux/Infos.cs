// Stand-in for the Plux.NET runtime: the repository's infos of extensions, slots and plugs, and how slots open,
// register, plug and unplug.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Plux
{
    public class RepositoryElement
    {
        public RepositoryElement(string name) { Name = name; }
        public string Name { get; private set; }
    }

    public class InfoCollection<T> : List<T> where T : RepositoryElement
    {
        public T this[string name] { get { return Find(e => e.Name == name); } }
        public T[] Find(string name) { return FindAll(e => e.Name == name).ToArray(); }
    }

    public class ExtensionInfo : RepositoryElement
    {
        internal readonly Type Type;
        internal readonly object Object;
        internal readonly ExtensionAttribute Attribute;
        public readonly InfoCollection<SlotInfo> SlotInfos = new InfoCollection<SlotInfo>();
        public readonly InfoCollection<PlugInfo> PlugInfos = new InfoCollection<PlugInfo>();

        internal ExtensionInfo(Type type) : base(Runtime.ExtensionName(type))
        {
            Type = type;
            Attribute = Runtime.Attributes<ExtensionAttribute>(type)[0];
            foreach (SlotAttribute slot in Runtime.Attributes<SlotAttribute>(type))
                SlotInfos.Add(new SlotInfo(this, slot));
            foreach (PlugAttribute plug in Runtime.Attributes<PlugAttribute>(type))
                PlugInfos.Add(new PlugInfo(this, plug));
            Object = Activator.CreateInstance(type, true);
        }

        public void OpenSlots()
        {
            foreach (SlotInfo slot in SlotInfos)
                slot.Open();
        }

        internal void Call(string handler, EventArgs args)
        {
            if (handler == null)
                return;
            try
            {
                Type.GetMethod(handler).Invoke(Object, new object[] { this, args });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }

    public class SlotInfo : RepositoryElement
    {
        static int lastId;
        readonly SlotAttribute attribute;
        internal bool IsOpen;
        internal readonly List<PlugTypeInfo> PlugTypeInfos = new List<PlugTypeInfo>();
        internal readonly List<PlugInfo> Plugged = new List<PlugInfo>();
        internal event Action<PlugTypeInfo> Registered;

        internal SlotInfo(ExtensionInfo extensionInfo, SlotAttribute attribute) : base(attribute.Name)
        {
            ExtensionInfo = extensionInfo;
            this.attribute = attribute;
            Id = ++lastId;
        }

        public int Id { get; private set; }
        public ExtensionInfo ExtensionInfo { get; private set; }

        public T GetPluggedExtension<T>()
        {
            return Plugged.Count > 0 ? (T)Plugged[0].Object : default(T);
        }

        internal void Open()
        {
            if (IsOpen)
                return;
            IsOpen = true;
            Framework.SlotOpenHistory.Slots.Add(this);
            foreach (PlugTypeInfo plugType in Runtime.PlugTypes.FindAll(p => p.Name == Name))
                Register(plugType);
        }

        void Register(PlugTypeInfo plugType)
        {
            PlugTypeInfos.Add(plugType);
            if (Registered != null)
                Registered(plugType);
            if (attribute.LazyLoad)
                return;
            PlugInfo plug = Register(Runtime.Create(plugType.Type));
            if (plug.AutoPlug)
                Plug(plug);
        }

        internal PlugInfo Register(ExtensionInfo extension)
        {
            PlugInfo plug = extension.PlugInfos[Name];
            if (!plug.Slots.Contains(this))
                plug.Slots.Add(this);
            return plug;
        }

        internal void Plug(PlugInfo plug)
        {
            if (Plugged.Contains(plug) || (!attribute.Multiple && Plugged.Count > 0))
                return;
            Plugged.Add(plug);
            plug.PluggedInSlots.Add(this);
            Log("Plugged " + plug.ExtensionInfo.Name + " into");
            plug.ExtensionInfo.OpenSlots();
            ExtensionInfo.Call(attribute.OnPlugged, new PlugEventArgs(plug, this));
        }

        public void Unplug(PlugInfo plug)
        {
            if (!Plugged.Contains(plug))
                return;
            CancelPlugEventArgs args = new CancelPlugEventArgs(plug, this);
            ExtensionInfo.Call(attribute.OnUnplugging, args);
            if (args.Cancel || !Plugged.Remove(plug))
                return;
            plug.PluggedInSlots.Remove(this);
            Log("Unplugged " + plug.ExtensionInfo.Name + " from");
            ExtensionInfo.Call(attribute.OnUnplugged, new PlugEventArgs(plug, this));
        }

        void Log(string what)
        {
            Runtime.Log(new LogEventArgs(MessageType.Info, VerbosityLevel.Detailed,
                what + " slot " + Name + " of " + ExtensionInfo.Name));
        }
    }

    public class PlugInfo : RepositoryElement
    {
        internal readonly List<SlotInfo> Slots = new List<SlotInfo>();
        public readonly List<SlotInfo> PluggedInSlots = new List<SlotInfo>();

        internal PlugInfo(ExtensionInfo extensionInfo, PlugAttribute attribute) : base(attribute.Name)
        {
            ExtensionInfo = extensionInfo;
            AutoPlug = attribute.AutoPlug;
        }

        public ExtensionInfo ExtensionInfo { get; private set; }
        public bool AutoPlug { get; set; }
        public object Object { get { return ExtensionInfo.Object; } }

        public T GetObject<T>()
        {
            return (T)Object;
        }

        public void Plug()
        {
            foreach (SlotInfo slot in Slots.ToArray())
                if (slot.IsOpen)
                    slot.Plug(this);
        }

        public void Unplug()
        {
            foreach (SlotInfo slot in PluggedInSlots.ToArray())
                slot.Unplug(this);
        }
    }

    public class PlugTypeInfo : RepositoryElement
    {
        internal readonly Type Type;

        internal PlugTypeInfo(Type type, string name) : base(name) { Type = type; }

        public object GetParamValue(string name)
        {
            ParamValueAttribute value = Runtime.Attributes<ParamValueAttribute>(Type).FirstOrDefault(v => v.Name == name);
            return value == null ? null : value.Value;
        }
    }
}
