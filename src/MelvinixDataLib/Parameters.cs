/*
 * Settings kept in this branch's own database (dbo.Parameters, one row per branch database).
 */
using System.Linq;

namespace MelvinixDataLib
{
    public static class Parameters
    {
        /// <summary>
        /// This branch's code, as stored in its Parameters row; an empty string when there is no
        /// row or no code.
        /// </summary>
        public static string GetBranchCode()
        {
            using (MelvinixDataContext ctx = new MelvinixDataContext())
            {
                string BranchCode = ctx.GetTable<Parameter>().Select(x => x.BranchCode).FirstOrDefault();
                return BranchCode ?? "";
            }
        }
    }
}
