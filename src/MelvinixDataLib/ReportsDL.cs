/*
 * Report helpers: the suggested action for an item's stock cover.
 */
namespace MelvinixDataLib
{
    public static class ReportsDL
    {
        /// <summary>
        /// Chooses the suggested action for a stock cover given in blocks of 30 days (1.0 is 30
        /// days of stock). Below 1.0 the stock is low and "Order" is suggested; this includes 0,
        /// which the callers pass when there is no stock or no net sales. Above 2.0 (more than 60
        /// days) the stock is high and "Transfer" is suggested; in between it is "OK".
        /// </summary>
        public static string GetAction(double StockCover)
        {
            if (StockCover < 1.0)
            {
                return "Order";
            }
            if (StockCover > 2.0)
            {
                return "Transfer";
            }
            return "OK";
        }
    }
}
