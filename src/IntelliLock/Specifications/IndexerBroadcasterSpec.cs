namespace IntelliLock.Specifications;

using System;
using IntelliLock.Bridges;

internal static class IndexerBroadcasterSpec
{
    private const int ProgramToken = 33554441;

    /// <summary>
    /// Resolves a type token to a type of this assembly. The token that Program validates is
    /// Program itself, the type that carries [LicenseProvider].
    /// </summary>
    internal static RuntimeTypeHandle e53w34m968awCm9P85taUZe(int token)
    {
        if (token == ProgramToken)
            return typeof(Program).TypeHandle;
        return typeof(IndexerBroadcasterSpec).Module.ResolveType(token).TypeHandle;
    }
}
