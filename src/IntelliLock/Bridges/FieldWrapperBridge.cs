namespace IntelliLock.Bridges;

using System.Security.Cryptography;

/// <summary>
/// The protected build's accessors. Hidden strings stay hidden: CountWrapper hands back an opaque
/// token made from the id alone, and QueryWrapper a constant per id.
/// </summary>
internal static class FieldWrapperBridge
{
    /// <summary>
    /// Opaque token for hidden string <paramref name="id"/>: the id, then "|*". Equal ids give
    /// equal tokens, and a FileDialog reads the token as a filter (description id, every file).
    /// </summary>
    internal static string CountWrapper(int id) => id + "|*";

    /// <summary>
    /// Opaque predicate. True where its call site guards the real work, false where the real
    /// work follows an early return or runs when it is false.
    /// </summary>
    internal static bool QueryWrapper(int id)
    {
        switch (id)
        {
            case 60:
            case 64:
            case 76:
            case 84:
            case 88:
            case 104:
            case 368:
                return true;
            default:
                return false;
        }
    }

    internal static byte[] InstantiateWrapper(byte[] data)
    {
        using (SHA1 sha = SHA1.Create())
            return sha.ComputeHash(data);
    }

    internal static SymmetricAlgorithm ResolveWrapper() => Aes.Create();
}
