using System;

namespace Precision.Common.Data
{
    /// <summary>
    /// The contexts that AddDatabaseConfig registers.
    /// </summary>
    [Flags]
    public enum PimContexts
    {
        AppConfig = 1,
        ShortTermData = 2,
        ExtractHistory = 4
    }
}
