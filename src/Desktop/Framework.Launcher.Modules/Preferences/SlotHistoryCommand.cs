/*
 * Implements the "slothistory" console command, which prints slots in the order SlotOpenHistory
 * recorded their opening, one "Name:Id" per line. With no arguments it shows the global history.
 * With "ExtensionInfo name" it concatenates the histories of each extension that
 * RuntimeCommands.Find matches.
 */
using System.Collections.Generic;
using System.Text;

namespace Plux.Framework {
	class SlotHistoryCommand : ICommand {

		#region ICommand Members

		public IEnumerable<string> GetArguments(string[] command, int pos) {
			string[] argList = null;

			switch(pos) {
				case 0:
					return new string[]{"ExtensionInfo"};
				case 1:
					argList = new string[Runtime.Repository.ExtensionInfos.Count];
					for(int i = 0; i < argList.Length; i++) {
						argList[i] = Runtime.Repository.ExtensionInfos[i].Name;
					}
					break;
			}
			return argList;
		}

		public CommandHandler Handler {
			get { return this.OnCommand; }
		}

		public string Help {
			get { return "Display the order in which slots were opened"; }
		}

		public string Name {
			get { return "slothistory"; }
		}

        public string OnCommand(string[] command) {
			IList<SlotInfo> sis = null;

			if(command.Length == 1)
				sis = SlotOpenHistory.Slots;
			else if(command.Length == 3) {
                string errorMessage;
                // Searches from word 1, so command[1] is the element kind and command[2] the name.
                // An empty result returns Find's error message.
                RepositoryElement[] re = RuntimeCommands.Find(command, 1, out errorMessage);
                if (re.Length == 0) return errorMessage;
				List<SlotInfo> _sis = new List<SlotInfo>();
                foreach (ExtensionInfo ei in re) _sis.AddRange(SlotOpenHistory.GetOpenHistory(ei));
                sis = _sis;
			}
				
			else
				return "Too few arguments.";

			StringBuilder sb = new StringBuilder();
			foreach(SlotInfo si in sis) {
				sb.AppendFormat("{0}:{1}", si.Name, si.Id);
				sb.AppendLine();
			}

			return sb.ToString();
		}

		#endregion
	}
}
