namespace IntelliLock.Common;

using IntelliLock.Specifications;

internal static class RecordIndexer
{
    /// <summary>Hands on to the licence runtime's one-shot check.</summary>
    internal static void lLHifFIsCLsZtjvFfN0i() => BroadcasterBroadcasterSpec.mkLdf8923rwE89zRgl4s();
}
