/// <summary>
/// This enum has no access modifier, so it is internal to its assembly.
/// </summary>
enum IniItemTypeEnum
{
    /// <summary>
    /// Get the Keys (Keys) 
    /// </summary>
    GetKeys,
    /// <summary>
    /// Get the Values (Values) 
    /// </summary>
    GetValues,
    /// <summary>
    /// Get the Keys and Values (KeyValuePair) 
    /// </summary>
    GetKeysAndValues
}
