namespace Microsoft.CSharp
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Reflection.Emit;

    public partial class StackMachine
    {
        private StackMachine.ahf ihy(MethodBase mb, bool doInvoke)
        {
            MethodInfo info = mb as MethodInfo;
            ParameterInfo[] parameters = mb.GetParameters();
            // Holds the argument positions whose values are written back after the call; the key
            // is the parameter index.
            Dictionary<int, StackMachine.ahf> dictionary = new Dictionary<int, StackMachine.ahf>();
            object[] args = new object[parameters.Length];
            // Arguments are taken last parameter first, so args[n] is filled from the highest
            // index down.
            for (int n = parameters.Length - 1; n >= 0; n--)
            {
                StackMachine.ahf ahf2 = this.igu();
                if (ahf2.__n3a264bcce0d6721508f16a63())
                {
                    dictionary[n] = ahf2;
                }
                args[n] = this.ihr(ahf2, parameters[n].ParameterType).__nb72453953f3a7624ca03d21e();
            }
            StackMachine.ahf ahf = !mb.IsStatic ? this.igu() : null;
            object obj4 = (ahf == null) ? null : ahf.__nb72453953f3a7624ca03d21e();
            // Only this path rejects a null instance up front; the stub path would pass null
            // through as the instance.
            if (doInvoke && obj4 == null)
            {
                throw new NullReferenceException();
            }
            object obj2 = null;
            // A value-type constructor runs through Activator, which yields a new value; it is
            // stored back only when the receiver entry qualifies.
            if (mb.IsConstructor && mb.DeclaringType.IsValueType)
            {
                obj4 = Activator.CreateInstance(mb.DeclaringType, args);
                if (ahf != null && ahf.__n3a264bcce0d6721508f16a63())
                {
                    ahf.__nd9ab8a8a8775fc1292062cfe(this.ihr(obj4, mb.DeclaringType).__nb72453953f3a7624ca03d21e());
                }
            }
            else if (!this.ihx(mb, obj4, ref obj2, args))
            {
                // MethodBase.Invoke dispatches virtually, so a non-virtual call to an overridable
                // method goes through an emitted IL call instruction instead, which binds to this
                // exact method.
                if (doInvoke || !mb.IsVirtual || mb.IsFinal)
                {
                    obj2 = mb.Invoke(obj4, args);
                }
                else
                {
                    // Slot 0 carries the instance and the arguments shift up by one, matching the
                    // parameter list of the dynamic method.
                    object[] callArgs = new object[parameters.Length + 1];
                    callArgs[0] = obj4;
                    for (int w = 0; w < parameters.Length; w++)
                    {
                        callArgs[w + 1] = args[w];
                    }
                    DynamicMethod method;
                    // The stub cache is shared and keyed by method, so each stub is built once
                    // under the lock.
                    lock (igl)
                    {
                        if (!igl.TryGetValue(mb, out method))
                        {
                            Type[] types = new Type[callArgs.Length];
                            types[0] = mb.DeclaringType;
                            for (int t = 0; t < parameters.Length; t++)
                            {
                                types[t + 1] = parameters[t].ParameterType;
                            }
                            string name = "";
                            Type returnType = (info != null && info.ReturnType != typeof(void)) ? info.ReturnType : null;
                            method = new DynamicMethod(name, returnType, types, typeof(StackMachine).Module, true);
                            ILGenerator iLGenerator = method.GetILGenerator();
                            // Qualifying entries are loaded by address rather than by value; index
                            // v maps to dictionary key v - 1 because of the instance slot.
                            OpCode code = !ahf.__n3a264bcce0d6721508f16a63() ? OpCodes.Ldarg : OpCodes.Ldarga;
                            iLGenerator.Emit(code, (short)0);
                            for (int v = 1; v < types.Length; v++)
                            {
                                OpCode ldarga = !dictionary.ContainsKey(v - 1) ? OpCodes.Ldarg : OpCodes.Ldarga;
                                iLGenerator.Emit(ldarga, (short)v);
                            }
                            iLGenerator.Emit(OpCodes.Call, info);
                            iLGenerator.Emit(OpCodes.Ret);
                            igl[mb] = method;
                        }
                    }
                    obj2 = method.Invoke(null, callArgs);
                    // Values are read back from callArgs at key + 1, the same one-slot shift used
                    // when building it.
                    foreach (KeyValuePair<int, StackMachine.ahf> pair in dictionary)
                    {
                        pair.Value.__nd9ab8a8a8775fc1292062cfe(callArgs[pair.Key + 1]);
                    }
                    // Cleared so the write-back loop below does not overwrite these values with
                    // the stale entries from args.
                    dictionary.Clear();
                }
            }
            foreach (KeyValuePair<int, StackMachine.ahf> pair2 in dictionary)
            {
                pair2.Value.__nd9ab8a8a8775fc1292062cfe(args[pair2.Key]);
            }
            if (info != null && info.ReturnType != typeof(void))
            {
                return this.ihr(obj2, info.ReturnType);
            }
            return null;
        }

        private StackMachine.ahf ihz(int offset, bool checkThis)
        {
            // The read position is moved to offset and restored before returning; offset then
            // holds the position reached after reading.
            int saved = this.igh;
            this.igh = offset;
            ushort num = (ushort)this.igx();
            Dictionary<int, StackMachine.ahf> dictionary = new Dictionary<int, StackMachine.ahf>();
            object[] objArray = null;
            if (num > 0)
            {
                objArray = new object[num];
                for (int i = num - 1; i >= 0; i--)
                {
                    StackMachine.ahf ahf2 = this.igu();
                    if (ahf2.__n3a264bcce0d6721508f16a63())
                    {
                        dictionary[i] = ahf2;
                    }
                    objArray[i] = this.ihr(ahf2, this.iht(this.igy())).__nb72453953f3a7624ca03d21e();
                }
            }
            int returnToken = this.igy();
            offset = this.igh;
            this.igh = saved;
            // With checkThis set, element 0 is the instance, so a missing array or a null first
            // element counts as a null receiver.
            if (checkThis && (objArray == null || objArray[0] == null))
            {
                throw new NullReferenceException();
            }
            object obj2 = new StackMachine().ilb(objArray, offset);
            foreach (KeyValuePair<int, StackMachine.ahf> pair in dictionary)
            {
                pair.Value.__nd9ab8a8a8775fc1292062cfe(objArray[pair.Key]);
            }
            // A zero token, or one resolving to void, yields null.
            if (returnToken != 0)
            {
                Type expectedType = this.iht(returnToken);
                if (expectedType != typeof(void))
                {
                    return this.ihr(obj2, expectedType);
                }
            }
            return null;
        }

        private bool iia(object obj, Type type)
        {
            // Null is accepted for every type, including value types.
            if (obj == null)
            {
                return true;
            }
            Type objectType = obj.GetType();
            if (objectType == type)
            {
                return true;
            }
            return type.IsAssignableFrom(objectType);
        }
    }
}
