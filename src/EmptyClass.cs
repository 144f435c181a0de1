/// <summary>
/// Declares an internal class with no fields or methods.
/// </summary>
internal class EmptyClass
{
}
