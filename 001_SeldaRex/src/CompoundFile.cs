/// <summary>
/// An empty class outside any namespace, with only a public parameterless constructor.
/// </summary>
class CompoundFile
{
    public CompoundFile()
    {
    }
}
