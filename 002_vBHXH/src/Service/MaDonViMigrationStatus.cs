namespace vBHXH.Service
{
    /// <summary>Outcome of the unit-code migration (MaDonViMigrationService).</summary>
    public enum MaDonViMigrationStatus
    {
        /// <summary>The server keeps the current code; nothing to change.</summary>
        Unchanged,
        /// <summary>The new code was saved on the server and in the local data.</summary>
        Applied,
        /// <summary>The code could not be looked up (no answer or settings missing).</summary>
        LookupFailed,
        /// <summary>The unit data or the server's answer is missing or contradictory.</summary>
        InvalidOrConflictingResponse,
        /// <summary>The server did not take the new code.</summary>
        ServerUpdateFailed,
        /// <summary>The new code could not be saved in the local data.</summary>
        LocalApplyFailed
    }
}
