using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using network;

/// <summary>
/// The dispatch part of the serializer: protobuf-net asks GetKeyImpl for a type's key once, then
/// hands that key back to Serialize and Deserialize, which call the Write or Read of that type.
/// </summary>
public sealed partial class NetworkSerializer : TypeModel
{
	static readonly Dictionary<Type, int> knownTypes;

	/// <summary>
	/// The key the static constructor gave the type, or -1 for a type this model does not know.
	/// </summary>
	protected override int GetKeyImpl(Type key)
	{
		int value;
		if (knownTypes.TryGetValue(key, out value))
		{
			return value;
		}
		return -1;
	}

	protected override void Serialize(int key, object value, ProtoWriter dest)
	{
		switch (key)
		{

		case 173: Write((OpenCubeSlot)value, dest); return;
		case 174: Write((OpenCubeSlot.Result)value, dest); return;
		case 175: Write((OptionalItemSelected)value, dest); return;
		case 176: Write((Packet)value, dest); return;
		case 231: Write((TBuff)value, dest); return;
		case 282: Write((TSkill)value, dest); return;
		case 283: Write((TStat)value, dest); return;
		case 284: Write((TTile)value, dest); return;
		case 285: Write((TUnit)value, dest); return;
		default: throw new NotSupportedException("No Write for key " + key);
		}
	}

	protected override object Deserialize(int key, object value, ProtoReader source)
	{
		switch (key)
		{
		case 173: return Read((OpenCubeSlot)value, source);
		case 174: return Read((OpenCubeSlot.Result)value, source);
		case 175: return Read((OptionalItemSelected)value, source);
		case 176: return Read((Packet)value, source);
		case 231: return Read((TBuff)value, source);
		case 282: return Read((TSkill)value, source);
		case 283: return Read((TStat)value, source);
		case 284: return Read((TTile)value, source);
		case 285: return Read((TUnit)value, source);
		default: throw new NotSupportedException("No Read for key " + key);
		}
	}
}
