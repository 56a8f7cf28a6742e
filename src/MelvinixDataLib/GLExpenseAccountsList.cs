namespace MelvinixDataLib
{
    /// <summary>An expense account of the general ledger, as the supplier screen offers it for a supplier's default expense account.</summary>
    public class GLExpenseAccountsList
    {
        public string AccountNumber { get; set; }
        public string Description { get; set; }
    }

    /// <summary>The data a loyalty registration is started with (the screens pass it on; the member profile screen fills in the rest).</summary>
    public class DataModel
    {
    }
}
