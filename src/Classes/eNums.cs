namespace MiraLin.Classes
{
    public class eNums
    {
        public eNums() { }

        /// <summary>
        /// Members take implicit values from 0, so inserting or reordering them renumbers every
        /// later member, here and in MailType.
        /// </summary>
        public enum GRVType
        {
            New,
            Existing, eGRV, Invoice, SUPPLIER, GRV, Stock, receiving
        }

        public enum MailType
        {
            Customer,
            Supplier,
            General,
            Support,
            CustomerDocs,
            FirearmsGuardian,
            FATriggerMail, None, Statement_for_Period
        }

        public enum PdfViewType
        {
            Crystal,
            DevEx,
            General
        }
    }
}
