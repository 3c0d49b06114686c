// Stand-in for the Plux.NET runtime: the runtime's own contracts and event arguments.
using System;
using System.Collections.Generic;

namespace Plux
{
    [SlotDefinition("Startup")]
    public interface IStartup
    {
        void Run();
    }

    [SlotDefinition("Plux.Action")]
    public interface IAction
    {
        void Do(object sender, ActionEventArgs args);
        bool IsEnabled(object sender, ActionEventArgs args);
    }

    public class ActionEventArgs : EventArgs { }

    public enum ViewKind { TabPage }

    public interface IAttributeProvider
    {
        IEnumerable<IAttributeDescriptor> SelectedAttributes { get; }
    }

    public interface IAttributeDescriptor
    {
        string FieldName { get; }
        string ListCaption { get; }
        int Width { get; }
    }

    public interface IPropertyGroup { }

    public class ExtensionEventArgs : EventArgs
    {
        public ExtensionEventArgs(ExtensionInfo extensionInfo) { ExtensionInfo = extensionInfo; }
        public readonly ExtensionInfo ExtensionInfo;
    }

    public class PlugEventArgs : EventArgs
    {
        public PlugEventArgs(PlugInfo plugInfo, SlotInfo slotInfo)
        {
            PlugInfo = plugInfo;
            SlotInfo = slotInfo;
        }
        public object Extension { get { return PlugInfo.Object; } }
        public readonly PlugInfo PlugInfo;
        public readonly SlotInfo SlotInfo;
    }

    public class CancelPlugEventArgs : PlugEventArgs
    {
        public CancelPlugEventArgs(PlugInfo plugInfo, SlotInfo slotInfo) : base(plugInfo, slotInfo) { }
        public bool Cancel;
    }

    public enum MessageType { Info, Warning }

    public enum VerbosityLevel { Quiet, Minimal, Normal, Detailed, Diagnostic }

    public class LogEventArgs : EventArgs
    {
        public LogEventArgs(MessageType type, VerbosityLevel level, string message)
        {
            Type = type;
            Level = level;
            Message = message;
        }
        public readonly MessageType Type;
        public readonly VerbosityLevel Level;
        public readonly string Message;
    }

    public class ExtensionBase
    {
        public ExtensionInfo Extension { get; internal set; }
        public InfoCollection<SlotInfo> Slots { get { return Extension.SlotInfos; } }
        public InfoCollection<PlugInfo> Plugs { get { return Extension.PlugInfos; } }

        public void LogEvent(LogEventArgs args)
        {
            Runtime.Log(args);
        }
    }
}
