namespace MelvinixMyBonus
{
    /// <summary>
    /// The outcome of one payment's loyalty redemption, one set per community (AgriBonus, MyBonus,
    /// Wildman): the amount that was not redeemed, the authorisation code and the service's
    /// response ("OK", "FAIL"; "NO RED" as the code when nothing was asked of that community).
    /// </summary>
    public class LoyaltyResponse
    {
        public double AgrAmount { get; set; }
        public string AgriAuth { get; set; }
        public string AgriResp { get; set; }

        public double MyBAmount { get; set; }
        public string MyBAuth { get; set; }
        public string MyBResp { get; set; }

        public double WMAmount { get; set; }
        public string WMAuth { get; set; }
        public string WMResp { get; set; }
    }
}
