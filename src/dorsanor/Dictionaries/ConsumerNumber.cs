namespace dorsanor.Dictionaries;

/// <summary>A licence value that the runtime only stores and hands back.</summary>
internal enum ConsumerNumber
{
}
