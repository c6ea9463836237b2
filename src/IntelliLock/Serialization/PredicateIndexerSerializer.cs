namespace IntelliLock.Serialization;

/// <summary>The protected build's call-in at the start of the model constructors.</summary>
internal static class PredicateIndexerSerializer
{
    internal static void SLV0fFIsptsZtjvFft17()
    {
    }
}
