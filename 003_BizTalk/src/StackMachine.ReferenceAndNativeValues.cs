using System;
using System.Reflection;
using System.Runtime.InteropServices;

public partial class StackMachine
{
    private sealed partial class ahz : ahy
    {
        public override ahf __ndc7710667ecb76c270e6d469()
        {
            return new ahz(ipu);
        }

        public override object __nb72453953f3a7624ca03d21e()
        {
            return ipu.__nb72453953f3a7624ca03d21e();
        }

        public override void __nd9ab8a8a8775fc1292062cfe(object value)
        {
            ipu.__nd9ab8a8a8775fc1292062cfe(value);
        }

        /// <summary>
        /// This reports true whenever a target wrapper is present, regardless of the value the
        /// target holds.
        /// </summary>
        public override bool DD5344B1()
        {
            return ipu != null;
        }
    }

    /* value that is mirrored into a second slot on every write */
    private sealed partial class aia : ahy
    {
        private ahf primary;
        private ahf mirror;

        public override Type __nd5cdd2667cc69649d2c6c968()
        {
            return primary.__nd5cdd2667cc69649d2c6c968();
        }

        public override ahf __ndc7710667ecb76c270e6d469()
        {
            return new aia(primary, mirror);
        }

        public override object __nb72453953f3a7624ca03d21e()
        {
            return primary.__nb72453953f3a7624ca03d21e();
        }

        public override void __nd9ab8a8a8775fc1292062cfe(object value)
        {
            primary.__nd9ab8a8a8775fc1292062cfe(value);
            // The mirror receives the value read back from primary, not the raw argument, so both
            // slots hold whatever primary stored after any conversion it applies. Primary must be
            // written first for this to hold.
            mirror.__nd9ab8a8a8775fc1292062cfe(primary.__nb72453953f3a7624ca03d21e());
        }

        public override bool DD5344B1()
        {
            return primary != null;
        }
    }

    /* reference to a field of an object */
    private sealed class aib : ahy
    {
        private FieldInfo field;
        private object instance;

        public aib(FieldInfo field, object instance)
        {
            this.field = field;
            this.instance = instance;
        }

        public override Type __nd5cdd2667cc69649d2c6c968()
        {
            return field.FieldType;
        }

        public override ahf __ndc7710667ecb76c270e6d469()
        {
            // The copy refers to the same field on the same instance, so writes through either
            // wrapper affect the same storage. The instance is null for static fields.
            return new aib(field, instance);
        }

        public override object __nb72453953f3a7624ca03d21e()
        {
            return field.GetValue(instance);
        }

        public override void __nd9ab8a8a8775fc1292062cfe(object value)
        {
            field.SetValue(instance, value);
        }
    }

    /* reference to an array element */
    private sealed class aic : ahy
    {
        private Array array;
        private int index;

        public aic(Array array, int index)
        {
            this.array = array;
            this.index = index;
        }

        public override Type __nd5cdd2667cc69649d2c6c968()
        {
            return array.GetType().GetElementType();
        }

        public override ahf __ndc7710667ecb76c270e6d469()
        {
            // The copy aliases the same array slot, not a snapshot of its value.
            return new aic(array, index);
        }

        public override object __nb72453953f3a7624ca03d21e()
        {
            // The single int index means only one-dimensional arrays work; GetValue(int) throws
            // for arrays of other ranks.
            return array.GetValue(index);
        }

        public override void __nd9ab8a8a8775fc1292062cfe(object value)
        {
            array.SetValue(value, index);
        }
    }

    /* method handle */
    private sealed class aid : ahg
    {
        private MethodBase method;

        public aid(MethodBase method)
        {
            this.method = method;
        }

        public override Type __nd5cdd2667cc69649d2c6c968()
        {
            return typeof(MethodBase);
        }

        public override ahf __ndc7710667ecb76c270e6d469()
        {
            return new aid(method);
        }

        public override object __nb72453953f3a7624ca03d21e()
        {
            return method;
        }

        public override void __nd9ab8a8a8775fc1292062cfe(object value)
        {
            // Any value that is not a MethodBase fails the cast and leaves the current method
            // unchanged.
            method = (MethodBase)value;
        }

        public override bool DD5344B1()
        {
            return method != null;
        }

        public override nint F9D15481()
        {
            // This returns the native entry point of the method. It requires a non-null method.
            return method.MethodHandle.GetFunctionPointer();
        }
    }

    /* native signed pointer-sized integer */
    private sealed partial class aie : ahg
    {
        private nint pointer;
        private ahf numeric;

        private static ahf ToNumeric(IntPtr value)
        {
            // The pointer's number is cached in the width of the process: an int form on 32-bit
            // and a long form on 64-bit. All numeric reads below go through this cache.
            if (IntPtr.Size == 4)
            {
                return new ahh(value.ToInt32());
            }

            return new ahi(value.ToInt64());
        }

        public override Type __nd5cdd2667cc69649d2c6c968()
        {
            return typeof(nint);
        }

        public override TypeCode __n0869d717fb443b331bada416()
        {
            return numeric.__n0869d717fb443b331bada416();
        }

        public override ahf __ndc7710667ecb76c270e6d469()
        {
            return new aie(pointer);
        }

        public override object __nb72453953f3a7624ca03d21e()
        {
            return pointer;
        }

        public override void __nd9ab8a8a8775fc1292062cfe(object value)
        {
            // The cast requires a boxed nint. The numeric cache is rebuilt on every write so that
            // it always matches pointer.
            pointer = (nint)value;
            numeric = ToNumeric(pointer);
        }

        public override bool DD5344B1()
        {
            // Truthiness is a zero test on the address.
            return pointer != IntPtr.Zero;
        }

        public override sbyte __n873ac8464cd349476fbe46ab()
        {
            return numeric.__n873ac8464cd349476fbe46ab();
        }

        public override short A78899E2()
        {
            return numeric.A78899E2();
        }

        public override int A3338DCB()
        {
            return numeric.A3338DCB();
        }

        public override long __nff93a88627b65b3348b61738()
        {
            return numeric.__nff93a88627b65b3348b61738();
        }

        public override byte __n1473c43c89e314463ba81f93()
        {
            return numeric.__n1473c43c89e314463ba81f93();
        }

        public override ushort __nc8e85486e998ece22354f106()
        {
            return numeric.__nc8e85486e998ece22354f106();
        }

        public override uint __n73ebfc4e654c67bdc5860831()
        {
            return numeric.__n73ebfc4e654c67bdc5860831();
        }

        public override ulong __nd6c51a11f652f1141283283e()
        {
            return numeric.__nd6c51a11f652f1141283283e();
        }

        public override float FBCC4212()
        {
            return numeric.FBCC4212();
        }

        public override double C259ED76()
        {
            return numeric.C259ED76();
        }

        public override nint F9D15481()
        {
            return pointer;
        }

        public override nuint __na2744eb7f1199a3ea2be4759()
        {
            return numeric.__na2744eb7f1199a3ea2be4759();
        }

        public override object __n331d63e24f43235f93d4e0ae(Type type, bool flag)
        {
            return numeric.__n331d63e24f43235f93d4e0ae(type, flag);
        }
    }

    /* native unsigned pointer-sized integer */
    private sealed partial class aif : ahg
    {
        private nuint value;
        private ahf numeric;

        private static ahf ToNumeric(UIntPtr value)
        {
            if (IntPtr.Size == 4)
            {
                // The unsigned value is cast to int, which keeps the bits but not the sign: on a
                // 32-bit process 0xFFFFFFFF is held as -1, so signed reads of the cached number
                // see -1.
                return new ahh((int)value.ToUInt32());
            }

            // On 64-bit the same cast applies: values above long.MaxValue are held as negative
            // longs with the same bit pattern.
            return new ahi((long)value.ToUInt64());
        }

        public override Type __nd5cdd2667cc69649d2c6c968()
        {
            return typeof(nuint);
        }

        public override TypeCode __n0869d717fb443b331bada416()
        {
            return numeric.__n0869d717fb443b331bada416();
        }

        public override ahf __ndc7710667ecb76c270e6d469()
        {
            return new aif(value);
        }

        public override object __nb72453953f3a7624ca03d21e()
        {
            return value;
        }

        public override void __nd9ab8a8a8775fc1292062cfe(object newValue)
        {
            value = (nuint)newValue;
            numeric = ToNumeric(value);
        }

        public override bool DD5344B1()
        {
            return value != UIntPtr.Zero;
        }

        public override sbyte __n873ac8464cd349476fbe46ab()
        {
            return numeric.__n873ac8464cd349476fbe46ab();
        }

        public override short A78899E2()
        {
            return numeric.A78899E2();
        }

        public override int A3338DCB()
        {
            return numeric.A3338DCB();
        }

        public override long __nff93a88627b65b3348b61738()
        {
            return numeric.__nff93a88627b65b3348b61738();
        }

        public override byte __n1473c43c89e314463ba81f93()
        {
            return numeric.__n1473c43c89e314463ba81f93();
        }

        public override ushort __nc8e85486e998ece22354f106()
        {
            return numeric.__nc8e85486e998ece22354f106();
        }

        public override uint __n73ebfc4e654c67bdc5860831()
        {
            return numeric.__n73ebfc4e654c67bdc5860831();
        }

        public override ulong __nd6c51a11f652f1141283283e()
        {
            return numeric.__nd6c51a11f652f1141283283e();
        }

        public override float FBCC4212()
        {
            return numeric.FBCC4212();
        }

        public override double C259ED76()
        {
            return numeric.C259ED76();
        }

        public override nint F9D15481()
        {
            // The signed-pointer view is taken from the cache, so it carries the bit
            // reinterpretation described in ToNumeric.
            return numeric.F9D15481();
        }

        public override nuint __na2744eb7f1199a3ea2be4759()
        {
            return value;
        }

        public override object __n331d63e24f43235f93d4e0ae(Type type, bool flag)
        {
            return numeric.__n331d63e24f43235f93d4e0ae(type, flag);
        }
    }

    /* enum value */
    private sealed partial class aig : ahg
    {
        private Enum value;
        private ahf numeric;

        private static ahf ToNumeric(Enum value)
        {
            switch (value.GetTypeCode())
            {
                case TypeCode.Byte:
                case TypeCode.UInt16:
                case TypeCode.UInt32:
                    // Byte, UInt16 and UInt32 enums are cached as int. Byte and UInt16 always fit;
                    // a UInt32 value such as 4000000000 keeps its bits but is held as a negative
                    // int.
                    return new ahh((int)Convert.ToUInt32(value));
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.Int32:
                    return new ahh(Convert.ToInt32(value));
                case TypeCode.UInt64:
                    // UInt64 values above long.MaxValue are held as negative longs with the same
                    // bits.
                    return new ahi((long)Convert.ToUInt64(value));
                case TypeCode.Int64:
                    return new ahi(Convert.ToInt64(value));
                default:
                    // Any other underlying type code is rejected, so every cached number is either
                    // the int form or the long form.
                    throw new InvalidOperationException();
            }
        }

        public override ahf __n6087b933d988fe470f179a42()
        {
            return numeric.__n6087b933d988fe470f179a42();
        }

        public override Type __nd5cdd2667cc69649d2c6c968()
        {
            // This reports the enum type itself, not its underlying integral type.
            return value.GetType();
        }

        public override TypeCode __n0869d717fb443b331bada416()
        {
            return numeric.__n0869d717fb443b331bada416();
        }

        public override ahf __ndc7710667ecb76c270e6d469()
        {
            return new aig(value);
        }

        public override object __nb72453953f3a7624ca03d21e()
        {
            return value;
        }

        public override void __nd9ab8a8a8775fc1292062cfe(object newValue)
        {
            // Without this check, casting null to Enum would succeed and ToNumeric would fail with
            // a null dereference. Rejecting it here reports the bad argument instead.
            if (newValue == null)
            {
                throw new ArgumentException();
            }

            value = (Enum)newValue;
            numeric = ToNumeric(value);
        }

        public override byte __n1473c43c89e314463ba81f93()
        {
            return numeric.__n1473c43c89e314463ba81f93();
        }

        public override sbyte __n873ac8464cd349476fbe46ab()
        {
            return numeric.__n873ac8464cd349476fbe46ab();
        }

        public override short A78899E2()
        {
            return numeric.A78899E2();
        }

        public override ushort __nc8e85486e998ece22354f106()
        {
            return numeric.__nc8e85486e998ece22354f106();
        }

        public override int A3338DCB()
        {
            return numeric.A3338DCB();
        }

        public override uint __n73ebfc4e654c67bdc5860831()
        {
            return numeric.__n73ebfc4e654c67bdc5860831();
        }

        public override long __nff93a88627b65b3348b61738()
        {
            return numeric.__nff93a88627b65b3348b61738();
        }

        public override ulong __nd6c51a11f652f1141283283e()
        {
            return numeric.__nd6c51a11f652f1141283283e();
        }

        public override float FBCC4212()
        {
            return numeric.FBCC4212();
        }

        public override double C259ED76()
        {
            return numeric.C259ED76();
        }

        public override nint F9D15481()
        {
            long result;
            // The width follows the process. On a 32-bit process only the int reading is used, so
            // new IntPtr(long) is never given a value outside the 32-bit range.
            if (IntPtr.Size != 4)
            {
                result = __nff93a88627b65b3348b61738();
            }
            else
            {
                result = A3338DCB();
            }

            return new IntPtr(result);
        }

        public override nuint __na2744eb7f1199a3ea2be4759()
        {
            ulong result;
            // On 32-bit the uint reading is used because new UIntPtr(ulong) would overflow for
            // values above uint.MaxValue.
            if (IntPtr.Size == 4)
            {
                result = __n73ebfc4e654c67bdc5860831();
            }
            else
            {
                result = __nd6c51a11f652f1141283283e();
            }

            return new UIntPtr(result);
        }

        public override object __n331d63e24f43235f93d4e0ae(Type type, bool flag)
        {
            return numeric.__n331d63e24f43235f93d4e0ae(type, flag);
        }
    }

    /* typed native pointer */
    private sealed partial class aih : ahy
    {
        private nint address;
        private Type type;

        public override Type __nd5cdd2667cc69649d2c6c968()
        {
            return typeof(Pointer);
        }

        public override TypeCode __n0869d717fb443b331bada416()
        {
            // A raw pointer has no TypeCode, so it reports Empty rather than a numeric code.
            return TypeCode.Empty;
        }

        public override ahf __ndc7710667ecb76c270e6d469()
        {
            return new aih(address, type);
        }

        public override object __nb72453953f3a7624ca03d21e()
        {
            // Only value types can be materialized from raw memory; reading through a pointer to
            // any other type throws.
            if (type.IsValueType)
            {
                return Marshal.PtrToStructure(address, type);
            }

            throw new InvalidOperationException();
        }

        public override void __nd9ab8a8a8775fc1292062cfe(object value)
        {
            if (value == null)
            {
                throw new ArgumentException();
            }

            // A value-type target is copied field by field with StructureToPtr. Passing false
            // means the old contents at the address are overwritten without being freed first.
            if (type.IsValueType)
            {
                Marshal.StructureToPtr(value, address, false);
                return;
            }

            // For other targets the write width comes from the runtime type of the value, not from
            // the field type. A char writes 2 bytes and a double writes 8, whatever the memory was
            // declared as.
            switch (Type.GetTypeCode(value.GetType()))
            {
                case TypeCode.Char:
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
                    // Unsigned values are cast to the signed type of the same width, so the bytes
                    // written are unchanged: for example, 65535 is stored as (short)-1, which is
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
                    // The float is stored by its bit pattern, not by a numeric conversion. For
                    // example, 1.0f writes the int 0x3F800000.
                    Marshal.WriteInt32(address, BitConverter.ToInt32(BitConverter.GetBytes(Convert.ToSingle(value)), 0));
                    return;
                case TypeCode.Double:
                    Marshal.WriteInt64(address, BitConverter.ToInt64(BitConverter.GetBytes(Convert.ToDouble(value)), 0));
                    return;
                default:
                    throw new ArgumentException();
            }
        }

        public override sbyte __n873ac8464cd349476fbe46ab()
        {
            return (sbyte)Marshal.ReadByte(address);
        }

        public override short A78899E2()
        {
            return Marshal.ReadInt16(address);
        }

        public override int A3338DCB()
        {
            return Marshal.ReadInt32(address);
        }

        public override long __nff93a88627b65b3348b61738()
        {
            return Marshal.ReadInt64(address);
        }

        public override char BD57EA45()
        {
            // This reads 2 bytes as a UTF-16 code unit, mirroring how a Char is written.
            return (char)Marshal.ReadInt16(address);
        }

        public override byte __n1473c43c89e314463ba81f93()
        {
            return Marshal.ReadByte(address);
        }

        public override ushort __nc8e85486e998ece22354f106()
        {
            return (ushort)Marshal.ReadInt16(address);
        }

        public override uint __n73ebfc4e654c67bdc5860831()
        {
            return (uint)Marshal.ReadInt32(address);
        }

        public override ulong __nd6c51a11f652f1141283283e()
        {
            return (ulong)Marshal.ReadInt64(address);
        }

        public override float FBCC4212()
        {
            // This reinterprets the 4 bytes as a float, the reverse of the Single write.
            return BitConverter.ToSingle(BitConverter.GetBytes(Marshal.ReadInt32(address)), 0);
        }

        public override double C259ED76()
        {
            return BitConverter.ToDouble(BitConverter.GetBytes(Marshal.ReadInt64(address)), 0);
        }
    }
}
