/*
 * Customer look-ups in this branch's own database.
 */
using System.Linq;

namespace MelvinixDataLib
{
    public static class Customers
    {
        /// <summary>
        /// The branch code stored on the customer: a customer that stands for another branch of
        /// the group carries that branch's code. Returns null when the customer does not exist and
        /// null or "" when the customer is not linked to a branch.
        /// </summary>
        public static string GetCustBranchCode(string CustomerNumber)
        {
            using (MelvinixDataContext ctx = new MelvinixDataContext())
            {
                return ctx.GetTable<Customer>().Where(x => x.CustomerNumber == CustomerNumber).Select(x => x.BranchCode).FirstOrDefault();
            }
        }
    }
}
