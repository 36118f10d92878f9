namespace Com.Belvolor.Database
{
    /// <summary>
    /// Result of a save: IsOk when the database took it.
    /// </summary>
    public class EconResult
    {
        public bool IsOk;
    }
}
