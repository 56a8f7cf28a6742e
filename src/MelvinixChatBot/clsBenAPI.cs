using System;
using System.Configuration;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using MelvinixDataLib;
using MelvinixShared;
using Newtonsoft.Json;

namespace MelvinixChatBot
{
    /// <summary>
    /// The loyalty chat service: when an invoice is closed, the loyalty units and their rand value
    /// earned on it are posted as JSON to the service address in appSetting "BenAPIUrl".
    /// Licensed by PubClass.BenAI.
    /// </summary>
    public static class clsBenAPI
    {
        public static async Task HandleInvoiceClosureAsync(InvoiceHeader invoice, double units, double rands)
        {
            if (!global::melvinix.PubClass.BenAI)
                throw new InvalidOperationException(LicensedModuleForm.NotLicensedText("Loyalty API"));
            string url = ConfigurationManager.AppSettings["BenAPIUrl"];
            if (string.IsNullOrWhiteSpace(url))
                throw new InvalidOperationException("No loyalty service address (BenAPIUrl) is configured.");
            var message = new
            {
                invoice.InvoiceNumber,
                invoice.CustomerNumber,
                Units = units,
                Rands = rands
            };
            using (HttpClient client = new HttpClient())
            {
                HttpResponseMessage answer = await client.PostAsync(url, new StringContent(JsonConvert.SerializeObject(message), Encoding.UTF8, "application/json"));
                if (!answer.IsSuccessStatusCode)
                    throw new HttpRequestException((int)answer.StatusCode + " " + await answer.Content.ReadAsStringAsync());
            }
        }
    }
}
