/*
 * Lists every wood species with a tick box and tracks, per species id, whether it is ticked. The
 * constructor loads SPECIES from the database, adds one ticked item per row, and records in specID
 * which species id sits at each list index. The ItemCheck handler then uses that mapping to write
 * "yes" or "no" into ToExport. In design mode nothing is loaded, so DS, ToExport and specID stay
 * null.
 */
namespace Fenrobex.Quarotix.gui.controls.Controls
{
    using System;
    using System.Collections.Specialized;
    using System.Windows.Forms;
    using Fenrobex.Quarotix.core;
    using Fenrobex.Quarotix.data;

    /// <summary>
    /// Checked list of the wood species, all ticked at first. ToExport holds "yes" for the SP_ID
    /// of each ticked species and "no" for the others.
    /// </summary>
    public class SpeciesCheckedListBox : System.Windows.Forms.CheckedListBox {
        public SPECIESDataSet DS;
        public StringDictionary ToExport;
        /// <summary>
        /// Maps a list index, as a string, to its species id; this is right only while the items
        /// keep their load order.
        /// </summary>
        StringDictionary specID;

        public SpeciesCheckedListBox() {
            if (SystemParams.DesignMode) {
                return;
            }
            // ToExport is already filled with "yes" for every species during loading, so the
            // handler, attached afterwards, only has to record later changes.
            loadData();
            this.ItemCheck += new ItemCheckEventHandler(this.speciesItemCheck);
        }
        private void loadData() {
            this.DS = new SPECIESDataSet();
            this.ToExport = new StringDictionary();
            this.specID = new StringDictionary();

            // The shared connection is opened just for the fill and closed right after it.
            DataCore.QuarotixDBConnection.Open();
            DataCore.GetSpeciesDataAdapter().Fill(DS.SPECIES);
            DataCore.QuarotixDBConnection.Close();

            this.Items.Clear();
            foreach (SPECIESDataSet.SPECIESRow row in DS.SPECIES) {
                int r = this.Items.Add(row.SP_ID + " " + row.SP_NAME, true);
                // r is the index Items.Add returned: the third species loaded gets key "2", which
                // is what e.Index holds when that item is ticked or unticked.
                this.specID[r.ToString()] = row.SP_ID;
                this.ToExport[row.SP_ID] = "yes";
            }
        }
        private void speciesItemCheck(object sender, ItemCheckEventArgs e) {
            // ItemCheck fires before the state changes, so the new state comes from e.NewValue and
            // not from GetItemChecked.
            this.ToExport[this.specID[e.Index.ToString()]] = (e.NewValue == CheckState.Checked) ? "yes" : "no";
        }
    }
}
