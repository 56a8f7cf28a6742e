namespace MelvinixDataLib
{
    /// <summary>
    /// One invoice line as a credit screen reads it through ExecuteQuery: the line, its quantity and
    /// what has been credited of it so far.
    /// </summary>
    public class InvoiceLineRoom
    {
        public int ILineID { get; set; }
        public double Quantity { get; set; }
        public double CreditQty { get; set; }
    }
}
