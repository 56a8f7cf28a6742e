using System.Configuration;
using System.Globalization;

namespace MelvinixLayBy
{
    /// <summary>
    /// Settings of the lay-by module (licensed by PubClass.LayByM; its callers check the licence):
    /// the minimum deposit percentage of a new agreement, appSetting "LBDepositPercentage".
    /// </summary>
    public static class clsLBGeneral
    {
        /// <summary>The minimum deposit as a percentage of the invoice total, e.g. 20; 0 when not set.</summary>
        public static double GetDepositPercentages()
        {
            double perc;
            double.TryParse(ConfigurationManager.AppSettings["LBDepositPercentage"] ?? "", NumberStyles.Any, CultureInfo.InvariantCulture, out perc);
            return perc;
        }
    }
}
