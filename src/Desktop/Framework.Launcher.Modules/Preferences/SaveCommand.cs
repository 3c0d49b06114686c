/*
 * Implements the "save" console command, which stores selected slots of an extension to a file
 * through CompositionSaver. The expected shape is "save ExtensionInfo name slot... file".
 * RuntimeCommands.Find resolves the extension from word 1 on. Each middle word must name a slot of
 * every found extension.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Plux.Framework {
	class SaveCommand : ICommand {

		#region ICommand Members

		public IEnumerable<string> GetArguments(string[] command, int pos) {

            string[] argList = null;
            int i;

            // Completion offers "ExtensionInfo", then extension names, then the slot names of the
            // first extension matching word 2.
            switch (pos) {
                case 0:
                    return new string[] { "ExtensionInfo" };
                case 1:
                    argList = new string[Runtime.Repository.ExtensionInfos.Count];
                    for (i = 0; i < argList.Length; i++) {
                        argList[i] = Runtime.Repository.ExtensionInfos[i].Name;
                    }
                    break;
                case 2:
                default:
                    try {
                        ExtensionInfo[] infos = Runtime.Repository.ExtensionInfos.Find(command[2]);
                        if (infos.Length == 0) break;
                        // Slots already typed in words 3 through pos are left out. Any exception
                        // during this, such as an index outside the command or the array, makes
                        // completion return null.
                        argList = new string[infos[0].SlotInfos.Count - (pos - 2)];
                        int j = 0;
                        Boolean found = false;
                        for (i = 0; i < infos[0].SlotInfos.Count; i++) {
                            for (int k = 3; k < pos + 1; k++) if (command[k].Equals(infos[0].SlotInfos[i].Name)) found = true;
                            if (!found) {
                                argList[j] = infos[0].SlotInfos[i].Name;
                                j++;
                            }
                            found = false;
                        }
                    } catch (Exception) {
                        return null;
                    }
                    break;
            }

            return argList;
		}

		public CommandHandler Handler {
			get { return this.OnCommand; }
		}

		public string Help {
			get { return "Saves current configuration to a file"; }
		}

		public string Name {
			get { return "save"; }
		}

		public string OnCommand(string[] command) {

			// The minimum is five words: command, kind, extension name, one slot and the file.
			if(command.Length < 5)
				return "Too few arguments.";

            string errorMessage;

            RepositoryElement[] res = RuntimeCommands.Find(command, 1, out errorMessage);

            if (res.Length == 0) return errorMessage;

            StringBuilder sb = new StringBuilder();

            foreach (ExtensionInfo re in res) {
                
                // Slots occupy words 3 to Length-2. For "save ExtensionInfo Shell Main out.xml"
                // the Length is 5, giving one slot, "Main", at index 3 and the file at index 4.
                SlotInfo[] slots = new SlotInfo[command.Length - 4];

                for (int i = 0; i < slots.Length; i++) {
                    // The first unknown slot name aborts the whole command. Any extensions already
                    // saved earlier in the loop are not reported.
                    if (re.SlotInfos[command[i + 3]] == null) return command[i + 3] + " is not a valid slot";
                    slots[i] = re.SlotInfos[command[i + 3]];
                }

                String file = command[command.Length - 1];

                CompositionSaver.Save(re, slots, file);

                if (slots.Length == 1)
                    sb.AppendFormat("Slot {0} of Extension {1} saved", slots[0].Name, re.Name);
                else {
                    StringBuilder slotString = new StringBuilder("");
                    foreach (SlotInfo s in slots) slotString.Append(s.Name + ", ");
                    // Removes the trailing ", " so "A, B, " becomes "A, B".
                    slotString.Remove(slotString.Length - 2, 2);
                    sb.AppendFormat("Slots {0} of Extension {1} saved", slotString, re.Name);
                }
            }

            return sb.ToString();
		}

		#endregion
	}
}
