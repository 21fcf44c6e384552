using System;

public partial class Interpreter
{
    /// <summary>
    /// A value on the interpreter's stack. Integer reads reinterpret the bits of the stored
    /// width, so an Int32 of -1 read as UInt32 is 0xFFFFFFFF.
    /// </summary>
    private abstract class VmValue
    {
        public abstract TypeCode GetTypeCode();
        public abstract long ToInt64();
        public virtual int ToInt32() { return unchecked((int)ToInt64()); }
        public virtual uint ToUInt32() { return unchecked((uint)ToInt32()); }
        public virtual ulong ToUInt64() { return unchecked((ulong)ToInt64()); }
        public virtual float ToSingle() { return ToInt64(); }
        public virtual double ToDouble() { return ToInt64(); }

        /// <summary>
        /// The same bits read as an unsigned number; values with no unsigned form return
        /// themselves.
        /// </summary>
        public virtual VmValue AsUnsigned() { return this; }
    }

    private sealed class Int32Value : VmValue
    {
        private readonly int value;
        public Int32Value(int value) { this.value = value; }
        public override TypeCode GetTypeCode() { return TypeCode.Int32; }
        public override int ToInt32() { return value; }
        public override long ToInt64() { return value; }
        public override VmValue AsUnsigned() { return new Int64Value(ToUInt32()); }
    }

    private sealed class Int64Value : VmValue
    {
        private readonly long value;
        public Int64Value(long value) { this.value = value; }
        public override TypeCode GetTypeCode() { return TypeCode.Int64; }
        public override long ToInt64() { return value; }
        public override VmValue AsUnsigned() { return new UInt64Value(ToUInt64()); }
    }

    private sealed class UInt64Value : VmValue
    {
        private readonly ulong value;
        public UInt64Value(ulong value) { this.value = value; }
        public override TypeCode GetTypeCode() { return TypeCode.Int64; }
        public override long ToInt64() { return unchecked((long)value); }
        public override float ToSingle() { return value; }
        public override double ToDouble() { return value; }
    }

    private sealed class SingleValue : VmValue
    {
        private readonly float value;
        public SingleValue(float value) { this.value = value; }
        public override TypeCode GetTypeCode() { return TypeCode.Single; }
        public override long ToInt64() { return (long)value; }
        public override float ToSingle() { return value; }
        public override double ToDouble() { return value; }
    }

    private sealed class DoubleValue : VmValue
    {
        private readonly double value;
        public DoubleValue(double value) { this.value = value; }
        public override TypeCode GetTypeCode() { return TypeCode.Double; }
        public override long ToInt64() { return (long)value; }
        public override float ToSingle() { return (float)value; }
        public override double ToDouble() { return value; }
    }

    /// <summary>
    /// A boxed unmanaged pointer; its number is the address, and its type code follows the
    /// process pointer width.
    /// </summary>
    private sealed class PointerValue : VmValue
    {
        private readonly object value;
        private readonly Type pointerType;

        public PointerValue(object value, Type pointerType)
        {
            this.value = value;
            this.pointerType = pointerType;
        }

        public Type GetPointerType() { return pointerType; }

        public override TypeCode GetTypeCode()
        {
            return IntPtr.Size == 4 ? TypeCode.UInt32 : TypeCode.UInt64;
        }

        public override unsafe long ToInt64()
        {
            return value == null ? 0 : (long)System.Reflection.Pointer.Unbox(value);
        }
    }

    /// <summary>
    /// The type both operands are brought to: the wider kind wins, and a pointer with an integer
    /// stays a pointer.
    /// </summary>
    private static TypeCode GetBinaryOperandType(VmValue left, VmValue right)
    {
        TypeCode l = left.GetTypeCode();
        TypeCode r = right.GetTypeCode();
        foreach (TypeCode code in new[] { TypeCode.Double, TypeCode.Single, TypeCode.UInt64, TypeCode.Int64, TypeCode.UInt32, TypeCode.Int32 })
        {
            if (l == code || r == code)
                return code;
        }
        return l;
    }
}
