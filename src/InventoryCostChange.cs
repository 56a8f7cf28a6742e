/*
 * Class carrying one settable double, Amount, and no other members.
 */
namespace MiraLin
{

    public class InventoryCostChange
    {
        public double Amount { get; set; }
    }
}
