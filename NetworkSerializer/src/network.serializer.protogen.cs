/*
 * Converts three network message types to and from protobuf wire format through paired static
 * Write and Read methods on a TypeModel. Each Write rejects subclasses and emits only fields
 * holding non-default values. It then re-emits any unknown fields kept from an earlier read. Each
 * Read loops over field headers and creates the target object the first time it is needed.
 * Unrecognised fields are stored as extension data, so a read-then-write round trip keeps them.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
using network;

public sealed partial class NetworkSerializer : TypeModel
{
	private static void Write(OpenCubeSlot value, ProtoWriter dest)
	{
		// An exact type match is required because only this type's fields are written, so a
		// subclass's extra members would otherwise be dropped without notice.
		if (value.GetType() != typeof(OpenCubeSlot))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(OpenCubeSlot), value.GetType());
		}
		// Zero is the protobuf default for the field, so it is left out of the output.
		if (value.slot != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(value.slot, dest);
		}
		ProtoWriter.AppendExtensionData(value, dest);
	}

	private static OpenCubeSlot Read(OpenCubeSlot value, ProtoReader source)
	{
		while (source.ReadFieldHeader() > 0)
		{
			switch (source.FieldNumber)
			{
			case 1:
				// The object is built lazily, so an instance passed in by the caller is filled in
				// place, and NoteObject registers a new instance with the reader.
				if (value == null)
				{
					value = new OpenCubeSlot();
					ProtoReader.NoteObject(value, source);
				}
				value.slot = source.ReadInt32();
				break;
			default:
			{
				if (value == null)
				{
					value = new OpenCubeSlot();
					ProtoReader.NoteObject(value, source);
				}
				source.AppendExtensionData(value);
				break;
			}
			}
		}
		// An empty message yields no headers at all, so this step makes Read return a default
		// instance rather than null.
		if (value == null)
		{
			value = new OpenCubeSlot();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	private static void Write(OpenCubeSlot.Result value, ProtoWriter dest)
	{
		if (value.GetType() != typeof(OpenCubeSlot.Result))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(OpenCubeSlot.Result), value.GetType());
		}
		if (value.status != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(value.status, dest);
		}
		// Null and empty text are both left out of the output.
		if (value.message != null && value.message != "")
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(value.message, dest);
		}
		ProtoWriter.AppendExtensionData(value, dest);
	}

	private static OpenCubeSlot.Result Read(OpenCubeSlot.Result value, ProtoReader source)
	{
		while (source.ReadFieldHeader() > 0)
		{
			switch (source.FieldNumber)
			{
			case 1:
				if (value == null)
				{
					value = new OpenCubeSlot.Result();
					ProtoReader.NoteObject(value, source);
				}
				value.status = source.ReadInt32();
				continue;
			case 2:
			{
				if (value == null)
				{
					value = new OpenCubeSlot.Result();
					ProtoReader.NoteObject(value, source);
				}
				string text = source.ReadString();
				// A null result from the reader leaves the current message value unchanged.
				if (text != null)
				{
					value.message = text;
				}
				continue;
			}
			default:
			{
				if (value == null)
				{
					value = new OpenCubeSlot.Result();
					ProtoReader.NoteObject(value, source);
				}
				source.AppendExtensionData(value);
				break;
			}
			}
		}
		if (value == null)
		{
			value = new OpenCubeSlot.Result();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	private static void Write(OptionalItemSelected value, ProtoWriter dest)
	{
		if (value.GetType() != typeof(OptionalItemSelected))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(OptionalItemSelected), value.GetType());
		}
		if (value.optionalItem != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt64(value.optionalItem, dest);
		}
		List<int> list = value.selectedItemIndexes;
		if (list != null)
		{
			// Each element gets its own header, which is the unpacked encoding; for example, [3,
			// 5] writes field 2 twice.
			foreach (int current in list)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
				ProtoWriter.WriteInt32(current, dest);
			}
		}
		ProtoWriter.AppendExtensionData(value, dest);
	}

	private static OptionalItemSelected Read(OptionalItemSelected value, ProtoReader source)
	{
		while (source.ReadFieldHeader() > 0)
		{
			switch (source.FieldNumber)
			{
			case 1:
				if (value == null)
				{
					value = new OptionalItemSelected();
					ProtoReader.NoteObject(value, source);
				}
				value.optionalItem = source.ReadInt64();
				continue;
			case 2:
			{
				if (value == null)
				{
					value = new OptionalItemSelected();
					ProtoReader.NoteObject(value, source);
				}
				List<int> list = value.selectedItemIndexes;
				if (list == null)
				{
					list = new List<int>();
				}
				// A length-delimited wire type here means a packed block, so all the ints sit
				// inside one sub-item and are read until it ends.
				if (source.WireType == WireType.String)
				{
					SubItemToken token = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(WireType.Variant, source))
					{
						list.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(token, source);
				}
				else
				{
					// Otherwise the ints are unpacked, and TryReadFieldHeader keeps consuming
					// headers while the next one is the same field, so a run of consecutive
					// entries is read in one pass.
					int fieldNumber = source.FieldNumber;
					do
					{
						list.Add(source.ReadInt32());
					}
					while (source.TryReadFieldHeader(fieldNumber));
				}
				continue;
			}
			default:
			{
				if (value == null)
				{
					value = new OptionalItemSelected();
					ProtoReader.NoteObject(value, source);
				}
				source.AppendExtensionData(value);
				break;
			}
			}
		}
		if (value == null)
		{
			value = new OptionalItemSelected();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}
}
