namespace dorsanor.Dictionaries;

/// <summary>The licence runtime's status values.</summary>
internal enum ExceptionBroadcasterDic
{
    REG_LICENSED_OR_TRIAL_DAYS_EXPIRED,
    REG_INVALID_LICENSE_KEY,
    REG_HW_ID_MISMATCH,
    REG_INVALID_KEY_HEADER,
    ServerDenied,
    ServerError,
    /// <summary>The licence was accepted (last, so that no status before a check reads as accepted).</summary>
    Valid
}
