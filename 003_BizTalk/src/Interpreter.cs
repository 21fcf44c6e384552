/*
 * Implements subtraction, multiplication, division, remainder and exclusive-or on the
 * interpreter's VmValue operands, each returning a new VmValue. All but Remainder first ask
 * GetBinaryOperandType for one TypeCode and read both operands at that width. checkOverflow
 * selects checked or unchecked C# arithmetic, and isUnsigned reads integer operands as uint or
 * ulong before casting results back to the signed storage types. Subtraction sends UInt32 and
 * UInt64 results to CreatePointer, which boxes the address with one operand's pointer type.
 */
using System;
using System.Reflection;

public partial class Interpreter
{
    /// <summary>
    /// Both pointer cases reuse the integer subtraction helpers, so a checked overflow throws
    /// OverflowException before any pointer is built.
    /// </summary>
    private VmValue Subtract(VmValue left, VmValue right, bool checkOverflow, bool isUnsigned)
    {
        // Any type code without a case below falls through to the InvalidOperationException at the
        // end.
        TypeCode typeCode = GetBinaryOperandType(left, right);
        switch (typeCode)
        {
            case TypeCode.Int32:
                return new Int32Value(SubtractInt32(left, right, checkOverflow, isUnsigned));

            case TypeCode.UInt32:
                // 32비트 포인터 연산
                return CreatePointer(left, right, typeCode, new IntPtr(SubtractInt32(left, right, checkOverflow, isUnsigned)));

            case TypeCode.Int64:
                return new Int64Value(SubtractInt64(left, right, checkOverflow, isUnsigned));

            case TypeCode.UInt64:
                // 64비트 포인터 연산
                return CreatePointer(left, right, typeCode, new IntPtr(SubtractInt64(left, right, checkOverflow, isUnsigned)));

            case TypeCode.Single:
                return new SingleValue(ReadSingle(left, isUnsigned) - ReadSingle(right, isUnsigned));

            case TypeCode.Double:
                return new DoubleValue(ReadDouble(left, isUnsigned) - ReadDouble(right, isUnsigned));
        }

        throw new InvalidOperationException();
    }

    private VmValue Multiply(VmValue left, VmValue right, bool checkOverflow, bool isUnsigned)
    {
        TypeCode typeCode = GetBinaryOperandType(left, right);
        switch (typeCode)
        {
            case TypeCode.Int32:
                if (isUnsigned)
                {
                    uint x = left.ToUInt32();
                    uint y = right.ToUInt32();
                    // The product is formed as uint and reinterpreted as int, so 0x10000u *
                    // 0x10000u gives 0 when unchecked and throws OverflowException when checked.
                    return new Int32Value(unchecked((int)(checkOverflow ? checked(x * y) : unchecked(x * y))));
                }
                else
                {
                    int x = left.ToInt32();
                    int y = right.ToInt32();
                    return new Int32Value(checkOverflow ? checked(x * y) : unchecked(x * y));
                }

            case TypeCode.Int64:
                if (isUnsigned)
                {
                    ulong x = left.ToUInt64();
                    ulong y = right.ToUInt64();
                    return new Int64Value(unchecked((long)(checkOverflow ? checked(x * y) : unchecked(x * y))));
                }
                else
                {
                    long x = left.ToInt64();
                    long y = right.ToInt64();
                    return new Int64Value(checkOverflow ? checked(x * y) : unchecked(x * y));
                }

            case TypeCode.Single:
                return new SingleValue(ReadSingle(left, isUnsigned) * ReadSingle(right, isUnsigned));

            case TypeCode.Double:
                return new DoubleValue(ReadDouble(left, isUnsigned) * ReadDouble(right, isUnsigned));
        }

        throw new InvalidOperationException();
    }

    /// <summary>
    /// Integer division by zero throws DivideByZeroException, while float and double division by
    /// zero give infinity or NaN.
    /// </summary>
    private VmValue Divide(VmValue left, VmValue right, bool isUnsigned)
    {
        TypeCode typeCode = GetBinaryOperandType(left, right);
        switch (typeCode)
        {
            case TypeCode.Int32:
                if (isUnsigned)
                {
                    // Unsigned division changes results for negative bit patterns: -1 / 2 is read
                    // as 4294967295 / 2 and gives 2147483647, while the signed path gives 0.
                    return new Int32Value(unchecked((int)(left.ToUInt32() / right.ToUInt32())));
                }
                return new Int32Value(left.ToInt32() / right.ToInt32());

            case TypeCode.Int64:
                if (isUnsigned)
                {
                    return new Int64Value(unchecked((long)(left.ToUInt64() / right.ToUInt64())));
                }
                return new Int64Value(left.ToInt64() / right.ToInt64());

            case TypeCode.Single:
                return new SingleValue(ReadSingle(left, isUnsigned) / ReadSingle(right, isUnsigned));

            case TypeCode.Double:
                return new DoubleValue(ReadDouble(left, isUnsigned) / ReadDouble(right, isUnsigned));
        }

        throw new InvalidOperationException();
    }

    /// <summary>
    /// Only the left operand's type code is consulted, and only Int32 and Int64 are handled, so a
    /// float or double left operand throws InvalidOperationException.
    /// </summary>
    private VmValue Remainder(VmValue left, VmValue right, bool isUnsigned)
    {
        switch (left.GetTypeCode())
        {
            case TypeCode.Int32:
                if (isUnsigned)
                {
                    // Example: -7 % 3 with the unsigned flag computes 4294967289 % 3 and gives 0,
                    // while the signed path gives -1.
                    return new Int32Value(unchecked((int)(left.ToUInt32() % right.ToUInt32())));
                }
                return new Int32Value(left.ToInt32() % right.ToInt32());

            case TypeCode.Int64:
                if (isUnsigned)
                {
                    return new Int64Value(unchecked((long)(left.ToUInt64() % right.ToUInt64())));
                }
                return new Int64Value(left.ToInt64() % right.ToInt64());
        }

        throw new InvalidOperationException();
    }

    /// <summary>
    /// Integer cases XOR the bits; floating cases ignore both operands and return NaN when
    /// IntPtr.Size is 4 and zero otherwise.
    /// </summary>
    private VmValue ExclusiveOr(VmValue left, VmValue right)
    {
        switch (GetBinaryOperandType(left, right))
        {
            case TypeCode.Int32:
                return new Int32Value(left.ToInt32() ^ right.ToInt32());

            case TypeCode.Int64:
                return new Int64Value(left.ToInt64() ^ right.ToInt64());

            case TypeCode.Single:
                return new SingleValue(IntPtr.Size == 4 ? float.NaN : 0f);

            case TypeCode.Double:
                return new DoubleValue(IntPtr.Size == 4 ? double.NaN : 0d);
        }

        throw new InvalidOperationException();
    }

    private static int SubtractInt32(VmValue left, VmValue right, bool checkOverflow, bool isUnsigned)
    {
        if (isUnsigned)
        {
            uint x = left.ToUInt32();
            uint y = right.ToUInt32();
            // Example: 3u - 5u throws OverflowException when checked, and when unchecked it wraps
            // to 4294967294, which reinterprets as -2.
            return unchecked((int)(checkOverflow ? checked(x - y) : unchecked(x - y)));
        }

        int a = left.ToInt32();
        int b = right.ToInt32();
        // When checked, int.MinValue - 1 throws OverflowException; when unchecked, it wraps to
        // int.MaxValue.
        return checkOverflow ? checked(a - b) : unchecked(a - b);
    }

    private static long SubtractInt64(VmValue left, VmValue right, bool checkOverflow, bool isUnsigned)
    {
        if (isUnsigned)
        {
            ulong x = left.ToUInt64();
            ulong y = right.ToUInt64();
            return unchecked((long)(checkOverflow ? checked(x - y) : unchecked(x - y)));
        }

        long a = left.ToInt64();
        long b = right.ToInt64();
        return checkOverflow ? checked(a - b) : unchecked(a - b);
    }

    /// <summary>
    /// With isUnsigned set, the operand goes through AsUnsigned before conversion, so the flag
    /// decides how integer operands are read as float.
    /// </summary>
    private static float ReadSingle(VmValue value, bool isUnsigned)
    {
        return (isUnsigned ? value.AsUnsigned() : value).ToSingle();
    }

    private static double ReadDouble(VmValue value, bool isUnsigned)
    {
        return (isUnsigned ? value.AsUnsigned() : value).ToDouble();
    }

    /// <summary>
    /// The left operand is used when its type code equals typeCode, otherwise the right one; the
    /// cast throws InvalidCastException if that operand is not a PointerValue.
    /// </summary>
    private static unsafe VmValue CreatePointer(VmValue left, VmValue right, TypeCode typeCode, IntPtr address)
    {
        // 포인터 타입을 가진 피연산자를 기준으로 결과 포인터를 생성
        PointerValue pointer = (PointerValue)(left.GetTypeCode() != typeCode ? right : left);
        Type pointerType = pointer.GetPointerType();
        // Pointer.Box wraps the unmanaged address with its pointer type so the result can be held
        // as an object in the new PointerValue.
        object boxed = Pointer.Box(address.ToPointer(), pointerType);
        return new PointerValue(boxed, pointerType);
    }
}
