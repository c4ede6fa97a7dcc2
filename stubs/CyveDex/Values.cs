// Stand-in for the CyveDex framework's value types (CyveDex.Values), which are the maker's own
// code and cannot be had. Written from what this project calls.
using System;

namespace CyveDex.Values
{
	[Serializable]
	public abstract class Value
	{
		public virtual string ToString(string format, IFormatProvider provider)
		{
			return ToString();
		}

		/// <summary>
		/// Compares the numeric meaning of two values (true is 1, false 0); a value with no numeric
		/// meaning is below every number, and a null other compares greater.
		/// </summary>
		public int CompareTo(Value other)
		{
			if (other == null)
				return 1;
			return Number(this).CompareTo(Number(other));
		}

		private static double Number(Value value)
		{
			IConvertible convertible = value as IConvertible;
			return convertible != null ? convertible.ToDouble(null) : double.NaN;
		}
	}

	/// <summary>Conversions that a Value does not support.</summary>
	[Serializable]
	public abstract class ConvertibleValue : Value, IConvertible
	{
		public abstract bool ToBoolean(IFormatProvider provider);
		public abstract double ToDouble(IFormatProvider provider);

		public TypeCode GetTypeCode() { return TypeCode.Object; }
		public string ToString(IFormatProvider provider) { return ToString(); }
		public char ToChar(IFormatProvider provider) { throw new InvalidCastException(); }
		public sbyte ToSByte(IFormatProvider provider) { throw new InvalidCastException(); }
		public byte ToByte(IFormatProvider provider) { throw new InvalidCastException(); }
		public short ToInt16(IFormatProvider provider) { throw new InvalidCastException(); }
		public ushort ToUInt16(IFormatProvider provider) { throw new InvalidCastException(); }
		public int ToInt32(IFormatProvider provider) { throw new InvalidCastException(); }
		public uint ToUInt32(IFormatProvider provider) { throw new InvalidCastException(); }
		public long ToInt64(IFormatProvider provider) { throw new InvalidCastException(); }
		public ulong ToUInt64(IFormatProvider provider) { throw new InvalidCastException(); }
		public float ToSingle(IFormatProvider provider) { throw new InvalidCastException(); }
		public decimal ToDecimal(IFormatProvider provider) { throw new InvalidCastException(); }
		public DateTime ToDateTime(IFormatProvider provider) { throw new InvalidCastException(); }
		public object ToType(Type conversionType, IFormatProvider provider) { throw new InvalidCastException(); }
	}

	[Serializable]
	public class Double : ConvertibleValue
	{
		private readonly double value;

		public Double(double value)
		{
			this.value = value;
		}

		public override bool ToBoolean(IFormatProvider provider) { return value != 0; }
		public override double ToDouble(IFormatProvider provider) { return value; }
		public override string ToString() { return value.ToString(); }
	}

	[Serializable]
	public class Boolean : ConvertibleValue
	{
		private readonly bool value;

		public Boolean(bool value)
		{
			this.value = value;
		}

		public override bool ToBoolean(IFormatProvider provider) { return value; }
		public override double ToDouble(IFormatProvider provider) { return value ? 1 : 0; }
		public override string ToString() { return value.ToString(); }
	}

	public static class Values
	{
		public static readonly Boolean True = new Boolean(true);
		public static readonly Boolean False = new Boolean(false);
		public static readonly Value NotConnected = new NotConnectedValue();

		[Serializable]
		private class NotConnectedValue : Value
		{
			public override string ToString() { return "Not Connected"; }
		}
	}
}
