/*
 * Loads normative records from the database into a checked list, starting with every item checked,
 * and keeps a per-number export flag in step with the check marks. Loading fills a typed dataset,
 * maps each list index to its norm number and marks each number "yes". The check handler then sets
 * the flag for the changed index to "yes" or "no". In design mode nothing is loaded and no handler
 * is attached, so DS, ToExport and normNumbers stay null.
 */
namespace Fenrobex.Quarotix.gui.controls.Controls
{
    using System;
    using System.Collections.Specialized;
    using System.Windows.Forms;
    using Fenrobex.Quarotix.core;
    using Fenrobex.Quarotix.data;

    public class SizeCheckedListBox : System.Windows.Forms.CheckedListBox {
        private System.ComponentModel.Container components = null;
        public NORMATIVESDataSet DS;        
        /// <summary>
        /// Keyed by norm number; the value is "yes" while that item is checked and "no" once it is
        /// unchecked.
        /// </summary>
        public StringDictionary ToExport;
        /// <summary>
        /// Maps a list index, as text, to the norm number shown at that index; for example, "0"
        /// maps to the first row's number.
        /// </summary>
        StringDictionary normNumbers;

        /// <summary>
        /// Конструктор класса.
        /// </summary>
        public SizeCheckedListBox() {            
            InitializeComponent();            
            // Выйти, если компонент выполняется в режиме проектирования.
            if (SystemParams.DesignMode) {
                return;
            }
            loadData();
            this.ItemCheck += new ItemCheckEventHandler(this.sizeItemCheck);
        }
        /// <summary>
        /// Освобождает используемые ресурсы.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
        /// <summary>
        /// Загрузка данных из БД;
        /// </summary>
        private void loadData() {
            try{
            this.DS = new NORMATIVESDataSet();
            
            this.ToExport = new StringDictionary();
            this.normNumbers = new StringDictionary();

            DataCore.QuarotixDBConnection.Open();

            var myadapter = DataCore.GetNormativesDataAdapter();

            myadapter.Fill(DS.NORMATIVES);

            DataCore.QuarotixDBConnection.Close();

            
                this.Items.Clear();
                // If two rows share a norm number, both indexes map to that number and share one
                // ToExport entry.
                foreach (NORMATIVESDataSet.NORMATIVESRow row in DS.NORMATIVES) {
                    int r = this.Items.Add(new System.Web.UI.WebControls.ListItem(row.NORM_NUMBER
                        + " " + row.NORM_DESC), true);
                    this.normNumbers[r.ToString()] = row.NORM_NUMBER;
                    this.ToExport[row.NORM_NUMBER] = "yes";
                }
            }catch(Exception e){
                throw e;
            }finally{
                DataCore.QuarotixDBConnection.Close();
            }
        }
        private void sizeItemCheck(object sender, ItemCheckEventArgs e) {
            // NewValue is the state being applied. For example, unchecking item 2 stores "no"
            // under normNumbers["2"].
            this.ToExport[this.normNumbers[e.Index.ToString()]] = (e.NewValue == CheckState.Checked) ? "yes" : "no";
        }
    }
}
