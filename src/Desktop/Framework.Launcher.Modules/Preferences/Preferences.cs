/*
 * Keeps preferences in a dictionary that Init loads lazily from the IPersistor plugged into the
 * Persistor slot. The dictionary is written back when that persistor is unplugged. Load failures
 * are recorded in lastError rather than thrown. The Plux.Preferences plug is offered only after a
 * persistor is plugged and is withdrawn when it leaves.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using Plux;
using Plux.Framework;

[Slot("Persistor", OnPlugged = "Persistor_Plugged", OnUnplugging = "Persistor_Unplugging", OnUnplugged = "Persistor_Unplugged")]
[Plug("Plux.Preferences", AutoPlug = false)]
[Extension("Persistor", OnCreated = "OnCreated", Singleton = true, AutoRelease = false)]
public class Preferences : ExtensionBase, IPreferences {
	Dictionary<string, object> data = new Dictionary<string, object>();
	bool initDone = false;
	bool isDirty = false;
	/// <summary>
	/// A recorded load failure also suppresses the save in Persistor_Unplugged, so the empty
	/// dictionary left by a failed load does not overwrite stored data. Clear resets it.
	/// </summary>
	Exception lastError = null;

	#region IPreferences Members

	public object this[string key] {
		get {
			Init();

			object result;
			if(this.data != null && this.data.TryGetValue(key, out result))
				return result;

			return null;
		}
		set {
			Init();

			this.data[key] = value;
			this.isDirty = true;
		}
	}

	public bool Remove(string key) {
		Init();
		bool removed = this.data.Remove(key);
		if(removed)
			this.isDirty = true;
		return removed;
	}

	public void Clear() {
		Init();
		this.data.Clear();
		this.lastError = null;
		this.isDirty = true;
	}

	public Exception LastError {
		get { return this.lastError; }
	}

	#endregion

	#region IEnumerable<KeyValuePair<string,object>> Members

	IEnumerator<KeyValuePair<string, object>> IEnumerable<KeyValuePair<string, object>>.GetEnumerator() {
		Init();
		return this.data.GetEnumerator();
	}

	#endregion

	#region IEnumerable Members

	IEnumerator IEnumerable.GetEnumerator() {
		return this.data.GetEnumerator();
	}

	#endregion

	#region internals

	/// <summary>
	/// Loads at most once. data starts non-null and a null Retrieve result becomes an empty
	/// dictionary, so initDone turns true even after an exception or with no persistor plugged, and
	/// later calls do not retry.
	/// </summary>
	void Init() {

		if (initDone) return;

		IPersistor persistor;
		try {
			persistor = Slots["Persistor"].GetPluggedExtension<IPersistor>();

			if(persistor != null)
				this.data = persistor.Retrieve<Dictionary<string, object>>() ?? new Dictionary<string, object>();
		} catch (SqlException e) {
			this.lastError = e;
			LogEvent(new LogEventArgs(MessageType.Warning, VerbosityLevel.Normal, e.Message));
		} catch (Exception e) {
			this.lastError = e;
			LogEvent(new LogEventArgs(MessageType.Warning, VerbosityLevel.Normal, e.Message));
		}

		initDone = data != null;
	}

	#endregion

	#region Preferences Persistor plugged by user

	public void OnCreated(object s, Plux.ExtensionEventArgs args) {
		Extension.OpenSlots();
	}

	public void Persistor_Plugged(object s, PlugEventArgs args) {
		// The plug is declared with AutoPlug = false, so preferences become pluggable only once a
		// persistor exists.
		this.Plugs["Plux.Preferences"].AutoPlug = true;
		this.Plugs["Plux.Preferences"].Plug();
	}

	public void Persistor_Unplugging(object s, CancelPlugEventArgs args) {

		// While consumers still hold the preferences, this unplug is cancelled, the preferences
		// plug is withdrawn first, and the persistor unplug is then issued again.
		if (Plugs["Plux.Preferences"].PluggedInSlots.Count > 0) {
			args.Cancel = true;
			Plugs["Plux.Preferences"].Unplug();
			Plugs["Plux.Preferences"].AutoPlug = false;
			args.SlotInfo.Unplug(args.PlugInfo);
		}
	}
	public void Persistor_Unplugged(object s, PlugEventArgs args) {

		// Nothing was changed since loading, so the save and dispose are skipped.
		if(!this.isDirty)
			return;

		IPersistor persistor = args.PlugInfo.GetObject<IPersistor>();

		if(this.lastError == null)
			persistor.Save(this.data);

		persistor.Dispose();
		
		Plugs["Plux.Preferences"].AutoPlug = false;
		Plugs["Plux.Preferences"].Unplug();
	}

	#endregion
}
