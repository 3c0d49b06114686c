using System.Runtime.Serialization;
using Plux;

[SlotDefinition("Persistor")]
public interface IPersistor {
	T Retrieve<T>()where T: ISerializable;
	void Save(ISerializable data);
	void Dispose();
}
