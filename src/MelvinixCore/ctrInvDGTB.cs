/*
 * Builds a one-row filter bar of four drop-down lists (division, group, type and brand) and fills
 * each one from the Code table when the control loads. The constructor only lays out and names the
 * controls. OnLoad opens one data context and calls FillCodes once per list, so the lists stay
 * empty until the control is first loaded outside the designer.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace MelvinixCore
{
    /// <summary>
    /// Inventory filter: division, group, type and brand combo boxes. Each lists "*" (all, selected
    /// first) and then the active codes of its kind from this branch's Code table.
    /// </summary>
    public class ctrInvDGTB : UserControl
    {
        public ComboBox cmbDivisions = new ComboBox();
        public ComboBox cmbGroups = new ComboBox();
        public ComboBox cmbTypes = new ComboBox();
        public ComboBox cmbBrands = new ComboBox();

        /// <summary>
        /// Set by the host when the filter is used on inventory items.
        /// </summary>
        public bool IsInventory { get; set; }

        /// <summary>
        /// Each label and combo pair takes a 224-pixel slot. For Type, the third pair, x is 448, so
        /// its label sits at 452 and its 160-wide combo spans 502 to 662.
        /// </summary>
        public ctrInvDGTB()
        {
            int x = 0;
            foreach (var pair in new[] { Tuple.Create("Division", cmbDivisions), Tuple.Create("Group", cmbGroups),
                Tuple.Create("Type", cmbTypes), Tuple.Create("Brand", cmbBrands) })
            {
                Controls.Add(new Label { Text = pair.Item1, AutoSize = true, Location = new System.Drawing.Point(x + 4, 7) });
                // DropDownList blocks typing, so the selection is always "*" or a listed code.
                pair.Item2.DropDownStyle = ComboBoxStyle.DropDownList;
                pair.Item2.Name = "cmb" + pair.Item1 + "s";
                pair.Item2.SetBounds(x + 54, 3, 160, 21);
                Controls.Add(pair.Item2);
                x += 224;
            }
            Height = 29;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The designer also raises Load, and returning here keeps it from opening a database
            // connection.
            if (DesignMode)
                return;
            using (MelvinixDataLib.MelvinixDataContext db = new MelvinixDataLib.MelvinixDataContext())
            {
                FillCodes(db, cmbDivisions, "InventoryDivision");
                FillCodes(db, cmbGroups, "InventoryGroup");
                FillCodes(db, cmbTypes, "InventoryType");
                FillCodes(db, cmbBrands, "InventoryCategory");
            }
        }

        private static void FillCodes(MelvinixDataLib.MelvinixDataContext db, ComboBox cmb, string codeType)
        {
            // Clearing first makes a second load refill the list instead of appending duplicates.
            // With no active codes the list holds "*" alone.
            cmb.Items.Clear();
            cmb.Items.Add("*");
            foreach (string code in db.Codes.Where(x => x.CodeType == codeType && x.Active == true)
                .OrderBy(x => x.Code1).Select(x => x.Code1))
                cmb.Items.Add(code);
            cmb.SelectedIndex = 0;
        }
    }
}
