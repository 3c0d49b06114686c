// Stand-in for the Plux.NET runtime: the runtime, its repository and the launcher (Plux.exe), which composes the
// extensions found in the assemblies of its folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Plux
{
    public class Repository
    {
        public readonly InfoCollection<ExtensionInfo> ExtensionInfos = new InfoCollection<ExtensionInfo>();
    }

    [Extension("Plux"), Slot("Startup", Multiple = true)]
    class Root { }

    public static class Runtime
    {
        internal static readonly List<PlugTypeInfo> PlugTypes = new List<PlugTypeInfo>();
        static Control mainThread;

        public static VerbosityLevel VerbosityLevel { get; set; }
        public static Repository Repository { get; private set; }

        public static string VersionInfo()
        {
            return "Plux.NET runtime (stand-in), version " + typeof(Runtime).Assembly.GetName().Version;
        }

        // Composes the extensions of these assemblies: creates the root extension, opens its slot Startup and runs what is plugged there.
        public static void Start(IEnumerable<Assembly> assemblies)
        {
            VerbosityLevel = VerbosityLevel.Normal;
            Repository = new Repository();
            Framework.SlotOpenHistory.Slots.Clear();
            PlugTypes.Clear();
            foreach (Type type in assemblies.SelectMany(a => a.GetTypes()))
                if (Attributes<ExtensionAttribute>(type).Length > 0)
                    foreach (PlugAttribute plug in Attributes<PlugAttribute>(type))
                        PlugTypes.Add(new PlugTypeInfo(type, plug.Name));
            mainThread = new Control();
            mainThread.CreateControl();
            ExtensionInfo root = Create(typeof(Root));
            root.OpenSlots();
            foreach (PlugInfo plug in root.SlotInfos["Startup"].Plugged.ToArray())
            {
                IStartup startup = plug.GetObject<IStartup>();
                if (true.Equals(PlugTypes.Find(p => p.Type == plug.ExtensionInfo.Type).GetParamValue("ExecuteInMainThread")))
                    startup.Run();
                else
                    new Thread(startup.Run) { IsBackground = true }.Start();
            }
        }

        public static void Shutdown()
        {
            if (mainThread.InvokeRequired)
            {
                mainThread.Invoke(new MethodInvoker(Shutdown));
                return;
            }
            for (int i = Repository.ExtensionInfos.Count - 1; i >= 0; i--)
            {
                ExtensionInfo extension = Repository.ExtensionInfos[i];
                foreach (PlugInfo plug in extension.PlugInfos)
                    plug.Unplug();
                extension.Call(extension.Attribute.OnReleased, new ExtensionEventArgs(extension));
                Repository.ExtensionInfos.Remove(extension);
            }
            if (Application.MessageLoop)
                Application.Exit();
        }

        // The extension of that type, or null while it is not created.
        internal static ExtensionInfo Created(Type type)
        {
            return Repository.ExtensionInfos.Find(e => e.Type == type);
        }

        internal static ExtensionInfo Create(Type type)
        {
            ExtensionInfo extension = Created(type);
            if (extension != null)
                return extension;
            extension = new ExtensionInfo(type);
            ExtensionBase extensionBase = extension.Object as ExtensionBase;
            if (extensionBase != null)
                extensionBase.Extension = extension;
            Repository.ExtensionInfos.Add(extension);
            extension.Call(extension.Attribute.OnCreated, new ExtensionEventArgs(extension));
            return extension;
        }

        internal static void Log(LogEventArgs args)
        {
            if (args.Level <= VerbosityLevel)
                Console.WriteLine("[{0}] {1}", args.Type, args.Message);
        }

        internal static string ExtensionName(Type type)
        {
            return Attributes<ExtensionAttribute>(type)[0].Name ?? type.Name;
        }

        internal static T[] Attributes<T>(Type type)
        {
            return type.GetCustomAttributes(typeof(T), false).Cast<T>().ToArray();
        }
    }

    static class Launcher
    {
        [STAThread]
        static void Main()
        {
            List<Assembly> assemblies = new List<Assembly> { typeof(Runtime).Assembly };
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll").OrderBy(f => f))
                assemblies.Add(Assembly.Load(AssemblyName.GetAssemblyName(file)));
            Runtime.Start(assemblies);
            Application.Run();
        }
    }
}
