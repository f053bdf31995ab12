namespace API.Models.Repository
{
    /// <summary>
    /// Holds the user and company the current request acts for. Both are plain settable properties
    /// with no checks.
    /// </summary>
    public class CurrentSession : ICurrentSession 
    {
        /// <summary>
        /// Пользователь
        /// </summary>
        public SEC_USERS User { get; set; }

        /// <summary>
        /// Компания
        /// </summary>
        public WH_COMPANIES Company { get; set; }
    }
}
