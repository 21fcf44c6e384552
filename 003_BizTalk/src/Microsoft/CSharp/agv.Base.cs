namespace Microsoft.CSharp
{
    /// <summary>
    /// Call handling of the machine; values, the evaluation stack and the code stream come from
    /// the global agv.
    /// </summary>
    public partial class agv : global::agv
    {
    }
}
