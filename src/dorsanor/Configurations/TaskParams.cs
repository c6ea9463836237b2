namespace dorsanor.Configurations;

using System;

[AttributeUsage(
    AttributeTargets.Class | AttributeTargets.Struct,
    AllowMultiple = false,
    Inherited = false
)]
internal sealed class TaskParams : Attribute
{
    public TaskParams()
    {
    }
}
