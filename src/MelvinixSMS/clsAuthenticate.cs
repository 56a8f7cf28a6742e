using System;
using System.Collections.Generic;

namespace MelvinixSMS.Classes
{
    /// <summary>
    /// Sends SMS messages through the SMS service (SMS.SmsGateway). The account arguments of
    /// SendSimpleMessage are the gateway's; the stand-in needs none.
    /// </summary>
    public static class clsAuthenticate
    {
        /// <summary>
        /// Sends one message to each number and returns, per number, the gateway's reference or
        /// "ERROR: " and the reason.
        /// </summary>
        public static string[] SendSimpleMessage(string account, string password, string senderId, string message, string[] numbers, string userName)
        {
            List<string> results = new List<string>();
            foreach (string number in numbers ?? new string[0])
            {
                try
                {
                    results.Add(SMS.SmsGateway.Send(number, message, string.IsNullOrEmpty(senderId) ? userName : senderId));
                }
                catch (Exception ex)
                {
                    results.Add("ERROR: " + ex.Message);
                }
            }
            return results.ToArray();
        }

        /// <summary>Sends one message to one number; a failure is left unreported, as a notice SMS is optional.</summary>
        public static void QuickSend(string message, string number, string userName)
        {
            SendSimpleMessage("", "", "", message, new[] { number }, userName);
        }
    }
}
