// Stand-in for the Anti-Cheat Toolkit so the game scripts can run without it:
// ObscuredLong simply holds its value (nothing is obscured).
using System;

namespace CodeStage.AntiCheat.ObscuredTypes;

[Serializable]
public struct ObscuredLong : IEquatable<ObscuredLong>
{
	readonly long _value;
	ObscuredLong(long value) { _value = value; }

	public static implicit operator ObscuredLong(long value) => new ObscuredLong(value);
	public static implicit operator long(ObscuredLong value) => value._value;

	public bool Equals(ObscuredLong other) => _value == other._value;
	public override bool Equals(object obj) => obj is ObscuredLong o ? Equals(o) : obj is long l && l == _value;
	public override int GetHashCode() => _value.GetHashCode();
	public override string ToString() => _value.ToString();
}

