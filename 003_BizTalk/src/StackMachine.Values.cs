/*
 * Models the values a stack machine works on: each MachineValue reports its type, clones itself,
 * reads and writes a boxed value and converts to the numeric types. StackValue entries sit on the
 * evaluation stack and ReferenceValue entries stand for storage places. WrapValue picks the entry
 * class for a value, and the Read methods take operands from codeStream at codePosition.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;

public partial class StackMachine
{
    /* value held by the machine; reads default to the boxed value, unchecked */
    protected abstract class MachineValue
    {
        public abstract Type GetValueType();
        public abstract MachineValue Clone();
        public abstract object GetValue();
        public abstract void SetValue(object value);

        public virtual TypeCode GetTypeCode() { return Type.GetTypeCode(GetValueType()); }
        public virtual MachineValue ToUnderlyingValue() { return this; }
        public virtual bool IsReference() { return false; }
        /// <summary>
        /// ObjectValue replaces this with a null test, since Convert.ToInt64 throws on values that
        /// are not IConvertible.
        /// </summary>
        public virtual bool IsTrue() { return ToInt64() != 0; }
        /// <summary>
        /// The narrow readings chain down through ToInt32 and ToInt64 and keep only the low bits,
        /// e.g. ToByte of 300 gives 44 and ToSByte of 200 gives -56.
        /// </summary>
        public virtual char ToChar() { return (char)ToUInt16(); }
        public virtual sbyte ToSByte() { return (sbyte)ToInt32(); }
        public virtual byte ToByte() { return (byte)ToInt32(); }
        public virtual short ToInt16() { return (short)ToInt32(); }
        public virtual ushort ToUInt16() { return (ushort)ToInt32(); }
        public virtual int ToInt32() { return (int)ToInt64(); }
        public virtual uint ToUInt32() { return (uint)ToInt32(); }
        /// <summary>
        /// Convert.ToInt64 rounds a double to the nearest integer, ties to even, so 2.5 gives 2 and
        /// 3.5 gives 4, and throws OverflowException when the value is out of range.
        /// </summary>
        public virtual long ToInt64() { return Convert.ToInt64(GetValue()); }
        public virtual ulong ToUInt64() { return (ulong)ToInt64(); }
        public virtual float ToSingle() { return Convert.ToSingle(GetValue()); }
        public virtual double ToDouble() { return Convert.ToDouble(GetValue()); }
        /// <summary>
        /// The width follows the process: in a 32-bit process only the low 32 bits of the value are
        /// kept.
        /// </summary>
        public virtual nint ToIntPtr() { return IntPtr.Size == 4 ? new IntPtr(ToInt32()) : new IntPtr(ToInt64()); }
        public virtual nuint ToUIntPtr() { return IntPtr.Size == 4 ? new UIntPtr(ToUInt32()) : new UIntPtr(ToUInt64()); }

        /* overflow-checked conversion to the given type */
        public virtual object ConvertTo(Type type, bool unsigned)
        {
            object value = GetValue();
            // For an unsigned conversion a primitive is first reread as ulong, so int -1 becomes
            // 18446744073709551615 and converts to ulong, where ChangeType of -1 would throw; nint
            // and nuint are primitive but not IConvertible, so they skip this step.
            if (unsigned && value is IConvertible && value.GetType().IsPrimitive)
                value = ToUInt64();
            return Convert.ChangeType(value, type);
        }
    }

    /* value as it sits on the evaluation stack */
    protected abstract class StackValue : MachineValue
    {
    }

    /* reference to a storage place; reads and writes go to the place */
    protected abstract class ReferenceValue : MachineValue
    {
        public override Type GetValueType()
        {
            // A null in the place has no runtime type, so it reports as object.
            object value = GetValue();
            return value == null ? typeof(object) : value.GetType();
        }

        public override bool IsReference() { return true; }
    }

    /* 32-bit integer */
    private sealed class Int32Value : StackValue
    {
        private int value;
        public Int32Value(int value) { this.value = value; }
        public override Type GetValueType() { return typeof(int); }
        public override MachineValue Clone() { return new Int32Value(value); }
        public override object GetValue() { return value; }
        /// <summary>
        /// Convert.ToInt32 rounds a double and throws OverflowException when the value does not
        /// fit, e.g. a long of 3000000000.
        /// </summary>
        public override void SetValue(object value) { this.value = Convert.ToInt32(value); }
        public override int ToInt32() { return value; }
        public override long ToInt64() { return value; }
    }

    /* 64-bit integer */
    private sealed class Int64Value : StackValue
    {
        private long value;
        public Int64Value(long value) { this.value = value; }
        public override Type GetValueType() { return typeof(long); }
        public override MachineValue Clone() { return new Int64Value(value); }
        public override object GetValue() { return value; }
        public override void SetValue(object value) { this.value = Convert.ToInt64(value); }
        public override long ToInt64() { return value; }
    }

    /* any other object, kept as it is */
    private sealed class ObjectValue : StackValue
    {
        private object value;
        private readonly Type type;
        public ObjectValue(object value, Type type) { this.value = value; this.type = type; }
        public override Type GetValueType() { return type; }
        public override MachineValue Clone() { return new ObjectValue(value, type); }
        public override object GetValue() { return value; }
        public override void SetValue(object value) { this.value = value; }
        public override bool IsTrue() { return value != null; }
    }

    private sealed partial class ValueReference
    {
        private MachineValue target;
        public ValueReference(MachineValue target) { this.target = target; }
    }

    private sealed partial class MirroredReference
    {
        public MirroredReference(MachineValue primary, MachineValue mirror) { this.primary = primary; this.mirror = mirror; }
    }

    private sealed partial class IntPtrValue
    {
        public IntPtrValue(nint pointer) { SetValue(pointer); }
    }

    private sealed partial class UIntPtrValue
    {
        public UIntPtrValue(nuint value) { SetValue(value); }
    }

    private sealed partial class EnumValue
    {
        public EnumValue(Enum value) { SetValue(value); }
    }

    private sealed partial class PointerValue
    {
        public PointerValue(nint address, Type type) { this.address = address; this.type = type; }
    }

    /* methods built to make non-virtual calls, one per method */
    protected static readonly Dictionary<MethodBase, DynamicMethod> nonVirtualCallStubs = new Dictionary<MethodBase, DynamicMethod>();

    /* evaluation stack */
    private readonly Stack<MachineValue> evaluationStack = new Stack<MachineValue>();

    /* code stream and read position; nothing here loads a code stream */
    private readonly byte[] codeStream = new byte[0];
    protected int codePosition;

    protected MachineValue Pop()
    {
        return evaluationStack.Pop();
    }

    protected int ReadUInt16()
    {
        // When fewer than two bytes remain, BitConverter throws before codePosition moves; the
        // result is widened to int, so it runs from 0 to 65535.
        int value = BitConverter.ToUInt16(codeStream, codePosition);
        codePosition += 2;
        return value;
    }

    protected int ReadInt32()
    {
        int value = BitConverter.ToInt32(codeStream, codePosition);
        codePosition += 4;
        return value;
    }

    protected Type ResolveType(int token)
    {
        // The token is looked up only in the module that defines StackMachine; ResolveType throws
        // for a token that names no type there.
        return typeof(StackMachine).Module.ResolveType(token);
    }

    /* wraps a value, or the value an entry holds, as an entry of the given type */
    protected MachineValue WrapValue(object value, Type type)
    {
        // An entry is unwrapped first: for a primitive or enum type it is converted, with overflow
        // checks, to that type or the enum's underlying type, so an Int64Value of 5 for an
        // int-based enum gives int 5; otherwise its boxed value is taken as is.
        if (value is MachineValue entry)
            value = type.IsPrimitive || type.IsEnum ? entry.ConvertTo(type.IsEnum ? Enum.GetUnderlyingType(type) : type, false) : entry.GetValue();
        if (type.IsEnum && value != null)
            return new EnumValue((Enum)Enum.ToObject(type, value));
        // Only int, long, nint and nuint get entry classes of their own; anything else, null
        // included, becomes an ObjectValue of the given type, so a boxed short 7 does not become
        // an Int32Value.
        if (value is int i)
            return new Int32Value(i);
        if (value is long l)
            return new Int64Value(l);
        if (value is nint p)
            return new IntPtrValue(p);
        if (value is nuint u)
            return new UIntPtrValue(u);
        return new ObjectValue(value, type);
    }

    /* a constructor called with no instance creates the object */
    protected bool TryConstruct(MethodBase mb, object instance, ref object result, object[] args)
    {
        // Only a constructor called without an instance is handled, by building the object;
        // otherwise result is left untouched and false tells the caller nothing was done.
        if (mb is ConstructorInfo constructor && instance == null)
        {
            result = constructor.Invoke(args);
            return true;
        }
        return false;
    }

    /* runs the body at offset with the given arguments; bodies live only in a code stream, and
       none is loaded here */
    protected object RunBody(object[] args, int offset)
    {
        // Always throws; the message gives the offset and the argument count, 0 when args is null.
        throw new InvalidOperationException($"No code stream is loaded: no body at offset {offset} to run with {args?.Length ?? 0} arguments.");
    }
}
