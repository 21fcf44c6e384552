/*
 * Defines the machine's value kinds. A VmValue holds a value of one runtime type, reads and writes
 * it boxed, and derives every conversion from that boxed value unless a kind overrides it. Narrow
 * integer conversions go through ToInt32 and ToInt64, so they keep the low bits of the 64-bit
 * form. Stack kinds are already in their stack form. Int32Value stores a plain int. ValueReference
 * reads and writes the value it points at, so writes made through it land on that target.
 */
using System;

public partial class VirtualMachine
{
    /// <summary>
    /// A value the machine works on. Conversions are unchecked and default to the boxed value;
    /// each kind overrides the ones its width needs.
    /// </summary>
    private abstract class VmValue
    {
        public abstract Type GetValueType();
        public abstract VmValue Clone();
        public abstract object GetValue();
        public abstract void SetValue(object newValue);

        /// <summary>
        /// The form the value takes on the evaluation stack.
        /// </summary>
        public abstract StackValue ToStackValue();

        public virtual TypeCode GetValueTypeCode()
        {
            return Type.GetTypeCode(GetValueType());
        }

        public virtual TypeCode GetTypeCode()
        {
            return GetValueTypeCode();
        }

        public virtual bool IsReference()
        {
            return false;
        }

        public virtual bool IsTrue()
        {
            return ToBoolean();
        }

        /// <summary>
        /// Any nonzero 64-bit form reads as true, so a value whose low 32 bits are zero but whose
        /// high bits are not still counts as true.
        /// </summary>
        public virtual bool ToBoolean()
        {
            return ToInt64() != 0;
        }

        public virtual VmValue ToUnsigned()
        {
            return this;
        }

        /// <summary>
        /// Each narrow conversion truncates the wider one: 300 gives ToByte 44, because only the
        /// low 8 bits of 300 (0x12C) survive, and ToSByte of 200 gives -56.
        /// </summary>
        public virtual char ToChar() { return (char)ToUInt16(); }
        public virtual sbyte ToSByte() { return (sbyte)ToInt32(); }
        public virtual byte ToByte() { return (byte)ToInt32(); }
        public virtual short ToInt16() { return (short)ToInt32(); }
        public virtual ushort ToUInt16() { return (ushort)ToInt32(); }
        public virtual int ToInt32() { return (int)ToInt64(); }
        public virtual uint ToUInt32() { return (uint)ToInt32(); }
        public virtual long ToInt64() { return Convert.ToInt64(GetValue()); }
        public virtual ulong ToUInt64() { return (ulong)ToInt64(); }
        public virtual float ToSingle() { return Convert.ToSingle(GetValue()); }
        public virtual double ToDouble() { return Convert.ToDouble(GetValue()); }

        /// <summary>
        /// The width follows the process: in a 32-bit process only the low 32 bits reach the
        /// pointer.
        /// </summary>
        public virtual IntPtr ToIntPtr()
        {
            return IntPtr.Size == 4 ? new IntPtr(ToInt32()) : new IntPtr(ToInt64());
        }

        public virtual UIntPtr ToUIntPtr()
        {
            return IntPtr.Size == 4 ? new UIntPtr(ToUInt32()) : new UIntPtr(ToUInt64());
        }

        /// <summary>
        /// Overflow-checked conversion to the given type.
        /// </summary>
        public virtual object ConvertTo(Type type, bool unsigned)
        {
            return ConvertChecked(type, unsigned);
        }

        /// <summary>
        /// Unlike the To methods, Convert.ChangeType throws OverflowException when the value
        /// doesn't fit: -1 converted to uint throws, where ToUInt32 would give 4294967295.
        /// </summary>
        public virtual object ConvertChecked(Type type, bool unsigned)
        {
            object value = unsigned ? ToUnsigned().GetValue() : GetValue();
            return Convert.ChangeType(value, type);
        }
    }

    private abstract class StackValue : VmValue
    {
        /// <summary>
        /// Stack kinds need no conversion, so they hand back the same instance.
        /// </summary>
        public override StackValue ToStackValue()
        {
            return this;
        }
    }

    private abstract class NumericValue : StackValue
    {
    }

    private sealed partial class Int32Value
    {
        private int value;

        public Int32Value(int value)
        {
            this.value = value;
        }

        public override Type GetValueType()
        {
            return typeof(int);
        }

        public override VmValue Clone()
        {
            return new Int32Value(value);
        }

        public override object GetValue()
        {
            return value;
        }

        public override void SetValue(object newValue)
        {
            // Convert.ToInt32 rounds a double to the nearest even integer (2.5 becomes 2), and it
            // throws when the value is out of range or is a string that is not a number.
            value = Convert.ToInt32(newValue);
        }

        /// <summary>
        /// Both widths are read straight from the field, so the boxed Convert path is skipped.
        /// </summary>
        public override int ToInt32()
        {
            return value;
        }

        public override long ToInt64()
        {
            return value;
        }
    }

    private sealed partial class DoubleValue
    {
        public DoubleValue(double value)
        {
            this.value = value;
        }
    }

    private sealed partial class CharValue
    {
        public CharValue(char value)
        {
            this.value = value;
        }
    }

    private sealed partial class ByteValue
    {
        public ByteValue(byte value)
        {
            this.value = value;
        }
    }

    private sealed partial class UInt64Value
    {
        public UInt64Value(ulong value)
        {
            this.value = value;
        }
    }

    private sealed partial class ObjectValue
    {
        public ObjectValue(object value)
        {
            this.value = value;
        }
    }

    private sealed partial class ArrayValue
    {
        public ArrayValue(Array value)
        {
            this.value = value;
        }
    }

    private sealed partial class ValueReference
    {
        /// <summary>
        /// The clone is a second reference to the same target, so a write through either one
        /// changes the value both of them see.
        /// </summary>
        public override VmValue Clone()
        {
            return new ValueReference(target);
        }

        public override object GetValue()
        {
            return target.GetValue();
        }

        public override void SetValue(object newValue)
        {
            target.SetValue(newValue);
        }
    }
}
