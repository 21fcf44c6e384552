/*
 * Implements the evaluator's bitwise, shift, negation and comparison operators over boxed Value
 * operands. Each operator picks an arithmetic path from a TypeCode, either the operands' common
 * type or the single operand's own type, and wraps the result in a new IntValue, LongValue,
 * FloatValue or DoubleValue. Type codes with no matching case raise InvalidOperationException.
 * Compare returns an int rather than a Value.
 */
using System;

public partial class ExpressionEvaluator
{
    private Value Or(Value left, Value right)
    {
        // The result width follows the common type, so an Int64 operand makes both sides go
        // through ToInt64 and produce a LongValue.
        switch (GetCommonTypeCode(left, right))
        {
            case TypeCode.Int32:
                return new IntValue(left.ToInt32() | right.ToInt32());
            case TypeCode.Int64:
                return new LongValue(left.ToInt64() | right.ToInt64());
            case TypeCode.Single:
                return new FloatValue(IntPtr.Size == 4 ? float.NaN : 0f);
            case TypeCode.Double:
                return new DoubleValue(IntPtr.Size == 4 ? double.NaN : 0d);
            default:
                throw new InvalidOperationException();
        }
    }

    private Value And(Value left, Value right)
    {
        // Same type dispatch as Or, with bitwise AND in place of OR.
        switch (GetCommonTypeCode(left, right))
        {
            case TypeCode.Int32:
                return new IntValue(left.ToInt32() & right.ToInt32());
            case TypeCode.Int64:
                return new LongValue(left.ToInt64() & right.ToInt64());
            case TypeCode.Single:
                return new FloatValue(IntPtr.Size == 4 ? float.NaN : 0f);
            case TypeCode.Double:
                return new DoubleValue(IntPtr.Size == 4 ? double.NaN : 0d);
            default:
                throw new InvalidOperationException();
        }
    }

    /// <summary>
    /// The numeric checks run widest first (Double, Single, Int64, Int32), so one Double operand
    /// makes both compare as doubles. If no branch matches, defaultResult is returned as given. Any
    /// other outcome is reduced to -1, 0 or 1.
    /// </summary>
    private int Compare(Value left, Value right, bool unsigned, int defaultResult)
    {
        int result = defaultResult;
        TypeCode leftType = left.GetTypeCode();
        TypeCode rightType = right.GetTypeCode();

        // Object operands are compared by reference only, before any numeric conversion is
        // attempted.
        if (leftType == TypeCode.Object || rightType == TypeCode.Object)
        {
            object leftObject = left.ToObject();
            object rightObject = right.ToObject();
            if (leftObject == rightObject)
            {
                return 0;
            }
            if (rightObject != null)
            {
                return -1;
            }
            return 1;
        }

        if (leftType == TypeCode.Double || rightType == TypeCode.Double)
        {
            result = left.ToDouble().CompareTo(right.ToDouble());
        }
        else if (leftType == TypeCode.Single || rightType == TypeCode.Single)
        {
            result = left.ToSingle().CompareTo(right.ToSingle());
        }
        else if (leftType == TypeCode.Int64 || rightType == TypeCode.Int64)
        {
            // With unsigned set, -1 and 1 compare as 0xFFFFFFFFFFFFFFFF against 1, so the result
            // is 1 instead of -1.
            result = unsigned
                ? left.ToUInt64().CompareTo(right.ToUInt64())
                : left.ToInt64().CompareTo(right.ToInt64());
        }
        else if (leftType == TypeCode.Int32 || rightType == TypeCode.Int32)
        {
            result = unsigned
                ? left.ToUInt32().CompareTo(right.ToUInt32())
                : left.ToInt32().CompareTo(right.ToInt32());
        }

        if (result < 0)
        {
            result = -1;
        }
        else if (result > 0)
        {
            result = 1;
        }
        return result;
    }

    private Value Not(Value value)
    {
        // Only integer types support bitwise complement; for example ~5 gives -6.
        switch (value.GetTypeCode())
        {
            case TypeCode.Int32:
                return new IntValue(~value.ToInt32());
            case TypeCode.Int64:
                return new LongValue(~value.ToInt64());
            default:
                throw new InvalidOperationException();
        }
    }

    private Value Negate(Value value)
    {
        // In the default unchecked context, negating int.MinValue or long.MinValue yields the same
        // value.
        switch (value.GetTypeCode())
        {
            case TypeCode.Int32:
                return new IntValue(-value.ToInt32());
            case TypeCode.Int64:
                return new LongValue(-value.ToInt64());
            case TypeCode.Single:
                return new FloatValue(-value.ToSingle());
            case TypeCode.Double:
                return new DoubleValue(-value.ToDouble());
            default:
                throw new InvalidOperationException();
        }
    }

    private Value ShiftRight(Value value, Value count, bool unsigned)
    {
        // The shift count is masked to the operand width, so a count of 33 on an Int32 shifts by
        // 1.
        switch (value.GetTypeCode())
        {
            case TypeCode.Int32:
                if (unsigned)
                {
                    // Reinterpreting as unsigned fills the vacated bits with zeros: -8 becomes
                    // 0xFFFFFFF8, and shifting right by 1 gives 0x7FFFFFFC. The signed shift of -8
                    // by 1 gives -4.
                    uint bits = value.ToUInt32();
                    return new IntValue((int)(bits >> (count.ToInt32() & 31)));
                }
                return new IntValue(value.ToInt32() >> (count.ToInt32() & 31));
            case TypeCode.Int64:
                if (unsigned)
                {
                    ulong bits = value.ToUInt64();
                    return new LongValue((long)(bits >> (count.ToInt32() & 63)));
                }
                return new LongValue(value.ToInt64() >> (count.ToInt32() & 63));
            default:
                throw new InvalidOperationException();
        }
    }

    private Value ShiftLeft(Value value, Value count)
    {
        switch (value.GetTypeCode())
        {
            case TypeCode.Int32:
                // Bits shifted past the top are discarded, so 1 << 31 gives int.MinValue.
                return new IntValue(value.ToInt32() << (count.ToInt32() & 31));
            case TypeCode.Int64:
                return new LongValue(value.ToInt64() << (count.ToInt32() & 63));
            default:
                throw new InvalidOperationException();
        }
    }
}
