namespace COMClass_MELVERIX
{
    /// <summary>
    /// The width of one value on the wire: Int16 is four hex characters, Int32 eight.
    /// </summary>
    public enum dataType
    {
        Int16,
        Int32,
    }
}
