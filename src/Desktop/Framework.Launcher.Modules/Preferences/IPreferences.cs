/*
 * Declares two plug-in contracts. One is a string-keyed preference store that can be enumerated
 * and reports its last error. The other is a persistor that loads and saves serializable data.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Plux;

[SlotDefinition("Plux.Preferences")]
public interface IPreferences : IEnumerable<KeyValuePair<string, object>> {
	object this[string key] { get; set; }
	bool Remove(string key);
	void Clear();
	Exception LastError { get; }
}

[SlotDefinition("Persistor")]
public interface IPersistor {
	T Retrieve<T>()where T: ISerializable;
	void Save(ISerializable data);
	void Dispose();
}
