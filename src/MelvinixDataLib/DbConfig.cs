namespace MelvinixDataLib
{
    /// <summary>Where the program's main database is (the connection string MelvinixDataContext uses).</summary>
    public static class DbConfig
    {
        public static string MainConnectionString { get { return Sql.ConnectionString; } }
    }
}
