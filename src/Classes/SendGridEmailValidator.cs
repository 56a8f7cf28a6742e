/*
 * Wraps two SendGrid calls. One posts an address to the validations/email endpoint and maps the
 * JSON verdict and checks into EmailValidationResult, returning null on a non-OK status or any
 * exception. The other sends a single message from the current user's first stored address and
 * throws on a non-2xx status. Both build a SendGridClient against the host read from the
 * SendGridHost app setting.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SendGrid;
using SendGrid.Helpers.Mail;
using System;
using System.Configuration;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace MiraLin.Classes
{
    public static class SendGridEmailValidator
    {
        /// <summary>
        /// Flattened view of the validation response: the overall verdict and score plus individual
        /// domain, local-part and bounce checks.
        /// </summary>
        public class EmailValidationResult
        {
            public bool IsValid { get; set; }
            public double Score { get; set; }
            public string Local { get; set; }
            public string Host { get; set; }
            public bool HasValidAddressSyntax { get; set; }
            public bool HasMxOrARecord { get; set; }
            public bool IsSuspectedDisposableAddress { get; set; }
            public bool IsSuspectedRoleAddress { get; set; }
            public bool HasKnownBounces { get; set; }
            public bool HasSuspectedBounces { get; set; }
            public string IpAddress { get; set; }
        }

        /// <summary>
        /// Returns null rather than throwing when the request fails or the response cannot be read.
        /// Callers must therefore treat null as an unknown result, distinct from an address judged
        /// invalid.
        /// </summary>
        public static async Task<EmailValidationResult> IsEmailValidAsync(string email)
        {
            try
            {
                var _apiKey = "YOUR_SENDGRID_VALIDATION_API_KEY";
                var client = new SendGridClient(_apiKey, ConfigurationManager.AppSettings["SendGridHost"]);
                // The request body is {"email": "<address>"}, serialised with Json.NET.
                var data = new { email = email };
                string jsonContent = JsonConvert.SerializeObject(data);
                var response = await client.RequestAsync(method: SendGridClient.Method.POST, urlPath: "validations/email", requestBody: jsonContent);

                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    string responseBody = await response.Body.ReadAsStringAsync();
                    JObject result = JObject.Parse(responseBody);
                    string verdict = result["result"]["verdict"]?.ToString();
                    // IsValid accepts both "Valid" and "Risky" verdicts. A missing leaf value
                    // falls back to 0 or false, but a missing result or checks object makes the
                    // indexer chain throw, which the catch turns into null.
                    var validationResult = new EmailValidationResult
                    {
                        IsValid = verdict == "Valid" || verdict == "Risky",
                        Score = result["result"]["score"]?.ToObject<double>() ?? 0,
                        Local = result["result"]["local"]?.ToString(),
                        Host = result["result"]["host"]?.ToString(),
                        HasValidAddressSyntax = result["result"]["checks"]["domain"]["has_valid_address_syntax"]?.ToObject<bool>() ?? false,
                        HasMxOrARecord = result["result"]["checks"]["domain"]["has_mx_or_a_record"]?.ToObject<bool>() ?? false,
                        IsSuspectedDisposableAddress = result["result"]["checks"]["domain"]["is_suspected_disposable_address"]?.ToObject<bool>() ?? false,
                        IsSuspectedRoleAddress = result["result"]["checks"]["local_part"]["is_suspected_role_address"]?.ToObject<bool>() ?? false,
                        HasKnownBounces = result["result"]["checks"]["additional"]["has_known_bounces"]?.ToObject<bool>() ?? false,
                        HasSuspectedBounces = result["result"]["checks"]["additional"]["has_suspected_bounces"]?.ToObject<bool>() ?? false,
                        IpAddress = result["result"]["ip_address"]?.ToString()
                    };

                    return validationResult;
                }
                else
                {
                    Console.WriteLine($"Error: {response.StatusCode}");
                    return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Unlike the validator, this method lets failures propagate. A non-2xx status becomes an
        /// InvalidOperationException carrying the status and response body.
        /// </summary>
        public static async Task SendEmailAsync(string toEmail, string subject, string body)
        {
            System.Collections.Generic.List<UserEmail> UserMailList = new System.Collections.Generic.List<UserEmail>();
            UserMailList = LookupLists.GetUserEMails(melvinix.PubClass.PUserID);
            // The sender is the first address stored for the logged-in user. With none stored, the
            // sender address is an empty string.
            string MailFrom = (UserMailList.Count > 0) ? UserMailList[0].UserEmail1 : "";

            var apiKey = "YOUR_SENDGRID_MAIL_API_KEY";
            var client = new SendGridClient(apiKey, ConfigurationManager.AppSettings["SendGridHost"]);
            var from = new EmailAddress(MailFrom, "Melvinix Systems");
            var to = new EmailAddress(toEmail);
            // The same body is passed as both the plain-text and the HTML content.
            var msg = MailHelper.CreateSingleEmail(from, to, subject, body, body);
            var response = await client.SendEmailAsync(msg);
            Console.WriteLine(response.StatusCode);
            if ((int)response.StatusCode < 200 || (int)response.StatusCode >= 300)
            {
                string errorBody = await response.Body.ReadAsStringAsync();
                throw new InvalidOperationException($"Email send failed: {response.StatusCode} {errorBody}");
            }
        }
    }
}
