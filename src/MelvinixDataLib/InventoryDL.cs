/*
 * Stock look-ups in this branch's own database.
 */
using System;
using System.Linq;

namespace MelvinixDataLib
{
    public static class InventoryDL
    {
        /// <summary>
        /// The on-hand quantity of the part in this branch's Inventory table; 0 when the part is
        /// not there.
        /// </summary>
        public static double GetInventoryOHQty(string PartNumber)
        {
            using (MelvinixDataContext ctx = new MelvinixDataContext())
            {
                return Convert.ToDouble(ctx.Inventories.Where(x => x.PartNumber == PartNumber).Select(x => x.OnHandQty).FirstOrDefault());
            }
        }
    }
}
