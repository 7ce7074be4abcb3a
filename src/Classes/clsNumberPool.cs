/*
 * Manages a pool of pre-issued document numbers for each number type, held in one NumberPool row
 * with thirty slots, Num1 to Num30. Each slot holds a free number, a number followed by ",INUSE"
 * while reserved, or "0" once used. Callers follow a fixed cycle: CheckPool refills "0" slots from
 * the next-number counter in Parameters, and GetNextItemNumber reserves the free slot with the
 * smallest number and returns "number,slot". The caller then calls SetAsUsedPoolNumber after
 * saving, or CancelPoolNumber to free the slot again. Enum member names go straight into the SQL
 * as column names and NUMBERTYPE values.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using System.Data;
using MelvinixDataLib;
using MelvinixCore;

namespace PribeNia.Classes
{
    public static class clsNumberPool
    {
        /// <summary>
        /// Reserves a number. GetNumber picks the slot, and this method marks it by appending
        /// ",INUSE" and saves the row through its own data context. It returns, for example,
        /// "AB1040,2" for slot 2. Any exception is swallowed and the result is then "".
        /// </summary>
        public static string GetNextItemNumber(string ConnectionString, NumberType ThisNumberType)
        {
            string strtempNum = "";
            string strEndNum = "";
            int ThisPos = 0;
            NumberPool thisInfo = new NumberPool();

            try
            {
                using (BranchTablesDataContext thisDC = new BranchTablesDataContext(ConnectionString))
                {
                    thisInfo = thisDC.NumberPools.Where(NUMP => NUMP.NUMBERTYPE == ThisNumberType.ToString()).FirstOrDefault();
                    strEndNum = GetNumber(ConnectionString, ThisNumberType, out ThisPos);
                    // Position N from GetNumber selects property NumN. The slot keeps its number
                    // in front of the marker, so CancelPoolNumber can restore it by writing that
                    // number alone.
                    switch (ThisPos)
                    {
                        case 1:
                            thisInfo.Num1 = strEndNum + ",INUSE";
                            break;
                        case 2:
                            thisInfo.Num2 = strEndNum + ",INUSE";
                            break;
                        case 3:
                            thisInfo.Num3 = strEndNum + ",INUSE";
                            break;
                        case 4:
                            thisInfo.Num4 = strEndNum + ",INUSE";
                            break;
                        case 5:
                            thisInfo.Num5 = strEndNum + ",INUSE";
                            break;
                        case 6:
                            thisInfo.Num6 = strEndNum + ",INUSE";
                            break;
                        case 7:
                            thisInfo.Num7 = strEndNum + ",INUSE";
                            break;
                        case 8:
                            thisInfo.Num8 = strEndNum + ",INUSE";
                            break;
                        case 9:
                            thisInfo.Num9 = strEndNum + ",INUSE";
                            break;
                        case 10:
                            thisInfo.Num10 = strEndNum + ",INUSE";
                            break;
                        case 11:
                            thisInfo.Num11 = strEndNum + ",INUSE";
                            break;
                        case 12:
                            thisInfo.Num12 = strEndNum + ",INUSE";
                            break;
                        case 13:
                            thisInfo.Num13 = strEndNum + ",INUSE";
                            break;
                        case 14:
                            thisInfo.Num14 = strEndNum + ",INUSE";
                            break;
                        case 15:
                            thisInfo.Num15 = strEndNum + ",INUSE";
                            break;
                        case 16:
                            thisInfo.Num16 = strEndNum + ",INUSE";
                            break;
                        case 17:
                            thisInfo.Num17 = strEndNum + ",INUSE";
                            break;
                        case 18:
                            thisInfo.Num18 = strEndNum + ",INUSE";
                            break;
                        case 19:
                            thisInfo.Num19 = strEndNum + ",INUSE";
                            break;
                        case 20:
                            thisInfo.Num20 = strEndNum + ",INUSE";
                            break;
                        case 21:
                            thisInfo.Num21 = strEndNum + ",INUSE";
                            break;
                        case 22:
                            thisInfo.Num22 = strEndNum + ",INUSE";
                            break;
                        case 23:
                            thisInfo.Num23 = strEndNum + ",INUSE";
                            break;
                        case 24:
                            thisInfo.Num24 = strEndNum + ",INUSE";
                            break;
                        case 25:
                            thisInfo.Num25 = strEndNum + ",INUSE";
                            break;
                        case 26:
                            thisInfo.Num26 = strEndNum + ",INUSE";
                            break;
                        case 27:
                            thisInfo.Num27 = strEndNum + ",INUSE";
                            break;
                        case 28:
                            thisInfo.Num28 = strEndNum + ",INUSE";
                            break;
                        case 29:
                            thisInfo.Num29 = strEndNum + ",INUSE";
                            break;
                        case 30:
                            thisInfo.Num30 = strEndNum + ",INUSE";
                            break;

                    }
                    thisDC.SubmitChanges();
                    // The slot position is appended so the caller can later mark or cancel this
                    // exact slot.
                    strtempNum = strEndNum + "," + ThisPos.ToString();
                }
            }
            catch (Exception ex) { }
            return strtempNum;
        }
        /// <summary>
        /// Finds the free slot with the smallest number. X receives its 1-based position. With no
        /// free slot, or no pool row for the type, it throws and GetNextItemNumber returns "".
        /// </summary>
        private static string GetNumber(string ConnectionString, NumberType ThisNumberType, out int X)
        {
            string strtempNum = "";
            string strEndNum = "";
            int intStrEndNum = 0;
            string kValue = "";
            X = 0;
            // There is one entry per slot, at the slot position minus one. Reserved and used slots
            // get 1000000000, so FindMin passes over them whenever any free slot holds a smaller
            // number.
            int[] intEndNumbers = new int[30];
            NumberPool thisInfo = new NumberPool();
            try
            {
                using (BranchTablesDataContext thisDC = new BranchTablesDataContext(ConnectionString))
                {
                    thisInfo = thisDC.NumberPools.Where(NUMP => NUMP.NUMBERTYPE == ThisNumberType.ToString()).FirstOrDefault();
                    int ifCount = 0;
                    string strNumberString = "";
                    // Reflection walks NumberPool's properties in declaration order. The first
                    // property is skipped and each later one goes to intEndNumbers[ifCount - 1],
                    // so the code expects the thirty slot properties to follow it as Num1 to
                    // Num30. ifCount advances for every property, readable or not.
                    foreach (System.Reflection.PropertyInfo Info in thisInfo.GetType().GetProperties())
                    {
                        if (Info.CanRead)
                        {
                            if (ifCount > 0)
                            {
                                // Appending a space turns a null value into " " instead of
                                // failing, and the Trim calls below remove it again.
                                string TempVal = Info.GetValue(thisInfo, null) + " ";
                                if (!TempVal.Contains("INUSE"))
                                {
                                    if (TempVal.Trim() == "0")
                                    {
                                        intEndNumbers[ifCount - 1] = 1000000000;
                                    }
                                    else
                                    {
                                        strNumberString = TempVal.Trim();
                                        // CleanNumber keeps only digits, so "AB1040" is stored as
                                        // 1040. A free slot with no digits gives "", which
                                        // Convert.ToInt32 rejects by throwing.
                                        intStrEndNum = Convert.ToInt32(clsNumberPool.CleanNumber(strNumberString));
                                        intEndNumbers[ifCount - 1] = intStrEndNum;
                                    }
                                }
                                else
                                {
                                    intEndNumbers[ifCount - 1] = 1000000000;
                                }
                            }
                        }
                        ifCount++;
                    }
                    // The prefix comes from the last free slot read, with its digits removed by
                    // count. For "AB1040" the value 1040 has 4 digits, so kValue is "AB". For
                    // "AB0042" the integer 42 has 2 digits, so kValue becomes "AB00". With no free
                    // slot strNumberString is empty and Substring(0, -1) is what throws.
                    int intPrefix = strNumberString.Length;
                    int intSuffix = intStrEndNum.ToString().Length;
                    kValue = strNumberString.Substring(0, (intPrefix - intSuffix));
                    // FindMin answers "index;value". Index 1 with value 1040 gives X = 2 and the
                    // result "AB1040", so the number is rebuilt from the shared prefix and that
                    // slot's digits.
                    string strMinValue = FindMin(intEndNumbers);
                    string[] strminValueAry = strMinValue.Split(';');
                    int intEndNum = Convert.ToInt32(strminValueAry[0]) + 1;
                    strtempNum = kValue + strminValueAry[1].ToString().Trim();
                    X = intEndNum;
                    strEndNum = strtempNum;
                }
            }
            catch (Exception ex) { throw; }
            return strEndNum;
        }
        /// <summary>
        /// Refills used slots. The counter row in Parameters is read first, and if several rows
        /// come back the last one wins. Each slot whose text starts with "0" then gets the prefix
        /// plus the next counter value. Finally the counter is moved past the last number handed
        /// out.
        /// </summary>
        public static void CheckPool(PrefixField ThisPrefixField, NumberField ThisNumberField, NumberType ThisNumberType, string strConnString)
        {
            string strNum = "";
            string PreFix = "";
            int intNumber = 0;
            int intID = 0;
            try
            {
                using (SqlConnection thisConnection = new SqlConnection(strConnString))
                {
                    thisConnection.Open();
                    string sqlCommand = "SELECT ID, " + ThisPrefixField + ", " + ThisNumberField + " FROM Parameters";
                    SqlCommand thisCommand = new SqlCommand(sqlCommand, thisConnection);
                    thisCommand.CommandType = CommandType.Text;
                    SqlDataReader thisReader = thisCommand.ExecuteReader();
                    while (thisReader.Read())
                    {
                        intID = Convert.ToInt32(thisReader.GetValue(0).ToString());
                        PreFix = thisReader.GetValue(1).ToString().Trim();
                        intNumber = Convert.ToInt32(thisReader.GetValue(2).ToString());
                    }

                    strNum = PreFix.Trim() + Convert.ToString(intNumber);

                    thisConnection.Close();
                    thisConnection.Open();
                    string sqlCommand2 = "SELECT * FROM NumberPool WHERE NUMBERTYPE = '" + ThisNumberType + "'";
                    SqlCommand thisCommand2 = new SqlCommand(sqlCommand2, thisConnection);
                    thisCommand2.CommandType = CommandType.Text;
                    SqlDataReader thisReader2 = thisCommand2.ExecuteReader();
                    // intNumber is lowered by one so the first refilled slot receives the
                    // counter's current value. Example: with counter 105 and slots 3 and 7 holding
                    // "0", slot 3 gets prefix+105, slot 7 gets prefix+106, and the counter is
                    // saved as 107. With no "0" slot it is saved unchanged as 105.
                    intNumber = intNumber - 1;
                    while (thisReader2.Read())
                    {
                        // Columns are read by position, so column i must be Num i for the update
                        // below to hit the slot just read. Column 0 is not examined.
                        for (int i = 1; i < 31; i++)
                        {
                            string strValue = thisReader2.GetValue(i).ToString();
                            if (strValue.StartsWith("0"))
                            {
                                intNumber++;
                                // Each slot is written through a separate connection while
                                // thisReader2 still holds thisConnection. A SqlException on one
                                // slot is ignored and the loop goes on, with intNumber already
                                // advanced.
                                try
                                {
                                    using (SqlConnection thisConnection3 = new SqlConnection(strConnString))
                                    {
                                        thisConnection3.Open();
                                        string sqlCommand3 = "Update NumberPool Set Num" + i.ToString() + " = @NumValue WHERE NUMBERTYPE = '" + ThisNumberType + "'";
                                        SqlCommand thisCommand3 = new SqlCommand(sqlCommand3, thisConnection3);
                                        thisCommand3.CommandType = CommandType.Text;
                                        thisCommand3.Parameters.AddWithValue("@NumValue", PreFix.Trim() + intNumber.ToString());
                                        thisCommand3.ExecuteNonQuery();
                                        thisConnection3.Close();
                                    }
                                }
                                catch (SqlException ex) { }
                            }
                        }
                    }
                    thisConnection.Close();
                    thisConnection.Open();
                    // The counter is saved as the last number assigned plus one, so the next
                    // refill continues the sequence.
                    string sqlCommand4 = "Update Parameters Set " + ThisNumberField + " = " + (intNumber + 1) + " WHERE [ID] = " + intID;
                    SqlCommand thisCommand4 = new SqlCommand(sqlCommand4, thisConnection);
                    thisCommand4.CommandType = CommandType.Text;
                    thisCommand4.ExecuteNonQuery();
                    thisConnection.Close();
                }
            }
            catch (SqlException ex) { }
        }
        /// <summary>
        /// Frees a reserved slot by writing the plain number back over "number,INUSE", after which
        /// GetNumber treats the slot as free again. A SqlException is ignored and leaves the slot
        /// reserved.
        /// </summary>
        public static void CancelPoolNumber(string InvNumber, int ThisField, NumberType ThisNumberType, string strConnString)
        {
            try
            {
                using (SqlConnection thisConnection3 = new SqlConnection(strConnString))
                {
                    thisConnection3.Open();
                    string sqlCommand3 = "Update NumberPool Set Num" + ThisField.ToString() + " = @InvNumber WHERE NUMBERTYPE = '" + ThisNumberType + "'";
                    SqlCommand thisCommand3 = new SqlCommand(sqlCommand3, thisConnection3);
                    thisCommand3.CommandType = CommandType.Text;
                    thisCommand3.Parameters.AddWithValue("@InvNumber", InvNumber.ToString());
                    thisCommand3.ExecuteNonQuery();
                    thisConnection3.Close();
                }
            }
            catch (SqlException ex) { }
        }
        /// <summary>
        /// Marks a slot as consumed by setting it to "0". GetNumber skips such a slot, and the next
        /// CheckPool refills it with a new number.
        /// </summary>
        public static void SetAsUsedPoolNumber(int ThisField, NumberType ThisNumberType, string strConnString)
        {
            try
            {
                using (SqlConnection thisConnection = new SqlConnection(strConnString))
                {
                    thisConnection.Open();
                    string sqlCommand = "Update NumberPool Set Num" + ThisField.ToString() + " = '0' WHERE NUMBERTYPE = '" + ThisNumberType + "'";
                    SqlCommand thisCommand = new SqlCommand(sqlCommand, thisConnection);
                    thisCommand.CommandType = CommandType.Text;
                    thisCommand.ExecuteNonQuery();
                    thisConnection.Close();
                }
            }
            catch (SqlException ex) { }
        }
        /// <summary>
        /// Returns "index;value" of the smallest entry, and the first index wins ties because the
        /// comparison is strict. For [1000000000, 1040, 1041] it returns "1;1040". An empty array
        /// gives "0;2147483647".
        /// </summary>
        public static string FindMin(params int[] values)
        {
            string strTemp = "";
            int min = int.MaxValue;
            int pos = 0;
            int minIndex = 0;
            foreach (var value in values)
            {
                if (value < min)
                {
                    min = value;
                    minIndex = pos;
                }
                pos++;
            }
            strTemp = minIndex.ToString() + ";" + min.ToString();
            return strTemp;
        }
        /// <summary>
        /// Strips every non-digit, so "AB-1040" becomes "1040". The "0" result comes back only when
        /// Replace throws, for example on a null input.
        /// </summary>
        public static string CleanNumber(string strNumber)
        {
            string strRetValue = "0";
            try
            {
                Regex NonDigits = new Regex(@"[^\d]");
                strRetValue = NonDigits.Replace(strNumber, "");
            }
            catch (Exception ex) { }
            return strRetValue;
        }
        /// <summary>
        /// The member names, not their numeric values, end up in SQL. PrefixField and NumberField
        /// name Parameters columns and NumberType is matched against NUMBERTYPE, so renaming a
        /// member changes the queries.
        /// </summary>
        public enum PrefixField
        { OrderNumberPrefix = 1, WarehouseTransferPrefix = 2, TransferRequestNumberPrefix = 3, JobNumberPrefix = 4 }
        public enum NumberField
        { OrderNumberStart = 1, WarehouseTransferStart = 2, TransferRequestNumberStart = 3, JobNumberStart = 4 }
        public enum NumberType
        { PORDER = 1, IWT = 2, TRANSREQ = 3, JOBCARD = 4 }
    }
}
