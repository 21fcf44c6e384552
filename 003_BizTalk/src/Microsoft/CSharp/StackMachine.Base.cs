namespace Microsoft.CSharp
{
    /// <summary>
    /// Call handling of the machine; values, the evaluation stack and the code stream come from
    /// the global StackMachine.
    /// </summary>
    public partial class StackMachine : global::StackMachine
    {
    }
}
