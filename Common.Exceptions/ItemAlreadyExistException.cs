namespace Common.Exceptions
{
    /// <summary>
    /// Thrown when an item cannot be stored because another one already holds the same value in a
    /// unique field.
    /// </summary>
    public class ItemAlreadyExistException : Exception
    {
        public string Field { get; }
        public string Value { get; }

        public ItemAlreadyExistException(string field, string value) : base($"An item with {field} '{value}' already exists.")
        {
            Field = field;
            Value = value;
        }
    }
}
