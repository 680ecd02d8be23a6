// Replacement for the CodeStage Anti-Cheat Toolkit's obscured types, which NuGet does not serve: each
// holds its value plainly, with the implicit conversion from its plain type.
namespace CodeStage.AntiCheat.ObscuredTypes
{
	public struct ObscuredInt
	{
		public int value;
		public static implicit operator ObscuredInt(int v)
		{ return new ObscuredInt { value = v }; }
	}

	public struct ObscuredLong
	{
		public long value;
		public static implicit operator ObscuredLong(long v)
		{ return new ObscuredLong { value = v }; }
	}

	public struct ObscuredShort
	{
		public short value;
		public static implicit operator ObscuredShort(short v)
		{ return new ObscuredShort { value = v }; }
	}

	public struct ObscuredByte
	{
		public byte value;
		public static implicit operator ObscuredByte(byte v)
		{ return new ObscuredByte { value = v }; }
	}

	public struct ObscuredFloat
	{
		public float value;
		public static implicit operator ObscuredFloat(float v)
		{ return new ObscuredFloat { value = v }; }
	}

	public struct ObscuredBool
	{
		public bool value;
		public static implicit operator ObscuredBool(bool v)
		{ return new ObscuredBool { value = v }; }
	}
}
