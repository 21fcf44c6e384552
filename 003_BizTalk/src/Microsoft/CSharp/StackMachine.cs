/*
 * Calls methods for an interpreter that keeps arguments on its own value stack, using helpers
 * defined elsewhere in the class. CallMethod pops arguments and an optional receiver and calls
 * through reflection, or through a cached IL stub when a virtual method must be called
 * non-virtually. CallBody does the same for interpreted bodies: it reads a header of counts and
 * type tokens at a code offset, then runs the body on a new StackMachine. Both copy changed values
 * back into reference arguments after the call. IsAssignable is a null-tolerant type check.
 */
namespace Microsoft.CSharp
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Reflection.Emit;

    public partial class StackMachine
    {
        /// <summary>
        /// Arguments are on the stack with the last one on top and the receiver below them.
        /// doInvoke selects virtual dispatch; when it is false, a virtual method that is not final
        /// is called non-virtually.
        /// </summary>
        private StackMachine.MachineValue CallMethod(MethodBase mb, bool doInvoke)
        {
            MethodInfo info = mb as MethodInfo;
            ParameterInfo[] parameters = mb.GetParameters();
            Dictionary<int, StackMachine.MachineValue> dictionary = new Dictionary<int, StackMachine.MachineValue>();
            object[] args = new object[parameters.Length];
            for (int n = parameters.Length - 1; n >= 0; n--)
            {
                StackMachine.MachineValue argument = this.Pop();
                if (argument.IsReference())
                {
                    dictionary[n] = argument;
                }
                args[n] = this.WrapValue(argument, parameters[n].ParameterType).GetValue();
            }
            StackMachine.MachineValue receiver = !mb.IsStatic ? this.Pop() : null;
            object instance = (receiver == null) ? null : receiver.GetValue();
            if (doInvoke && instance == null)
            {
                throw new NullReferenceException();
            }
            object result = null;
            // A struct constructor builds a new boxed value. When the receiver is a reference,
            // that value is stored back into the referenced location.
            if (mb.IsConstructor && mb.DeclaringType.IsValueType)
            {
                instance = Activator.CreateInstance(mb.DeclaringType, args);
                if (receiver != null && receiver.IsReference())
                {
                    receiver.SetValue(this.WrapValue(instance, mb.DeclaringType).GetValue());
                }
            }
            else if (!this.TryConstruct(mb, instance, ref result, args))
            {
                // Reflection's Invoke dispatches virtually. That matches callvirt semantics and is
                // exact for non-virtual or sealed methods.
                if (doInvoke || !mb.IsVirtual || mb.IsFinal)
                {
                    result = mb.Invoke(instance, args);
                }
                else
                {
                    // The stub takes the receiver as argument 0, so the arguments shift up by one.
                    object[] callArgs = new object[parameters.Length + 1];
                    callArgs[0] = instance;
                    for (int w = 0; w < parameters.Length; w++)
                    {
                        callArgs[w + 1] = args[w];
                    }
                    DynamicMethod method;
                    // Each stub is built once per MethodBase and shared under this lock.
                    lock (nonVirtualCallStubs)
                    {
                        if (!nonVirtualCallStubs.TryGetValue(mb, out method))
                        {
                            Type[] types = new Type[callArgs.Length];
                            types[0] = mb.DeclaringType;
                            for (int t = 0; t < parameters.Length; t++)
                            {
                                types[t + 1] = parameters[t].ParameterType;
                            }
                            Type returnType = (info != null && info.ReturnType != typeof(void)) ? info.ReturnType : null;
                            method = new DynamicMethod("", returnType, types, typeof(StackMachine).Module, true);
                            ILGenerator iLGenerator = method.GetILGenerator();
                            // Reference receivers and reference arguments are loaded by address
                            // with ldarga, so changes made by the callee reach the callArgs slots.
                            OpCode code = !receiver.IsReference() ? OpCodes.Ldarg : OpCodes.Ldarga;
                            iLGenerator.Emit(code, (short)0);
                            for (int v = 1; v < types.Length; v++)
                            {
                                OpCode argumentCode = !dictionary.ContainsKey(v - 1) ? OpCodes.Ldarg : OpCodes.Ldarga;
                                iLGenerator.Emit(argumentCode, (short)v);
                            }
                            // Emitting call rather than callvirt skips virtual dispatch and binds
                            // to this exact method body.
                            iLGenerator.Emit(OpCodes.Call, info);
                            iLGenerator.Emit(OpCodes.Ret);
                            nonVirtualCallStubs[mb] = method;
                        }
                    }
                    result = method.Invoke(null, callArgs);
                    foreach (KeyValuePair<int, StackMachine.MachineValue> pair in dictionary)
                    {
                        pair.Value.SetValue(callArgs[pair.Key + 1]);
                    }
                    // Reference values were already written back from callArgs. Clearing prevents
                    // the loop below from overwriting them with the stale values in args.
                    dictionary.Clear();
                }
            }
            // MethodBase.Invoke writes ref and out results into args, and this loop copies them
            // into the stacked references.
            foreach (KeyValuePair<int, StackMachine.MachineValue> pair2 in dictionary)
            {
                pair2.Value.SetValue(args[pair2.Key]);
            }
            if (info != null && info.ReturnType != typeof(void))
            {
                return this.WrapValue(result, info.ReturnType);
            }
            return null;
        }

        /// <summary>
        /// The header at offset holds a ushort argument count, one type token per argument and a
        /// return-type token. Reading it moves codePosition, so the position is saved and restored.
        /// </summary>
        private StackMachine.MachineValue CallBody(int offset, bool checkThis)
        {
            int saved = this.codePosition;
            this.codePosition = offset;
            ushort argumentCount = (ushort)this.ReadUInt16();
            Dictionary<int, StackMachine.MachineValue> dictionary = new Dictionary<int, StackMachine.MachineValue>();
            object[] args = null;
            if (argumentCount > 0)
            {
                args = new object[argumentCount];
                // Type tokens are read in pop order, so the token for the last argument comes
                // first in the header.
                for (int i = argumentCount - 1; i >= 0; i--)
                {
                    StackMachine.MachineValue argument = this.Pop();
                    if (argument.IsReference())
                    {
                        dictionary[i] = argument;
                    }
                    args[i] = this.WrapValue(argument, this.ResolveType(this.ReadInt32())).GetValue();
                }
            }
            int returnToken = this.ReadInt32();
            // The body starts right after the header.
            offset = this.codePosition;
            this.codePosition = saved;
            // With checkThis, args[0] is treated as the receiver and must not be null.
            if (checkThis && (args == null || args[0] == null))
            {
                throw new NullReferenceException();
            }
            object result = new StackMachine().RunBody(args, offset);
            foreach (KeyValuePair<int, StackMachine.MachineValue> pair in dictionary)
            {
                pair.Value.SetValue(args[pair.Key]);
            }
            // A zero token or a void type means nothing is pushed back.
            if (returnToken != 0)
            {
                Type expectedType = this.ResolveType(returnToken);
                if (expectedType != typeof(void))
                {
                    return this.WrapValue(result, expectedType);
                }
            }
            return null;
        }

        /// <summary>
        /// Null counts as assignable to any type here. An exact type match skips the
        /// IsAssignableFrom check.
        /// </summary>
        private bool IsAssignable(object obj, Type type)
        {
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
