namespace Precision.Common.Data
{
    /// <summary>
    /// Result of a run, an extract or an email, stored as a smallint.
    /// </summary>
    public enum ResultCodes : short
    {
    }
}
