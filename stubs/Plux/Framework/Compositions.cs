// Stand-in for the Plux.NET runtime: the framework's record of opened slots and its store of saved compositions
// (a file for each, in the user's application data: the root extension's name, then a line for each slot with the
// names of the extensions plugged in it).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Plux.Framework
{
    public static class SlotOpenHistory
    {
        public static readonly List<SlotInfo> Slots = new List<SlotInfo>();

        public static List<SlotInfo> GetOpenHistory(ExtensionInfo extension)
        {
            return Slots.FindAll(s => s.ExtensionInfo == extension);
        }
    }

    public static class RuntimeCommands
    {
        // Finds the repository elements of the kind named by command[pos] with the name command[pos + 1].
        public static RepositoryElement[] Find(string[] command, int pos, out string errorMessage)
        {
            ExtensionInfo[] found = new ExtensionInfo[0];
            if (command.Length < pos + 2)
                errorMessage = "Too few arguments.";
            else if (command[pos] != "ExtensionInfo")
                errorMessage = "Unknown kind of repository element: " + command[pos];
            else
            {
                found = Runtime.Repository.ExtensionInfos.Find(command[pos + 1]);
                errorMessage = found.Length > 0 ? null : "Extension " + command[pos + 1] + " not found";
            }
            return found;
        }
    }

    public static class CompositionPersistor
    {
        internal static string Folder
        {
            get
            {
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Plux.NET", "Compositions");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        public static void OpenFileLocation()
        {
            Console.WriteLine(Folder);
        }
    }

    public static class CompositionSaver
    {
        public static void Save(ExtensionInfo extension, SlotInfo[] slots, string file)
        {
            IEnumerable<string> lines = slots.Select(s => string.Join("\t", new[] { s.Name }.Concat(s.Plugged.Select(p => p.ExtensionInfo.Name))));
            File.WriteAllLines(Path.Combine(CompositionPersistor.Folder, file), new[] { extension.Name }.Concat(lines));
        }
    }

    public static class CompositionRestorer
    {
        public class SavedCompilationInfo
        {
            public string Description;
            public string StoredFile;
            public string Root;
        }

        public static List<SavedCompilationInfo> GetSavedCompilations()
        {
            return Directory.GetFiles(CompositionPersistor.Folder).OrderBy(f => f).Select(f => new SavedCompilationInfo
                { Description = Path.GetFileName(f), StoredFile = f, Root = File.ReadLines(f).First() }).ToList();
        }

        public static void Restore(string storedFile, string root, bool replaceExisting)
        {
            ExtensionInfo extension = Runtime.Repository.ExtensionInfos[root];
            if (extension == null)
                throw new InvalidOperationException("Extension " + root + " not found");
            foreach (string[] names in File.ReadLines(storedFile).Skip(1).Select(l => l.Split('\t')))
            {
                SlotInfo slot = extension.SlotInfos[names[0]];
                if (slot == null)
                    throw new InvalidOperationException("Slot " + names[0] + " not found in extension " + root);
                slot.Open();
                if (replaceExisting)
                    foreach (PlugInfo plug in slot.Plugged.ToArray())
                        slot.Unplug(plug);
                foreach (string name in names.Skip(1))
                    slot.Plug(slot.Register(FindExtension(slot, name)));
            }
        }

        // The extension of that name, created if it is not yet and it plugs into the slot.
        static ExtensionInfo FindExtension(SlotInfo slot, string name)
        {
            ExtensionInfo extension = Runtime.Repository.ExtensionInfos[name];
            PlugTypeInfo plugType = Runtime.PlugTypes.Find(p => p.Name == slot.Name && Runtime.ExtensionName(p.Type) == name);
            if (extension == null && plugType != null)
                extension = Runtime.Create(plugType.Type);
            if (extension == null || extension.PlugInfos[slot.Name] == null)
                throw new InvalidOperationException("Extension " + name + " cannot be plugged into slot " + slot.Name);
            return extension;
        }
    }
}
