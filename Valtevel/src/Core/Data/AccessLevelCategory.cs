namespace Valtevel.Core.Data
{
    /// <summary>
    /// Access levels a licence or user grants, compared with plain int levels: from Advanced on, the advanced
    /// printing and event views open.
    /// </summary>
    public static class AccessLevelCategory
    {
        public const int Advanced = 30;
    }
}
