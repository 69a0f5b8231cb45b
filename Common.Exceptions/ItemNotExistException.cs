namespace Common.Exceptions
{
    /// <summary>
    /// Thrown when an entity looked up by a field value does not exist (or is deleted).
    /// </summary>
    public class ItemNotExistException : Exception
    {
        public string Entity { get; }
        public string Field { get; }
        public string Value { get; }

        public ItemNotExistException(string entity, string field, string value) : base($"{entity} with {field} '{value}' does not exist.")
        {
            Entity = entity;
            Field = field;
            Value = value;
        }
    }
}
