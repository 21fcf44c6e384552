/*
 * Defines wrappers that the VirtualMachine uses to hold values: primitives, strings, objects,
 * pointers, boxed structs, arrays and references. Each wrapper keeps one field. It reports a CLR
 * type through GetValueType, reads and replaces the field through GetValue and SetValue, and
 * builds a new wrapper around the same field through Clone. Integer kinds narrower than 32 bits,
 * and bool, char and uint, become an Int32Value through ToStackValue, while ulong becomes an
 * Int64Value. PointerValue keeps an integer address beside the boxed pointer and forwards every
 * numeric conversion to it. DoubleValue.ConvertTo uses checked casts, so out-of-range doubles
 * raise OverflowException.
 */
using System;

public partial class VirtualMachine {
	private sealed partial class DoubleValue : VirtualMachine.NumericValue {
		/// <summary>
		/// Converts the stored double to the requested integer or double type. Every cast is
		/// checked, so fractions truncate toward zero (3.7 gives 3), while NaN, infinities and
		/// out-of-range values throw OverflowException. Target types other than the listed
		/// integers, IntPtr, UIntPtr and Double fall through to ArgumentException.
		/// </summary>
		public override object ConvertTo(System.Type type, bool unsigned) {
			if (type == typeof(IntPtr)) {
				// The value goes through long first, so an IntPtr gets the full 64-bit range
				// before the IntPtr constructor sees it.
				return new System.IntPtr(checked((long)value));
			}
			if (type == typeof(UIntPtr)) {
				return new System.UIntPtr(checked((ulong)value));
			}
			switch (System.Type.GetTypeCode(type)) {
				case System.TypeCode.SByte:
					sbyte sbyteValue;
					// With unsigned set, the value must first fit a uint and then a positive
					// sbyte. So -1.0 throws at the uint cast and 200.0 throws at the sbyte cast,
					// while without the flag -1.0 gives -1.
					if (!unsigned) {
						sbyteValue = checked((sbyte)value);
					} else {
						uint unsignedValue = checked((uint)value);
						sbyteValue = checked((sbyte)unsignedValue);
					}
					return sbyteValue;
				case System.TypeCode.Byte:
					return checked((byte)value);
				case System.TypeCode.Int16:
					short shortValue;
					// Same two-step rule as SByte: when unsigned, only 0 to 32767 succeed, because
					// negatives fail the uint cast.
					if (!unsigned) {
						shortValue = checked((short)value);
					} else {
						uint unsignedValue = checked((uint)value);
						shortValue = checked((short)unsignedValue);
					}
					return shortValue;
				case System.TypeCode.UInt16:
					return checked((ushort)value);
				case System.TypeCode.Int32:
					return checked((int)value);
				case System.TypeCode.UInt32:
					return checked((uint)value);
				case System.TypeCode.Int64:
					return checked((long)value);
				case System.TypeCode.UInt64:
					return checked((ulong)value);
				case System.TypeCode.Double:
					// Returned as is, boxed as a double.
					return value;
				default:
					break;
			}
			throw new System.ArgumentException();
		}
	}

	/// <summary>
	/// Holds a string or null. GetTypeCode reports Object rather than String.
	/// </summary>
	private sealed class StringValue : VirtualMachine.StackValue {
		private string value;
		public StringValue(string value) {
			this.value = value;
		}
		public override System.Type GetValueType() {
			return typeof(string);
		}
		public override System.TypeCode GetTypeCode() {
			return System.TypeCode.Object;
		}
		public override VirtualMachine.VmValue Clone() {
			return new VirtualMachine.StringValue(value);
		}
		public override object GetValue() {
			return value;
		}
		public override void SetValue(object newValue) {
			// Null stays null. Anything else goes through Convert.ToString, so setting the int 5
			// stores "5".
			value = newValue == null ? null : System.Convert.ToString(newValue);
		}
		/// <summary>
		/// Truth means non-null only, so any string counts as true whatever its contents.
		/// </summary>
		public override bool IsTrue() {
			return value != null;
		}
		public override string ToString() {
			return value;
		}
	}

	/// <summary>
	/// Holds a short. The narrowing To methods below use plain casts without checked, so in the
	/// default unchecked context they keep only the low bits. For example, 300 gives 44 through
	/// ToByte, and -1 gives 4294967295 through ToUInt32.
	/// </summary>
	private sealed class Int16Value : VirtualMachine.VmValue {
		private short value;
		public Int16Value(short value) {
			this.value = value;
		}
		public override System.Type GetValueType() {
			return typeof(short);
		}
		public override VirtualMachine.VmValue Clone() {
			return new VirtualMachine.Int16Value(value);
		}
		public override object GetValue() {
			return value;
		}
		public override void SetValue(object newValue) {
			// Convert.ToInt16 throws OverflowException for values outside the short range and
			// FormatException for strings that are not numbers.
			value = System.Convert.ToInt16(newValue);
		}
		public override VirtualMachine.StackValue ToStackValue() {
			// Widens to an Int32Value, sign preserved, so -5 stays -5.
			return new VirtualMachine.Int32Value(ToInt32());
		}
		public override sbyte ToSByte() {
			return (sbyte)value;
		}
		public override byte ToByte() {
			return (byte)value;
		}
		public override short ToInt16() {
			return value;
		}
		public override ushort ToUInt16() {
			return (ushort)value;
		}
		public override int ToInt32() {
			return value;
		}
		public override uint ToUInt32() {
			return (uint)value;
		}
	}

	/// <summary>
	/// Holds a ushort. ToStackValue zero-extends it, so 65535 becomes the Int32 65535, while
	/// ToInt16 turns that same value into -1.
	/// </summary>
	private sealed class UInt16Value : VirtualMachine.VmValue {
		private ushort value;
		public UInt16Value(ushort value) {
			this.value = value;
		}
		public override System.Type GetValueType() {
			return typeof(ushort);
		}
		public override VirtualMachine.VmValue Clone() {
			return new VirtualMachine.UInt16Value(value);
		}
		public override object GetValue() {
			return value;
		}
		public override void SetValue(object newValue) {
			value = System.Convert.ToUInt16(newValue);
		}
		public override VirtualMachine.StackValue ToStackValue() {
			return new VirtualMachine.Int32Value(ToInt32());
		}
		public override sbyte ToSByte() {
			return (sbyte)value;
		}
		public override byte ToByte() {
			return (byte)value;
		}
		public override short ToInt16() {
			return (short)value;
		}
		public override ushort ToUInt16() {
			return value;
		}
		public override int ToInt32() {
			return value;
		}
		public override uint ToUInt32() {
			return value;
		}
	}

	/// <summary>
	/// Holds a bool. Only ToInt32 is given here, and it maps true to 1 and false to 0, which
	/// ToStackValue then wraps in an Int32Value.
	/// </summary>
	private sealed class BooleanValue : VirtualMachine.VmValue {
		private bool value;
		public BooleanValue(bool value) {
			this.value = value;
		}
		public override System.Type GetValueType() {
			return typeof(bool);
		}
		public override VirtualMachine.VmValue Clone() {
			return new VirtualMachine.BooleanValue(value);
		}
		public override object GetValue() {
			return value;
		}
		public override void SetValue(object newValue) {
			value = System.Convert.ToBoolean(newValue);
		}
		public override VirtualMachine.StackValue ToStackValue() {
			return new VirtualMachine.Int32Value(ToInt32());
		}
		public override int ToInt32() {
			return value ? 1 : 0;
		}
	}

	private sealed partial class CharValue : VirtualMachine.VmValue {
		private char value;
		public override System.Type GetValueType() {
			return typeof(char);
		}
		public override VirtualMachine.VmValue Clone() {
			return new VirtualMachine.CharValue(value);
		}
		public override object GetValue() {
			return value;
		}
		public override void SetValue(object newValue) {
			value = System.Convert.ToChar(newValue);
		}
		public override VirtualMachine.StackValue ToStackValue() {
			return new VirtualMachine.Int32Value(ToInt32());
		}
		public override sbyte ToSByte() {
			return (sbyte)value;
		}
		public override byte ToByte() {
			return (byte)value;
		}
		public override short ToInt16() {
			return (short)value;
		}
		public override ushort ToUInt16() {
			return value;
		}
		public override int ToInt32() {
			return value;
		}
		public override uint ToUInt32() {
			return value;
		}
	}

	private sealed partial class ByteValue : VirtualMachine.VmValue {
		private byte value;
		public override System.Type GetValueType() {
			return typeof(byte);
		}
		public override VirtualMachine.VmValue Clone() {
			return new VirtualMachine.ByteValue(value);
		}
		public override object GetValue() {
			return value;
		}
		public override void SetValue(object newValue) {
			value = System.Convert.ToByte(newValue);
		}
		public override VirtualMachine.StackValue ToStackValue() {
			return new VirtualMachine.Int32Value(ToInt32());
		}
		public override sbyte ToSByte() {
			return (sbyte)value;
		}
		public override byte ToByte() {
			return value;
		}
		public override short ToInt16() {
			return value;
		}
		public override ushort ToUInt16() {
			return value;
		}
		public override int ToInt32() {
			return value;
		}
		public override uint ToUInt32() {
			return value;
		}
	}

	/// <summary>
	/// Holds an sbyte, sign-extended on widening. Casts to the unsigned types reinterpret the bits,
	/// so -1 gives 255 through ToByte and 4294967295 through ToUInt32.
	/// </summary>
	private sealed class SByteValue : VirtualMachine.VmValue {
		private sbyte value;
		public SByteValue(sbyte value) {
			this.value = value;
		}
		public override System.Type GetValueType() {
			return typeof(sbyte);
		}
		public override VirtualMachine.VmValue Clone() {
			return new VirtualMachine.SByteValue(value);
		}
		public override object GetValue() {
			return value;
		}
		public override void SetValue(object newValue) {
			value = System.Convert.ToSByte(newValue);
		}
		public override VirtualMachine.StackValue ToStackValue() {
			return new VirtualMachine.Int32Value(ToInt32());
		}
		public override sbyte ToSByte() {
			return value;
		}
		public override byte ToByte() {
			return (byte)value;
		}
		public override short ToInt16() {
			return value;
		}
		public override ushort ToUInt16() {
			return (ushort)value;
		}
		public override int ToInt32() {
			return value;
		}
		public override uint ToUInt32() {
			return (uint)value;
		}
	}

	/// <summary>
	/// Holds a uint.
	/// </summary>
	private sealed class UInt32Value : VirtualMachine.VmValue {
		private uint value;
		public UInt32Value(uint value) {
			this.value = value;
		}
		public override System.Type GetValueType() {
			return typeof(uint);
		}
		public override VirtualMachine.VmValue Clone() {
			return new VirtualMachine.UInt32Value(value);
		}
		public override object GetValue() {
			return value;
		}
		public override void SetValue(object newValue) {
			value = System.Convert.ToUInt32(newValue);
		}
		public override VirtualMachine.StackValue ToStackValue() {
			// ToInt32 is an unchecked reinterpretation, so values above int.MaxValue land on the
			// stack negative, for example 4294967295 becomes -1.
			return new VirtualMachine.Int32Value(ToInt32());
		}
		public override sbyte ToSByte() {
			return (sbyte)value;
		}
		public override byte ToByte() {
			return (byte)value;
		}
		public override short ToInt16() {
			return (short)value;
		}
		public override ushort ToUInt16() {
			return (ushort)value;
		}
		public override int ToInt32() {
			return (int)value;
		}
		public override uint ToUInt32() {
			return value;
		}
	}

	private sealed partial class UInt64Value : VirtualMachine.VmValue {
		private ulong value;
		public override System.Type GetValueType() {
			return typeof(ulong);
		}
		public override VirtualMachine.VmValue Clone() {
			return new VirtualMachine.UInt64Value(value);
		}
		public override object GetValue() {
			return value;
		}
		public override void SetValue(object newValue) {
			value = System.Convert.ToUInt64(newValue);
		}
		public override VirtualMachine.StackValue ToStackValue() {
			// Pushed as an Int64Value through an unchecked cast, so values above long.MaxValue
			// turn negative, for example ulong.MaxValue becomes -1.
			return new VirtualMachine.Int64Value(ToInt64());
		}
		public override sbyte ToSByte() {
			return (sbyte)value;
		}
		public override byte ToByte() {
			return (byte)value;
		}
		public override short ToInt16() {
			return (short)value;
		}
		public override ushort ToUInt16() {
			return (ushort)value;
		}
		public override int ToInt32() {
			return (int)value;
		}
		public override uint ToUInt32() {
			return (uint)value;
		}
		public override long ToInt64() {
			return (long)value;
		}
		public override ulong ToUInt64() {
			return value;
		}
	}

	private sealed partial class ObjectValue : VirtualMachine.StackValue {
		private object value;
		public override System.Type GetValueType() {
			return typeof(object);
		}
		public override System.TypeCode GetTypeCode() {
			return System.TypeCode.Object;
		}
		public override VirtualMachine.VmValue Clone() {
			return new VirtualMachine.ObjectValue(value);
		}
		public override object GetValue() {
			return value;
		}
		public override void SetValue(object newValue) {
			value = newValue;
		}
		public override bool IsTrue() {
			return value != null;
		}
	}

	/// <summary>
	/// Wraps a boxed unmanaged pointer together with its pointer type. It also caches the address
	/// as an Int32Value or Int64Value, so that numeric conversions can work on the address.
	/// </summary>
	private sealed class PointerValue : VirtualMachine.StackValue {
		private object value;
		private System.Type pointerType;
		private VirtualMachine.VmValue address;
		public PointerValue(object value, System.Type pointerType) {
			this.value = value;
			this.pointerType = pointerType;
			// The address is derived once here and again in SetValue, which keeps it in step with
			// value.
			address = ToAddressValue(value);
		}
		/// <summary>
		/// Reads the raw address out of a System.Reflection.Pointer box, with null mapping to zero.
		/// Pointer.Unbox throws ArgumentException if the object is not such a box. The result's
		/// width follows IntPtr.Size: 4 bytes gives an Int32Value, otherwise an Int64Value.
		/// </summary>
		private static unsafe VirtualMachine.VmValue ToAddressValue(object value) {
			System.IntPtr pointer;
			if (value != null) {
				pointer = new System.IntPtr(System.Reflection.Pointer.Unbox(value));
			} else {
				pointer = System.IntPtr.Zero;
			}
			if (System.IntPtr.Size == 4) {
				return new VirtualMachine.Int32Value(pointer.ToInt32());
			}
			return new VirtualMachine.Int64Value(pointer.ToInt64());
		}
		public override System.Type GetValueType() {
			return typeof(object);
		}
		public System.Type GetPointerType() {
			return pointerType;
		}
		public override System.TypeCode GetTypeCode() {
			// Reports an unsigned code of the pointer's width, even though the cached address is
			// held in a signed wrapper.
			if (System.IntPtr.Size != 4) {
				return System.TypeCode.UInt64;
			}
			return System.TypeCode.UInt32;
		}
		public override VirtualMachine.VmValue Clone() {
			// Goes through the constructor, so the copy recomputes its own address from the same
			// boxed pointer.
			return new VirtualMachine.PointerValue(value, pointerType);
		}
		public override object GetValue() {
			return value;
		}
		public override void SetValue(object newValue) {
			value = newValue;
			address = ToAddressValue(newValue);
		}
		/// <summary>
		/// A null pointer box is false; any other box is true, including one that holds address
		/// zero.
		/// </summary>
		public override bool IsTrue() {
			return value != null;
		}
		public override sbyte ToSByte() {
			return address.ToSByte();
		}
		public override short ToInt16() {
			return address.ToInt16();
		}
		public override int ToInt32() {
			return address.ToInt32();
		}
		public override long ToInt64() {
			return address.ToInt64();
		}
		public override byte ToByte() {
			return address.ToByte();
		}
		public override ushort ToUInt16() {
			return address.ToUInt16();
		}
		public override uint ToUInt32() {
			return address.ToUInt32();
		}
		public override ulong ToUInt64() {
			return address.ToUInt64();
		}
		public override float ToSingle() {
			return address.ToSingle();
		}
		public override double ToDouble() {
			return address.ToDouble();
		}
		public override System.IntPtr ToIntPtr() {
			return address.ToIntPtr();
		}
		public override System.UIntPtr ToUIntPtr() {
			return address.ToUIntPtr();
		}
		/// <summary>
		/// Delegates to the cached address, so conversion rules follow the address wrapper's
		/// ConvertTo.
		/// </summary>
		public override object ConvertTo(System.Type type, bool unsigned) {
			return address.ConvertTo(type, unsigned);
		}
	}

	/// <summary>
	/// Holds null or a boxed value type. Both the constructor and SetValue reject reference types
	/// with ArgumentException, so the rule holds for the wrapper's whole life.
	/// </summary>
	private sealed class BoxedValue : VirtualMachine.StackValue {
		private object value;
		public BoxedValue(object value) {
			if (value != null && !(value is System.ValueType)) {
				throw new System.ArgumentException();
			}
			this.value = value;
		}
		public override System.Type GetValueType() {
			return typeof(System.ValueType);
		}
		public override VirtualMachine.VmValue Clone() {
			// The new wrapper stores the same box reference, so both wrappers see the same boxed
			// object.
			return new VirtualMachine.BoxedValue(value);
		}
		public override object GetValue() {
			return value;
		}
		public override void SetValue(object newValue) {
			if (newValue != null && !(newValue is System.ValueType)) {
				throw new System.ArgumentException();
			}
			value = newValue;
		}
	}

	private sealed partial class ArrayValue : VirtualMachine.StackValue {
		private System.Array value;
		public override System.Type GetValueType() {
			return typeof(System.Array);
		}
		public override VirtualMachine.VmValue Clone() {
			return new VirtualMachine.ArrayValue(value);
		}
		public override object GetValue() {
			return value;
		}
		public override void SetValue(object newValue) {
			// The cast throws InvalidCastException for any non-array, while null is accepted.
			value = (System.Array)newValue;
		}
		public override bool IsTrue() {
			return value != null;
		}
	}

	/// <summary>
	/// Base for wrappers that stand for a reference to another value. IsReference returns true
	/// here, and the protected constructor lets only subclasses create one.
	/// </summary>
	private abstract class ReferenceValue : VirtualMachine.StackValue {
		public override bool IsReference() {
			return true;
		}
		protected ReferenceValue() {
		}
	}

	private sealed partial class ValueReference : VirtualMachine.ReferenceValue {
		private VirtualMachine.VmValue target;
		public ValueReference(VirtualMachine.VmValue target) {
			this.target = target;
		}
		public override System.Type GetValueType() {
			// Reports the target's type, so a null target throws NullReferenceException here.
			return target.GetValueType();
		}
	}
}
