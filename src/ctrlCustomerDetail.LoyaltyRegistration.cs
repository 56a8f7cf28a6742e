/*
 * Handles the save button for a customer's loyalty standing. When IsRegisterLoyalty is set, it
 * checks the email, ID number and postal code and then registers the customer through the loyalty
 * registration call. Otherwise it only warns about a doubtful or much-reused email and opens the
 * member profile form. FDB, ThisCust and IsRegisterLoyalty all come from the last LoadCust, so a
 * customer must be loaded first, and LoadCust runs again after a registration attempt to refresh
 * the screen.
 */
namespace MiraLin {
    using DevExpress.XtraEditors;
    using DevExpress.XtraTab;
    using System;
    using System.Windows.Forms;
    using System.Linq;

    public partial class ctrlCustomerDetail : XtraUserControl {
        private async void btn_Save_Click(object sender, EventArgs e) {
            // EmailDup counts every stored customer whose email matches, trimmed and ignoring
            // case. Unlike the ID count below, it does not leave out the current customer, so a
            // saved customer whose email also sits on two other records counts 3. Only the
            // non-registering path reads it.
            int EmailDup = 0;
            if (this.ThisCust.EmailAddress != null && this.ThisCust.EmailAddress != string.Empty) {
                var checkemail = from t in this.FDB.Customers
                    where (t.EmailAddress.ToUpper().Trim() == this.ThisCust.EmailAddress.ToUpper().Trim())
                    select t;
                EmailDup = checkemail.Count();
            }

            string[] strarr;
            if (this.IsRegisterLoyalty) {
                bool Valid = false;

                // Validate email using SendGrid
                var emailValidationResult = await MiraLin.Classes.SendGridEmailValidator.IsEmailValidAsync(this.ThisCust.EmailAddress);
                // Valid records whether the email passed and is handed to the registration call.
                // Answering Yes to the prompt carries on with Valid false.
                if (emailValidationResult.IsValid) {
                    Valid = true;
                }
                else {
                    Valid = false;
                    var msgResult = DevExpress.XtraEditors.XtraMessageBox.Show("The email address is not valid! Do you want to register client without an email address ?", "eMail Validation", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    if (msgResult == DialogResult.No) {
                        return;
                    }
                }

                // check whether customer exits and has id number.
                if (this.ThisCust.IdCoNo == null) {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Invalid ID Number", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }
                // The stored ID numbers have their spaces removed, while the entered one is only
                // trimmed, and the current customer is left out. The null check above runs before
                // Count executes this query.
                var custcount = from t in this.FDB.Customers
                    where ((t.IdCoNo.Trim().Replace(" ", "") == this.ThisCust.IdCoNo.Trim()) && (t.CustomerNumber != this.ThisCust.CustomerNumber))
                    select t;
                int CountIDNo = custcount.Count();

                if (this.ThisCust.IdCoNo == "0") {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Please make sure the client's ID number is correct", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }
                // The postal code must be exactly four numeric characters: "0181" passes, while
                // "181" or "01A1" stop the save.
                if (this.ThisCust.AddressCode == null || this.ThisCust.AddressCode.Length != 4 || MelvinixDataLib.General.IsNumeric(this.ThisCust.AddressCode) == false) {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Invalid Postal Code", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }
                // The ID number must be 13 numeric characters. "0" was already rejected above with
                // its own message.
                if ((this.ThisCust.IdCoNo.Length != 13) | MelvinixDataLib.General.IsNumeric(this.ThisCust.IdCoNo) == false) {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Invalid ID Number", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }
                // Up to two other customers may share the ID number. Three or more stop the
                // registration.
                if ((CountIDNo > 2)) {
                    DevExpress.XtraEditors.XtraMessageBox.Show("This ID Number has been used more than twice! Please check the ID number.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }

                // The registration call fills strarr. Element 0 is "OK" on success or otherwise a
                // code. For code "106" the customer is already a member, and element 1 carries the
                // message shown before the reload.
                strarr = new string[2];
                MelvinixMyBonus.clsClientRegistration.AutoRegisterNewClient(this._CustNumber, true, Valid, ref strarr);
                if (strarr[0] != "OK") {
                    if (strarr[0] == "106") {
                        DevExpress.XtraEditors.XtraMessageBox.Show(strarr[1].ToString(), "Member Found", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        this.LoadCust(this._CustNumber);
                        return;
                    }

                    DevExpress.XtraEditors.XtraMessageBox.Show(strarr[0].ToString(), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }

                DevExpress.XtraEditors.XtraMessageBox.Show("Client Registered Successfully.", "Info", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);

                this.LoadCust(this._CustNumber);
            }
            else {
                // On this path, a bad or much-reused email only warns the user, and the profile
                // form opens either way.
                if (!string.IsNullOrEmpty(this.ThisCust.EmailAddress)) {
                    var validationResult = await MiraLin.Classes.SendGridEmailValidator.IsEmailValidAsync(this.ThisCust.EmailAddress);
                    if (validationResult.IsValid == false) {
                        DevExpress.XtraEditors.XtraMessageBox.Show("The email address is not valid!?", "eMail Validation", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                }

                if ((EmailDup > 2)) {
                    DevExpress.XtraEditors.XtraMessageBox.Show("This email address have been used more than twice! Please verify the email address.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }

                // The profile form is shown without waiting, so this handler returns while it
                // stays open.
                MelvinixMyBonus.frmMemberProfile frmclprof = (MelvinixMyBonus.frmMemberProfile)(new MelvinixMyBonus.frmMemberProfile());
                frmclprof.CustomerNumber = this._CustNumber;
                frmclprof.RegFrom = MelvinixMyBonus.clsClientRegistration.RegistrationFrom.frmMyBonus;
                frmclprof.Show();
            }
        }
    }
}
