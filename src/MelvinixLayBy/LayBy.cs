/*
 * Holds the lay-by service's JSON payment messages, the call that posts them and the module's
 * forms. RequestDealerPayment serialises a DealerPaymentRequest and posts it to the configured
 * address. It turns every outcome, including licence and transport failures, into a
 * DealerPaymentResponse instead of an exception. The forms share LayByForm, which checks
 * PubClass.LayByM and lists the LBPayments rows of LayById.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using MelvinixDataLib;
using MelvinixShared;
using Newtonsoft.Json;

namespace MelvinixLayBy.RestClasses
{
    /// <summary>
    /// Here Failure marks an unlicensed module, and Error marks missing configuration, HTTP errors
    /// and exceptions; a service answer may carry any of the three.
    /// </summary>
    public enum CallStatusFlag { Success, Failure, Error }

    public class DealerPayment
    {
        public int DealerID { get; set; }
        public int LayByID { get; set; }
        public int RecordID { get; set; }
        public double PaymentAmount { get; set; }
        public DateTime PaymentDate { get; set; }
        public string PaymentType { get; set; }
    }

    /// <summary>
    /// Serialised with Newtonsoft's defaults, so the JSON names are the property names, with the
    /// payment under LBRequest.
    /// </summary>
    public class DealerPaymentRequest
    {
        public string ApiKey { get; set; }
        public string ByUser { get; set; }
        public DealerPayment LBRequest { get; set; }
    }

    public class DealerPaymentResponse
    {
        public CallStatusFlag CallStatusFlag { get; set; }
        public string Message { get; set; }
    }
}

namespace MelvinixLayBy
{
    using MelvinixLayBy.RestClasses;

    /// <summary>
    /// The lay-by service: a dealer payment is posted as JSON to the service address in appSetting
    /// "LayByServiceUrl" and its JSON answer is returned. Licensed by PubClass.LayByM.
    /// </summary>
    public static class RestService
    {
        public static async Task<DealerPaymentResponse> RequestDealerPayment(DealerPaymentRequest request)
        {
            if (!global::melvinix.PubClass.LayByM)
                return new DealerPaymentResponse { CallStatusFlag = CallStatusFlag.Failure, Message = LicensedModuleForm.NotLicensedText("Lay-By") };
            string url = ConfigurationManager.AppSettings["LayByServiceUrl"];
            if (string.IsNullOrWhiteSpace(url))
                return new DealerPaymentResponse { CallStatusFlag = CallStatusFlag.Error, Message = "No lay-by service address (LayByServiceUrl) is configured." };
            try
            {
                // A new HttpClient is made and disposed for each call.
                using (HttpClient client = new HttpClient())
                {
                    HttpResponseMessage answer = await client.PostAsync(url, new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json"));
                    // The body is read before the status check so that an error answer's text ends
                    // up in the message.
                    string body = await answer.Content.ReadAsStringAsync();
                    // A 500 answer with body "busy" gives the message "500 busy".
                    if (!answer.IsSuccessStatusCode)
                        return new DealerPaymentResponse { CallStatusFlag = CallStatusFlag.Error, Message = (int)answer.StatusCode + " " + body };
                    return JsonConvert.DeserializeObject<DealerPaymentResponse>(body);
                }
            }
            catch (Exception ex)
            {
                // The awaits are inside the try, so network errors and unreadable JSON also come
                // back as Error with the exception's text.
                return new DealerPaymentResponse { CallStatusFlag = CallStatusFlag.Error, Message = ex.Message };
            }
        }
    }

    /// <summary>Base of the lay-by module's forms: licensed by PubClass.LayByM, listing the agreement's payments.</summary>
    public class LayByForm : LicensedModuleForm
    {
        public int LayById { get; set; }
        public string CustomerNumber { get; set; }

        public LayByForm(string caption) : base("Lay-By", () => global::melvinix.PubClass.LayByM, caption)
        {
        }

        /// <summary>
        /// Each form lists the payments of LayById as they stand when its data loads.
        /// </summary>
        protected override object LoadModuleData()
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
                return db.LBPayments.Where(x => x.LayByID == LayById).ToList();
        }
    }

    /// <summary>
    /// These forms differ from LayByForm only in their captions.
    /// </summary>
    public class frmViewAgreement : LayByForm { public frmViewAgreement() : base("Lay-By Agreement") { } }
    public class frmViewStatement : LayByForm { public frmViewStatement() : base("Lay-By Statement") { } }
    public class frmRequestCancellation : LayByForm
    {
        public string CancelReason { get; set; }

        public frmRequestCancellation() : base("Request Lay-By Cancellation") { }
    }
    public class frmRequestRelease : LayByForm { public frmRequestRelease() : base("Request Lay-By Release") { } }
    public class frmRequestSettlement : LayByForm { public frmRequestSettlement() : base("Request Lay-By Settlement") { } }

    public class frmBranchPayment : LayByForm
    {
        /// <summary>
        /// LayByID is another name for LayById, so setting either one chooses the agreement whose
        /// payments are listed.
        /// </summary>
        public int LayByID { get { return LayById; } set { LayById = value; } }
        public bool IsFromCustProfile { get; set; }
        public bool IsPaymentOnly { get; set; }

        public frmBranchPayment() : base("Lay-By Payment") { }
    }

    /// <summary>A new lay-by agreement for an invoice.</summary>
    public class frmLayByAgreement : LayByForm
    {
        public InvoiceHeader INV { get; set; }

        public frmLayByAgreement() : base("New Lay-By Agreement") { }
    }
}
