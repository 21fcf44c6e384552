/*
 * Wraps the virtual machine's long, float and double values, plus the checked conversion of its
 * int values, as NumericValue subclasses with one common set of conversions. The long, float and
 * double classes each hold one private field: GetValue boxes it, Clone copies it into a new
 * instance and SetValue replaces it in place. The plain ToX methods use ordinary casts, which
 * narrow without a range check in an unchecked context. ConvertChecked first tests for IntPtr and
 * UIntPtr, then switches on the target's TypeCode, and throws OverflowException when the value
 * does not fit and ArgumentException for targets it does not list.
 */
using System;

public partial class VirtualMachine
{
    private sealed partial class Int32Value : NumericValue
    {
        /// <summary>
        /// Overflow-checked conversion of the value to the requested type. The unsigned flag makes
        /// the value be read as a uint before the range check.
        /// </summary>
        public override object ConvertChecked(Type type, bool unsigned)
        {
            if (type == typeof(IntPtr))
            {
                if (IntPtr.Size == 4)
                {
                    // On a 32-bit process the unsigned view must still fit in an int, so a value of
                    // -1 read as 4294967295 throws OverflowException here.
                    int narrow = unsigned ? checked((int)(uint)value) : value;
                    return new IntPtr(narrow);
                }
                // On a 64-bit process the unsigned view zero-extends, so a value of -1 becomes
                // 4294967295 rather than -1.
                long wide = unsigned ? (long)(uint)value : (long)value;
                return new IntPtr(wide);
            }
            if (type == typeof(UIntPtr))
            {
                // The unsigned view reinterprets the bits without a check, while the signed view
                // rejects any negative value.
                uint pointer = unsigned ? (uint)value : checked((uint)value);
                return new UIntPtr(pointer);
            }
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.SByte:
                    if (unsigned)
                    {
                        // A negative value already fails at this uint step, so -5 with unsigned
                        // set throws OverflowException, while 100 passes both checks and returns
                        // 100.
                        uint source = checked((uint)value);
                        return checked((sbyte)source);
                    }
                    return checked((sbyte)value);
                case TypeCode.Byte:
                    // The inner uint cast is also inside the checked expression, so a negative
                    // value throws there; 255 returns 255 and 256 throws.
                    return unsigned ? checked((byte)(uint)value) : checked((byte)value);
                case TypeCode.Int16:
                    return unsigned ? checked((short)(uint)value) : checked((short)value);
                case TypeCode.UInt16:
                    if (unsigned)
                    {
                        uint source = checked((uint)value);
                        return checked((ushort)source);
                    }
                    return checked((ushort)value);
                case TypeCode.Int32:
                    if (unsigned)
                    {
                        uint source = checked((uint)value);
                        return checked((int)source);
                    }
                    // A signed Int32 target returns the stored int unchanged, boxed.
                    return value;
                case TypeCode.UInt32:
                    return unsigned ? (uint)value : checked((uint)value);
                case TypeCode.Int64:
                    // Widening to long cannot overflow; the unsigned view zero-extends, so -1
                    // becomes 4294967295L, while the signed view keeps -1.
                    return unsigned ? (long)(uint)value : (long)value;
                case TypeCode.UInt64:
                    return unsigned ? (ulong)(uint)value : checked((ulong)value);
                case TypeCode.Double:
                    // With unsigned set, -1 converts to 4294967295.0.
                    return unsigned ? (double)(uint)value : (double)value;
            }
            // Single, Char, Boolean, Decimal and every other target not listed above end here.
            throw new ArgumentException();
        }
    }

    /// <summary>
    /// Holds a 64-bit signed integer; the narrowing ToX casts below keep only the low bits, so
    /// ToByte of 300 gives 44.
    /// </summary>
    private sealed class Int64Value : NumericValue
    {
        private long value;

        public Int64Value(long value)
        {
            this.value = value;
        }

        public override Type GetValueType()
        {
            return typeof(long);
        }

        public override TypeCode GetValueTypeCode()
        {
            return TypeCode.Int64;
        }

        public override VmValue ToUnsigned()
        {
            // Reinterprets the bits, so -1 becomes 18446744073709551615.
            return new UInt64Value((ulong)value);
        }

        public override VmValue Clone()
        {
            return new Int64Value(value);
        }

        public override object GetValue()
        {
            return value;
        }

        public override void SetValue(object newValue)
        {
            // Convert.ToInt64 rounds fractional input to the nearest even integer (2.5 gives 2)
            // and throws OverflowException when the input is out of range, unlike the casts in
            // this class.
            value = Convert.ToInt64(newValue);
        }

        public override bool ToBoolean()
        {
            return value != 0;
        }

        public override char ToChar()
        {
            return (char)value;
        }

        public override byte ToByte()
        {
            return (byte)value;
        }

        public override sbyte ToSByte()
        {
            return (sbyte)value;
        }

        public override short ToInt16()
        {
            return (short)value;
        }

        public override int ToInt32()
        {
            return (int)value;
        }

        public override long ToInt64()
        {
            return value;
        }

        public override ushort ToUInt16()
        {
            return (ushort)value;
        }

        public override uint ToUInt32()
        {
            return (uint)value;
        }

        public override ulong ToUInt64()
        {
            return (ulong)value;
        }

        public override float ToSingle()
        {
            // A float keeps only 24 bits of precision, so large values are rounded: 16777217
            // becomes 16777216.
            return value;
        }

        public override double ToDouble()
        {
            return value;
        }

        public override IntPtr ToIntPtr()
        {
            // On a 32-bit process the value is cut to int first, because the IntPtr(long)
            // constructor throws OverflowException there for values outside int range; 4294967297
            // becomes 1.
            long pointer = IntPtr.Size == 4 ? (int)value : value;
            return new IntPtr(pointer);
        }

        public override UIntPtr ToUIntPtr()
        {
            // The same truncation is applied for UIntPtr; on a 64-bit process the long is
            // reinterpreted, so -1 becomes ulong.MaxValue.
            long pointer = UIntPtr.Size == 4 ? (uint)value : value;
            return new UIntPtr((ulong)pointer);
        }

        public override object ConvertChecked(Type type, bool unsigned)
        {
            if (type == typeof(IntPtr))
            {
                // The inner ulong cast is checked, so an unsigned read rejects negative values
                // instead of wrapping; the IntPtr constructor can still throw on a 32-bit process
                // for values outside int range.
                long pointer = unsigned ? checked((long)(ulong)value) : value;
                return new IntPtr(pointer);
            }
            if (type == typeof(UIntPtr))
            {
                ulong pointer = unsigned ? (ulong)value : checked((ulong)value);
                return new UIntPtr(pointer);
            }
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.SByte:
                    // In every checked unsigned branch the ulong step throws on a negative value,
                    // so -1 with unsigned set throws, while -1 converted as signed to SByte
                    // returns -1.
                    return unsigned ? checked((sbyte)(ulong)value) : checked((sbyte)value);
                case TypeCode.Byte:
                    return unsigned ? checked((byte)(ulong)value) : checked((byte)value);
                case TypeCode.Int16:
                    return unsigned ? checked((short)(ulong)value) : checked((short)value);
                case TypeCode.UInt16:
                    // The intermediate step here is uint, and it is also checked, so negative
                    // values and values above 65535 both end in OverflowException.
                    return unsigned ? checked((ushort)(uint)value) : checked((ushort)value);
                case TypeCode.Int32:
                    return unsigned ? checked((int)(ulong)value) : checked((int)value);
                case TypeCode.UInt32:
                    return unsigned ? checked((uint)(ulong)value) : checked((uint)value);
                case TypeCode.Int64:
                    return unsigned ? checked((long)(ulong)value) : value;
                case TypeCode.UInt64:
                    // With unsigned set, -1 becomes 18446744073709551615.
                    return unsigned ? (ulong)value : checked((ulong)value);
                case TypeCode.Double:
                    // With unsigned set, -1 becomes about 1.8446744073709552E19.
                    return unsigned ? (double)(ulong)value : (double)value;
            }
            throw new ArgumentException();
        }
    }

    private sealed class SingleValue : NumericValue
    {
        private float value;

        public SingleValue(float value)
        {
            this.value = value;
        }

        public override Type GetValueType()
        {
            return typeof(float);
        }

        public override TypeCode GetValueTypeCode()
        {
            return TypeCode.Single;
        }

        public override VmValue Clone()
        {
            return new SingleValue(value);
        }

        public override object GetValue()
        {
            return value;
        }

        public override void SetValue(object newValue)
        {
            value = Convert.ToSingle(newValue);
        }

        public override bool ToBoolean()
        {
            // Convert.ToBoolean is true for any nonzero value, so 0.1f gives true and both 0f and
            // -0f give false.
            return Convert.ToBoolean(value);
        }

        public override sbyte ToSByte()
        {
            // Fractions are truncated toward zero, so 2.9f gives 2 and -2.9f gives -2; the result
            // is not range-checked.
            return (sbyte)value;
        }

        public override short ToInt16()
        {
            return (short)value;
        }

        public override int ToInt32()
        {
            return (int)value;
        }

        public override long ToInt64()
        {
            return (long)value;
        }

        public override char ToChar()
        {
            // The value is truncated to ushort before it becomes a char, so 65.7f yields 'A'.
            return (char)(ushort)value;
        }

        public override byte ToByte()
        {
            return (byte)value;
        }

        public override ushort ToUInt16()
        {
            return (ushort)value;
        }

        public override uint ToUInt32()
        {
            return (uint)value;
        }

        public override ulong ToUInt64()
        {
            return (ulong)value;
        }

        public override float ToSingle()
        {
            return value;
        }

        public override double ToDouble()
        {
            return value;
        }

        public override IntPtr ToIntPtr()
        {
            // On a 32-bit process the value is narrowed to int, so the IntPtr(long) constructor
            // only receives a value in int range.
            long pointer = IntPtr.Size != 4 ? (long)value : (int)value;
            return new IntPtr(pointer);
        }

        public override UIntPtr ToUIntPtr()
        {
            // IntPtr.Size serves as the pointer width here; it equals UIntPtr.Size.
            ulong pointer = IntPtr.Size != 4 ? (ulong)value : (uint)value;
            return new UIntPtr(pointer);
        }

        public override object ConvertChecked(Type type, bool unsigned)
        {
            if (type == typeof(IntPtr))
            {
                // A checked conversion from float first truncates toward zero, then throws
                // OverflowException for NaN, infinities or results out of range; 3.9f gives 3, and
                // -0.5f converted to UInt32 gives 0.
                return new IntPtr(checked((long)value));
            }
            if (type == typeof(UIntPtr))
            {
                return new UIntPtr(checked((ulong)value));
            }
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.SByte:
                    // Only the SByte and Int16 cases read the unsigned flag, going through a
                    // checked uint, so any value at or below -1 throws; the other targets ignore
                    // the flag.
                    return unsigned ? checked((sbyte)(uint)value) : checked((sbyte)value);
                case TypeCode.Byte:
                    return checked((byte)value);
                case TypeCode.Int16:
                    return unsigned ? checked((short)(uint)value) : checked((short)value);
                case TypeCode.UInt16:
                    return checked((ushort)value);
                case TypeCode.Int32:
                    return checked((int)value);
                case TypeCode.UInt32:
                    return checked((uint)value);
                case TypeCode.Int64:
                    return checked((long)value);
                case TypeCode.UInt64:
                    return checked((ulong)value);
            }
            // Single and Double targets are not in the switch, so they reach this
            // ArgumentException.
            throw new ArgumentException();
        }
    }

    private sealed partial class DoubleValue : NumericValue
    {
        /// <summary>
        /// Holds the double; the ToX casts below truncate toward zero in the same way as in
        /// SingleValue.
        /// </summary>
        private double value;

        public override Type GetValueType()
        {
            return typeof(double);
        }

        public override TypeCode GetValueTypeCode()
        {
            return TypeCode.Double;
        }

        public override VmValue Clone()
        {
            return new DoubleValue(value);
        }

        public override object GetValue()
        {
            return value;
        }

        public override void SetValue(object newValue)
        {
            // This is an unboxing cast, so newValue must be a boxed double: a boxed int or float
            // throws InvalidCastException and null throws NullReferenceException, unlike the
            // Convert calls in the sibling classes.
            value = (double)newValue;
        }

        public override bool ToBoolean()
        {
            return Convert.ToBoolean(value);
        }

        public override sbyte ToSByte()
        {
            return (sbyte)value;
        }

        public override short ToInt16()
        {
            return (short)value;
        }

        public override int ToInt32()
        {
            return (int)value;
        }

        public override long ToInt64()
        {
            return (long)value;
        }

        public override char ToChar()
        {
            return (char)(ushort)value;
        }

        public override byte ToByte()
        {
            return (byte)value;
        }

        public override ushort ToUInt16()
        {
            return (ushort)value;
        }

        public override uint ToUInt32()
        {
            return (uint)value;
        }

        public override ulong ToUInt64()
        {
            return (ulong)value;
        }

        public override float ToSingle()
        {
            // Narrowing can round or overflow, so 1e300 becomes float positive infinity.
            return (float)value;
        }

        public override double ToDouble()
        {
            return value;
        }

        public override IntPtr ToIntPtr()
        {
            // On a 32-bit process the value is narrowed to int first, as in the other pointer
            // conversions.
            long pointer = IntPtr.Size != 4 ? (long)value : (int)value;
            return new IntPtr(pointer);
        }

        public override UIntPtr ToUIntPtr()
        {
            ulong pointer = IntPtr.Size != 4 ? (ulong)value : (uint)value;
            return new UIntPtr(pointer);
        }
    }
}
