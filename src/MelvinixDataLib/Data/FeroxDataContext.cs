using System.Data;

namespace MelvinixDataLib
{
    /// <summary>
    /// The older name of <see cref="MelvinixDataContext"/>, kept for the callers that still use
    /// it. It maps the same tables of the same database.
    /// </summary>
    public partial class FeroxDataContext : MelvinixDataContext
    {
        public FeroxDataContext()
        {
        }

        public FeroxDataContext(string connection) : base(connection)
        {
        }

        public FeroxDataContext(IDbConnection connection) : base(connection)
        {
        }
    }
}
