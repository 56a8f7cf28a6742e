/*
 * Maps one journal entry row to an XPO persistent object: an identity key, client code, date,
 * free-text fields, monetary amounts, balance and a posted flag. As with Inventory, each property
 * writes through SetPropertyValue so the owning session sees changes. XPLiteObject supplies no
 * service columns, so the table holds only these fields.
 */
using DevExpress.Xpo;
using System;

namespace MiraLin.NewDataSQL{
    public class Journal : XPLiteObject {
        int fJournalKey;
        [Key(true)]
        public int JournalKey {
            get { return fJournalKey; }
            set { SetPropertyValue<int>(nameof(JournalKey), ref fJournalKey, value); }
        }
        string fClient;
		/// <summary>
		/// A 50-character column backed by a database index named Client, so queries that filter on
		/// the client can use that index.
		/// </summary>
		[Size(50), Indexed(Name = "Client")]
        public string Client {
            get { return fClient; }
            set { SetPropertyValue<string>(nameof(Client), ref fClient, value); }
        }
        DateTime fJournalDate;
        public DateTime JournalDate {
            get { return fJournalDate; }
            set { SetPropertyValue<DateTime>(nameof(JournalDate), ref fJournalDate, value); }
        }
        string fJournalDesc;
        /// <summary>
        /// Unlimited size maps to an unbounded text column instead of a fixed-length one. RefInv
        /// and Reason use the same mapping.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        public string JournalDesc {
            get { return fJournalDesc; }
            set { SetPropertyValue<string>(nameof(JournalDesc), ref fJournalDesc, value); }
        }
        string fReference;
        [Size(50)]
        public string Reference {
            get { return fReference; }
            set { SetPropertyValue<string>(nameof(Reference), ref fReference, value); }
        }
        double fAmount;
        public double Amount {
            get { return fAmount; }
            set { SetPropertyValue<double>(nameof(Amount), ref fAmount, value); }
        }
        string fRefInv;
		[Size(SizeAttribute.Unlimited)]
        public string RefInv {
            get { return fRefInv; }
            set { SetPropertyValue<string>(nameof(RefInv), ref fRefInv, value); }
        }
        string fReason;
		[Size(SizeAttribute.Unlimited)]
        public string Reason {
            get { return fReason; }
            set { SetPropertyValue<string>(nameof(Reason), ref fReason, value); }
        }
        double fIntAmount;
        public double IntAmount {
            get { return fIntAmount; }
            set { SetPropertyValue<double>(nameof(IntAmount), ref fIntAmount, value); }
        }
        double fBalance;
        public double Balance {
            get { return fBalance; }
            set { SetPropertyValue<double>(nameof(Balance), ref fBalance, value); }
        }
        bool fPosted;
        public bool Posted {
            get { return fPosted; }
            set { SetPropertyValue<bool>(nameof(Posted), ref fPosted, value); }
        }

        /// <summary>
        /// Required by XPO to load and create entries within a session.
        /// </summary>
        public Journal(Session session) : base(session) { }
        /// <summary>
        /// Runs only for newly created entries, not loaded ones. Default values would go here, for
        /// now it only calls the base.
        /// </summary>
        public override void AfterConstruction() { base.AfterConstruction(); }

    }
}
