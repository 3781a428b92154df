/*
 * Defines an item type that holds a single settable decimal price.
 */
namespace CashRegister
{
    public class SaleItem
    {
        public decimal Price { get; set; }
    }
}
