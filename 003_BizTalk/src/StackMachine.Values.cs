using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;

public partial class StackMachine
{
    /* value held by the machine; reads default to the boxed value, unchecked */
    protected abstract class ahf
    {
        public abstract Type __nd5cdd2667cc69649d2c6c968();
        public abstract ahf __ndc7710667ecb76c270e6d469();
        public abstract object __nb72453953f3a7624ca03d21e();
        public abstract void __nd9ab8a8a8775fc1292062cfe(object value);

        public virtual TypeCode __n0869d717fb443b331bada416() { return Type.GetTypeCode(__nd5cdd2667cc69649d2c6c968()); }
        public virtual ahf __n6087b933d988fe470f179a42() { return this; }
        public virtual bool __n3a264bcce0d6721508f16a63() { return false; }
        public virtual bool DD5344B1() { return __nff93a88627b65b3348b61738() != 0; }
        public virtual char BD57EA45() { return (char)__nc8e85486e998ece22354f106(); }
        public virtual sbyte __n873ac8464cd349476fbe46ab() { return (sbyte)A3338DCB(); }
        public virtual byte __n1473c43c89e314463ba81f93() { return (byte)A3338DCB(); }
        public virtual short A78899E2() { return (short)A3338DCB(); }
        public virtual ushort __nc8e85486e998ece22354f106() { return (ushort)A3338DCB(); }
        public virtual int A3338DCB() { return (int)__nff93a88627b65b3348b61738(); }
        public virtual uint __n73ebfc4e654c67bdc5860831() { return (uint)A3338DCB(); }
        public virtual long __nff93a88627b65b3348b61738() { return Convert.ToInt64(__nb72453953f3a7624ca03d21e()); }
        public virtual ulong __nd6c51a11f652f1141283283e() { return (ulong)__nff93a88627b65b3348b61738(); }
        public virtual float FBCC4212() { return Convert.ToSingle(__nb72453953f3a7624ca03d21e()); }
        public virtual double C259ED76() { return Convert.ToDouble(__nb72453953f3a7624ca03d21e()); }
        public virtual nint F9D15481() { return IntPtr.Size == 4 ? new IntPtr(A3338DCB()) : new IntPtr(__nff93a88627b65b3348b61738()); }
        public virtual nuint __na2744eb7f1199a3ea2be4759() { return IntPtr.Size == 4 ? new UIntPtr(__n73ebfc4e654c67bdc5860831()) : new UIntPtr(__nd6c51a11f652f1141283283e()); }

        /* overflow-checked conversion to the given type */
        public virtual object __n331d63e24f43235f93d4e0ae(Type type, bool flag)
        {
            object value = __nb72453953f3a7624ca03d21e();
            if (flag && value is IConvertible && value.GetType().IsPrimitive)
                value = __nd6c51a11f652f1141283283e();
            return Convert.ChangeType(value, type);
        }
    }

    /* value as it sits on the evaluation stack */
    protected abstract class ahg : ahf
    {
    }

    /* reference to a storage place; reads and writes go to the place */
    protected abstract class ahy : ahf
    {
        public override Type __nd5cdd2667cc69649d2c6c968()
        {
            object value = __nb72453953f3a7624ca03d21e();
            return value == null ? typeof(object) : value.GetType();
        }

        public override bool __n3a264bcce0d6721508f16a63() { return true; }
    }

    /* 32-bit integer */
    private sealed class ahh : ahg
    {
        private int value;
        public ahh(int value) { this.value = value; }
        public override Type __nd5cdd2667cc69649d2c6c968() { return typeof(int); }
        public override ahf __ndc7710667ecb76c270e6d469() { return new ahh(value); }
        public override object __nb72453953f3a7624ca03d21e() { return value; }
        public override void __nd9ab8a8a8775fc1292062cfe(object value) { this.value = Convert.ToInt32(value); }
        public override int A3338DCB() { return value; }
        public override long __nff93a88627b65b3348b61738() { return value; }
    }

    /* 64-bit integer */
    private sealed class ahi : ahg
    {
        private long value;
        public ahi(long value) { this.value = value; }
        public override Type __nd5cdd2667cc69649d2c6c968() { return typeof(long); }
        public override ahf __ndc7710667ecb76c270e6d469() { return new ahi(value); }
        public override object __nb72453953f3a7624ca03d21e() { return value; }
        public override void __nd9ab8a8a8775fc1292062cfe(object value) { this.value = Convert.ToInt64(value); }
        public override long __nff93a88627b65b3348b61738() { return value; }
    }

    /* any other object, kept as it is */
    private sealed class ahj : ahg
    {
        private object value;
        private readonly Type type;
        public ahj(object value, Type type) { this.value = value; this.type = type; }
        public override Type __nd5cdd2667cc69649d2c6c968() { return type; }
        public override ahf __ndc7710667ecb76c270e6d469() { return new ahj(value, type); }
        public override object __nb72453953f3a7624ca03d21e() { return value; }
        public override void __nd9ab8a8a8775fc1292062cfe(object value) { this.value = value; }
        public override bool DD5344B1() { return value != null; }
    }

    private sealed partial class ahz
    {
        private ahf ipu;
        public ahz(ahf ipu) { this.ipu = ipu; }
    }

    private sealed partial class aia
    {
        public aia(ahf primary, ahf mirror) { this.primary = primary; this.mirror = mirror; }
    }

    private sealed partial class aie
    {
        public aie(nint pointer) { __nd9ab8a8a8775fc1292062cfe(pointer); }
    }

    private sealed partial class aif
    {
        public aif(nuint value) { __nd9ab8a8a8775fc1292062cfe(value); }
    }

    private sealed partial class aig
    {
        public aig(Enum value) { __nd9ab8a8a8775fc1292062cfe(value); }
    }

    private sealed partial class aih
    {
        public aih(nint address, Type type) { this.address = address; this.type = type; }
    }

    /* methods built to make non-virtual calls, one per method */
    protected static readonly Dictionary<MethodBase, DynamicMethod> igl = new Dictionary<MethodBase, DynamicMethod>();

    /* evaluation stack */
    private readonly Stack<ahf> igs = new Stack<ahf>();

    /* code stream and read position; nothing here loads a code stream */
    private readonly byte[] igc = new byte[0];
    protected int igh;

    protected ahf igu()
    {
        return igs.Pop();
    }

    protected int igx()
    {
        int value = BitConverter.ToUInt16(igc, igh);
        igh += 2;
        return value;
    }

    protected int igy()
    {
        int value = BitConverter.ToInt32(igc, igh);
        igh += 4;
        return value;
    }

    protected Type iht(int token)
    {
        return typeof(StackMachine).Module.ResolveType(token);
    }

    /* wraps a value, or the value an entry holds, as an entry of the given type */
    protected ahf ihr(object value, Type type)
    {
        if (value is ahf entry)
            value = type.IsPrimitive || type.IsEnum ? entry.__n331d63e24f43235f93d4e0ae(type.IsEnum ? Enum.GetUnderlyingType(type) : type, false) : entry.__nb72453953f3a7624ca03d21e();
        if (type.IsEnum && value != null)
            return new aig((Enum)Enum.ToObject(type, value));
        if (value is int i)
            return new ahh(i);
        if (value is long l)
            return new ahi(l);
        if (value is nint p)
            return new aie(p);
        if (value is nuint u)
            return new aif(u);
        return new ahj(value, type);
    }

    /* a constructor called with no instance creates the object */
    protected bool ihx(MethodBase mb, object instance, ref object result, object[] args)
    {
        if (mb is ConstructorInfo constructor && instance == null)
        {
            result = constructor.Invoke(args);
            return true;
        }
        return false;
    }

    /* runs the body at offset with the given arguments; bodies live only in a code stream, and
       none is loaded here */
    protected object ilb(object[] args, int offset)
    {
        throw new InvalidOperationException($"No code stream is loaded: no body at offset {offset} to run with {args?.Length ?? 0} arguments.");
    }
}
