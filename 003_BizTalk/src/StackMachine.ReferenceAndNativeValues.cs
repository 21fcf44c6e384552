/*
 * Implements the stack machine's value wrappers for things that are not plain numbers: references
 * that read and write through another slot, a field, an array element or a raw native address,
 * plus method handles, native-sized integers and enums. The reference kinds hold no value of their
 * own; GetValue and SetValue forward to the target on each call, so a change made through one
 * wrapper is seen by anything else reading that target. The native-integer and enum kinds keep a
 * second field, numeric, an Int32Value or Int64Value rebuilt on each SetValue, and route most
 * conversions through it, so numeric must be refreshed whenever the main field changes.
 * PointerValue reads and writes unmanaged memory through Marshal, taking the width from the
 * requested conversion or from the runtime type of the value being stored.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

public partial class StackMachine
{
    private sealed partial class ValueReference : ReferenceValue
    {
        public override MachineValue Clone()
        {
            return new ValueReference(target);
        }

        public override object GetValue()
        {
            return target.GetValue();
        }

        public override void SetValue(object value)
        {
            target.SetValue(value);
        }

        /// <summary>
        /// Truth here means a target is held, not that the target's value is non-zero, so a
        /// reference to a slot holding 0 still tests true.
        /// </summary>
        public override bool IsTrue()
        {
            return target != null;
        }
    }

    /* value that is mirrored into a second slot on every write */
    private sealed partial class MirroredReference : ReferenceValue
    {
        /// <summary>
        /// Slot that reads come from and that each write reaches first.
        /// </summary>
        private MachineValue primary;
        /// <summary>
        /// Slot that receives a copy after each write to primary.
        /// </summary>
        private MachineValue mirror;

        public override Type GetValueType()
        {
            return primary.GetValueType();
        }

        public override MachineValue Clone()
        {
            return new MirroredReference(primary, mirror);
        }

        public override object GetValue()
        {
            return primary.GetValue();
        }

        public override void SetValue(object value)
        {
            primary.SetValue(value);
            // Copies what primary reports after the write rather than the raw argument, so any
            // conversion primary applies on store is what the mirror gets too; primary must
            // therefore be written first.
            mirror.SetValue(primary.GetValue());
        }

        public override bool IsTrue()
        {
            // As with ValueReference, this tests whether a primary slot exists, not whether its
            // value is zero.
            return primary != null;
        }
    }

    /* reference to a field of an object */
    private sealed class FieldReference : ReferenceValue
    {
        private FieldInfo field;
        /// <summary>
        /// Passed straight to FieldInfo on each access; for a static field FieldInfo ignores it, so
        /// it may be null.
        /// </summary>
        private object instance;

        public FieldReference(FieldInfo field, object instance)
        {
            this.field = field;
            this.instance = instance;
        }

        public override Type GetValueType()
        {
            return field.FieldType;
        }

        public override MachineValue Clone()
        {
            // The clone keeps the same FieldInfo and the same instance object, so both references
            // read and write the same field of the same object.
            return new FieldReference(field, instance);
        }

        public override object GetValue()
        {
            return field.GetValue(instance);
        }

        public override void SetValue(object value)
        {
            field.SetValue(instance, value);
        }
    }

    /* reference to an array element */
    private sealed class ArrayElementReference : ReferenceValue
    {
        private Array array;
        private int index;

        public ArrayElementReference(Array array, int index)
        {
            this.array = array;
            this.index = index;
        }

        public override Type GetValueType()
        {
            // The element type comes from the array's runtime type, for example Int32 for an
            // int[].
            return array.GetType().GetElementType();
        }

        public override MachineValue Clone()
        {
            return new ArrayElementReference(array, index);
        }

        public override object GetValue()
        {
            // Array.GetValue(int) serves only single-dimensional arrays and checks the index on
            // each access, throwing when it is out of bounds, not when the reference is built.
            return array.GetValue(index);
        }

        public override void SetValue(object value)
        {
            array.SetValue(value, index);
        }
    }

    /* method handle */
    private sealed class MethodHandleValue : StackValue
    {
        private MethodBase method;

        public MethodHandleValue(MethodBase method)
        {
            this.method = method;
        }

        public override Type GetValueType()
        {
            return typeof(MethodBase);
        }

        public override MachineValue Clone()
        {
            return new MethodHandleValue(method);
        }

        public override object GetValue()
        {
            return method;
        }

        public override void SetValue(object value)
        {
            // The cast throws InvalidCastException for anything that is not a MethodBase; null is
            // accepted and makes IsTrue return false.
            method = (MethodBase)value;
        }

        public override bool IsTrue()
        {
            return method != null;
        }

        public override nint ToIntPtr()
        {
            // Returns the native entry point taken from the method's runtime handle; a null method
            // makes this throw.
            return method.MethodHandle.GetFunctionPointer();
        }
    }

    /* native signed pointer-sized integer */
    private sealed partial class IntPtrValue : StackValue
    {
        private nint pointer;
        private MachineValue numeric;

        /// <summary>
        /// The width follows the process: 4-byte pointers give an Int32Value, otherwise an
        /// Int64Value. Example: on a 64-bit process, address 0x1000 becomes an Int64Value holding
        /// 4096.
        /// </summary>
        private static MachineValue ToNumeric(IntPtr value)
        {
            if (IntPtr.Size == 4)
            {
                return new Int32Value(value.ToInt32());
            }

            return new Int64Value(value.ToInt64());
        }

        public override Type GetValueType()
        {
            return typeof(nint);
        }

        /// <summary>
        /// Reports whatever the cached numeric value reports, so the code depends on the process
        /// bitness.
        /// </summary>
        public override TypeCode GetTypeCode()
        {
            return numeric.GetTypeCode();
        }

        public override MachineValue Clone()
        {
            return new IntPtrValue(pointer);
        }

        public override object GetValue()
        {
            return pointer;
        }

        public override void SetValue(object value)
        {
            // Unboxing needs a boxed nint exactly; a boxed int or long here throws
            // InvalidCastException.
            pointer = (nint)value;
            // numeric must be rebuilt on every write, because each To* conversion except ToIntPtr
            // reads it rather than pointer.
            numeric = ToNumeric(pointer);
        }

        public override bool IsTrue()
        {
            return pointer != IntPtr.Zero;
        }

        public override sbyte ToSByte()
        {
            return numeric.ToSByte();
        }

        public override short ToInt16()
        {
            return numeric.ToInt16();
        }

        public override int ToInt32()
        {
            return numeric.ToInt32();
        }

        public override long ToInt64()
        {
            return numeric.ToInt64();
        }

        public override byte ToByte()
        {
            return numeric.ToByte();
        }

        public override ushort ToUInt16()
        {
            return numeric.ToUInt16();
        }

        public override uint ToUInt32()
        {
            return numeric.ToUInt32();
        }

        public override ulong ToUInt64()
        {
            return numeric.ToUInt64();
        }

        public override float ToSingle()
        {
            return numeric.ToSingle();
        }

        public override double ToDouble()
        {
            return numeric.ToDouble();
        }

        public override nint ToIntPtr()
        {
            // The raw pointer is returned directly, skipping the numeric copy.
            return pointer;
        }

        public override nuint ToUIntPtr()
        {
            return numeric.ToUIntPtr();
        }

        public override object ConvertTo(Type type, bool unsigned)
        {
            return numeric.ConvertTo(type, unsigned);
        }
    }

    /* native unsigned pointer-sized integer */
    private sealed partial class UIntPtrValue : StackValue
    {
        private nuint value;
        private MachineValue numeric;

        /// <summary>
        /// Unsigned bits are cast to the signed type of the same width; in an unchecked context a
        /// 32-bit value above 0x7FFFFFFF is kept as a negative Int32 with the same bits.
        /// </summary>
        private static MachineValue ToNumeric(UIntPtr value)
        {
            if (IntPtr.Size == 4)
            {
                return new Int32Value((int)value.ToUInt32());
            }

            return new Int64Value((long)value.ToUInt64());
        }

        public override Type GetValueType()
        {
            return typeof(nuint);
        }

        public override TypeCode GetTypeCode()
        {
            return numeric.GetTypeCode();
        }

        public override MachineValue Clone()
        {
            return new UIntPtrValue(value);
        }

        public override object GetValue()
        {
            return value;
        }

        public override void SetValue(object newValue)
        {
            // Unboxing needs a boxed nuint exactly; other boxed integer types throw
            // InvalidCastException.
            value = (nuint)newValue;
            // Kept in step with value, since every conversion except ToUIntPtr is served from
            // numeric.
            numeric = ToNumeric(value);
        }

        public override bool IsTrue()
        {
            return value != UIntPtr.Zero;
        }

        public override sbyte ToSByte()
        {
            return numeric.ToSByte();
        }

        public override short ToInt16()
        {
            return numeric.ToInt16();
        }

        public override int ToInt32()
        {
            return numeric.ToInt32();
        }

        public override long ToInt64()
        {
            return numeric.ToInt64();
        }

        public override byte ToByte()
        {
            return numeric.ToByte();
        }

        public override ushort ToUInt16()
        {
            return numeric.ToUInt16();
        }

        public override uint ToUInt32()
        {
            return numeric.ToUInt32();
        }

        public override ulong ToUInt64()
        {
            return numeric.ToUInt64();
        }

        public override float ToSingle()
        {
            return numeric.ToSingle();
        }

        public override double ToDouble()
        {
            return numeric.ToDouble();
        }

        public override nint ToIntPtr()
        {
            // Goes through numeric, so the result is the signed reading of the same bits.
            return numeric.ToIntPtr();
        }

        public override nuint ToUIntPtr()
        {
            return value;
        }

        public override object ConvertTo(Type type, bool unsigned)
        {
            return numeric.ConvertTo(type, unsigned);
        }
    }

    /* enum value */
    private sealed partial class EnumValue : StackValue
    {
        private Enum value;
        private MachineValue numeric;

        /// <summary>
        /// Unsigned enums of 8, 16 and 32 bits are widened through UInt32 and then cast to Int32,
        /// and UInt64 is cast to Int64, so the stack holds each enum in a signed slot of its width;
        /// any other type code throws.
        /// </summary>
        private static MachineValue ToNumeric(Enum value)
        {
            switch (value.GetTypeCode())
            {
                case TypeCode.Byte:
                case TypeCode.UInt16:
                case TypeCode.UInt32:
                    return new Int32Value((int)Convert.ToUInt32(value));
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.Int32:
                    return new Int32Value(Convert.ToInt32(value));
                case TypeCode.UInt64:
                    return new Int64Value((long)Convert.ToUInt64(value));
                case TypeCode.Int64:
                    return new Int64Value(Convert.ToInt64(value));
                default:
                    throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Hands back the numeric value's own result, so arithmetic on an enum sees a plain integer
        /// with no enum type attached.
        /// </summary>
        public override MachineValue ToUnderlyingValue()
        {
            return numeric.ToUnderlyingValue();
        }

        public override Type GetValueType()
        {
            // The concrete enum type is reported, not its underlying integer type.
            return value.GetType();
        }

        public override TypeCode GetTypeCode()
        {
            return numeric.GetTypeCode();
        }

        public override MachineValue Clone()
        {
            return new EnumValue(value);
        }

        public override object GetValue()
        {
            return value;
        }

        public override void SetValue(object newValue)
        {
            // Null is rejected before the cast; a non-null value that is not an Enum still throws
            // InvalidCastException at the cast.
            if (newValue == null)
            {
                throw new ArgumentException();
            }

            value = (Enum)newValue;
            // Rebuilt on every write because all numeric conversions below read numeric rather
            // than value.
            numeric = ToNumeric(value);
        }

        public override byte ToByte()
        {
            return numeric.ToByte();
        }

        public override sbyte ToSByte()
        {
            return numeric.ToSByte();
        }

        public override short ToInt16()
        {
            return numeric.ToInt16();
        }

        public override ushort ToUInt16()
        {
            return numeric.ToUInt16();
        }

        public override int ToInt32()
        {
            return numeric.ToInt32();
        }

        public override uint ToUInt32()
        {
            return numeric.ToUInt32();
        }

        public override long ToInt64()
        {
            return numeric.ToInt64();
        }

        public override ulong ToUInt64()
        {
            return numeric.ToUInt64();
        }

        public override float ToSingle()
        {
            return numeric.ToSingle();
        }

        public override double ToDouble()
        {
            return numeric.ToDouble();
        }

        public override nint ToIntPtr()
        {
            long result;
            // The width follows the process; on a 32-bit process the Int32 result is widened to
            // long before IntPtr is built, so it always fits.
            if (IntPtr.Size != 4)
            {
                result = ToInt64();
            }
            else
            {
                result = ToInt32();
            }

            return new IntPtr(result);
        }

        public override nuint ToUIntPtr()
        {
            ulong result;
            // Same width choice for the unsigned form; the UInt32 read on a 32-bit process always
            // fits in UIntPtr.
            if (IntPtr.Size == 4)
            {
                result = ToUInt32();
            }
            else
            {
                result = ToUInt64();
            }

            return new UIntPtr(result);
        }

        public override object ConvertTo(Type type, bool unsigned)
        {
            return numeric.ConvertTo(type, unsigned);
        }
    }

    /* typed native pointer */
    private sealed partial class PointerValue : ReferenceValue
    {
        /// <summary>
        /// Unmanaged address that every read and write goes through.
        /// </summary>
        private nint address;
        /// <summary>
        /// Pointee type; only whether it is a value type is consulted.
        /// </summary>
        private Type type;

        public override Type GetValueType()
        {
            // Reports System.Reflection.Pointer, and the Empty type code below keeps the pointer
            // from being treated as a number.
            return typeof(Pointer);
        }

        public override TypeCode GetTypeCode()
        {
            return TypeCode.Empty;
        }

        public override MachineValue Clone()
        {
            return new PointerValue(address, type);
        }

        public override object GetValue()
        {
            // Value-type pointees are copied out as a whole structure; for any other pointee type
            // GetValue throws.
            if (type.IsValueType)
            {
                return Marshal.PtrToStructure(address, type);
            }

            throw new InvalidOperationException();
        }

        public override void SetValue(object value)
        {
            if (value == null)
            {
                throw new ArgumentException();
            }

            if (type.IsValueType)
            {
                // fDeleteOld is false, so the old contents at address are overwritten without
                // freeing anything they referenced.
                Marshal.StructureToPtr(value, address, false);
                return;
            }

            // For non-value pointee types the write width comes from the runtime type of value,
            // not from type.
            switch (Type.GetTypeCode(value.GetType()))
            {
                case TypeCode.Char:
                    // A char is written as 16 bits.
                    Marshal.WriteInt16(address, Convert.ToChar(value));
                    return;
                case TypeCode.SByte:
                    Marshal.WriteByte(address, (byte)Convert.ToSByte(value));
                    return;
                case TypeCode.Byte:
                    Marshal.WriteByte(address, Convert.ToByte(value));
                    return;
                case TypeCode.Int16:
                    Marshal.WriteInt16(address, Convert.ToInt16(value));
                    return;
                case TypeCode.UInt16:
                    // Unsigned values are cast to the signed type of the same width so the bits
                    // are written unchanged; for example ushort 65535 goes out as short -1, both
                    // 0xFFFF.
                    Marshal.WriteInt16(address, (short)Convert.ToUInt16(value));
                    return;
                case TypeCode.Int32:
                    Marshal.WriteInt32(address, Convert.ToInt32(value));
                    return;
                case TypeCode.UInt32:
                    Marshal.WriteInt32(address, (int)Convert.ToUInt32(value));
                    return;
                case TypeCode.Int64:
                    Marshal.WriteInt64(address, Convert.ToInt64(value));
                    return;
                case TypeCode.UInt64:
                    Marshal.WriteInt64(address, (long)Convert.ToUInt64(value));
                    return;
                case TypeCode.Single:
                    // The float's bits are moved into an Int32 through a byte array so the IEEE
                    // pattern is stored, not a converted integer; 1.0f writes 0x3F800000.
                    Marshal.WriteInt32(address, BitConverter.ToInt32(BitConverter.GetBytes(Convert.ToSingle(value)), 0));
                    return;
                case TypeCode.Double:
                    Marshal.WriteInt64(address, BitConverter.ToInt64(BitConverter.GetBytes(Convert.ToDouble(value)), 0));
                    return;
                default:
                    // Any other runtime type code, including Boolean, Decimal and String, is
                    // rejected.
                    throw new ArgumentException();
            }
        }

        public override sbyte ToSByte()
        {
            // Each read uses the width of the requested conversion, independent of type, and
            // signed or unsigned results reinterpret the same bits.
            return (sbyte)Marshal.ReadByte(address);
        }

        public override short ToInt16()
        {
            return Marshal.ReadInt16(address);
        }

        public override int ToInt32()
        {
            return Marshal.ReadInt32(address);
        }

        public override long ToInt64()
        {
            return Marshal.ReadInt64(address);
        }

        public override char ToChar()
        {
            return (char)Marshal.ReadInt16(address);
        }

        public override byte ToByte()
        {
            return Marshal.ReadByte(address);
        }

        public override ushort ToUInt16()
        {
            return (ushort)Marshal.ReadInt16(address);
        }

        public override uint ToUInt32()
        {
            return (uint)Marshal.ReadInt32(address);
        }

        public override ulong ToUInt64()
        {
            return (ulong)Marshal.ReadInt64(address);
        }

        public override float ToSingle()
        {
            // Reads 32 raw bits and reinterprets them as a float, the reverse of the Single case
            // in SetValue.
            return BitConverter.ToSingle(BitConverter.GetBytes(Marshal.ReadInt32(address)), 0);
        }

        public override double ToDouble()
        {
            return BitConverter.ToDouble(BitConverter.GetBytes(Marshal.ReadInt64(address)), 0);
        }
    }
}
