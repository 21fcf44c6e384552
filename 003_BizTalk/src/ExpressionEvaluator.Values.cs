/*
 * Operands of the evaluator are held in one of four sealed wrappers (int, long, float, double),
 * each giving its TypeCode and reads at the other widths. GetCommonTypeCode picks the type that
 * two operands are brought to. Integer reads use unchecked casts, so they wrap instead of
 * throwing.
 */
using System;

public partial class ExpressionEvaluator
{
    /// <summary>
    /// An operand of the evaluator. Integer reads reinterpret the bits of the stored width.
    /// </summary>
    private abstract class Value
    {
        public abstract TypeCode GetTypeCode();
        public abstract object ToObject();
        public abstract long ToInt64();
        /// <summary>
        /// The narrowing is unchecked, so a long of 4294967297 (2^32 + 1) reads as 1.
        /// </summary>
        public virtual int ToInt32() { return unchecked((int)ToInt64()); }
        /// <summary>
        /// This goes through ToInt32, so an int of -1 reads as 4294967295.
        /// </summary>
        public virtual uint ToUInt32() { return unchecked((uint)ToInt32()); }
        public virtual ulong ToUInt64() { return unchecked((ulong)ToInt64()); }
        /// <summary>
        /// The base reads go through ToInt64, which is exact for the integer wrappers. The float
        /// and double wrappers override them to keep fractions.
        /// </summary>
        public virtual float ToSingle() { return ToInt64(); }
        public virtual double ToDouble() { return ToInt64(); }
    }

    private sealed class IntValue : Value
    {
        private readonly int value;
        public IntValue(int value) { this.value = value; }
        public override TypeCode GetTypeCode() { return TypeCode.Int32; }
        public override object ToObject() { return value; }
        public override int ToInt32() { return value; }
        public override long ToInt64() { return value; }
    }

    private sealed class LongValue : Value
    {
        private readonly long value;
        public LongValue(long value) { this.value = value; }
        public override TypeCode GetTypeCode() { return TypeCode.Int64; }
        public override object ToObject() { return value; }
        public override long ToInt64() { return value; }
    }

    private sealed class FloatValue : Value
    {
        private readonly float value;
        public FloatValue(float value) { this.value = value; }
        public override TypeCode GetTypeCode() { return TypeCode.Single; }
        public override object ToObject() { return value; }
        /// <summary>
        /// The cast truncates toward zero: 2.7f gives 2, and -2.7f gives -2.
        /// </summary>
        public override long ToInt64() { return (long)value; }
        public override float ToSingle() { return value; }
        public override double ToDouble() { return value; }
    }

    private sealed class DoubleValue : Value
    {
        private readonly double value;
        public DoubleValue(double value) { this.value = value; }
        public override TypeCode GetTypeCode() { return TypeCode.Double; }
        public override object ToObject() { return value; }
        public override long ToInt64() { return (long)value; }
        public override float ToSingle() { return (float)value; }
        public override double ToDouble() { return value; }
    }

    /// <summary>
    /// The type both operands are brought to: the wider kind wins.
    /// </summary>
    private static TypeCode GetCommonTypeCode(Value left, Value right)
    {
        TypeCode l = left.GetTypeCode();
        TypeCode r = right.GetTypeCode();
        // The list runs widest first. An Int32 with a Single gives Single, and a Single with a
        // Double gives Double.
        foreach (TypeCode code in new[] { TypeCode.Double, TypeCode.Single, TypeCode.Int64, TypeCode.Int32 })
        {
            if (l == code || r == code)
                return code;
        }
        // This is reached only when neither operand has one of the four codes; the left operand's
        // type then stands.
        return l;
    }
}
