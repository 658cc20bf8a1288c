/*
 * Shows the itemTag children of an XML element in a grid, one row each, with a key column and also
 * a value column when a value attribute name is given. OK rebuilds those children from the rows.
 * The element is changed in place, and only by OK, so Cancel leaves it as it was.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace FenlaLia
{
    /// <summary>
    /// Edits the itemTag children of a rules list as rows: the keyAttr column, and the valueAttr
    /// column unless it is null. OK writes the rows back as root's children.
    /// </summary>
    public class EditListDialog : Form
    {
        private XmlElement mRoot;
        private string mItemTag;
        private string mKeyAttr;
        private string mValueAttr;
        private bool mAllowEmptyValues;

        /// <summary>
        /// With allowEmptyValues (user variables), a row with an empty value is kept; otherwise a
        /// row with no value has nothing to replace with and is dropped.
        /// </summary>
        public EditListDialog(XmlElement root, string itemTag, string keyAttr, string valueAttr, bool allowEmptyValues,
                              string keyTitle, string valueTitle, string description)
        {
            InitializeComponent();
            mRoot = root;
            mItemTag = itemTag;
            mKeyAttr = keyAttr;
            mValueAttr = valueAttr;
            mAllowEmptyValues = allowEmptyValues;

            uDescription.Text = description;
            uGrid.Columns.Add("key", keyTitle);
            if (valueAttr != null)
                uGrid.Columns.Add("value", valueTitle);
            foreach (XmlNode node in root.ChildNodes)
            {
                XmlElement item = node as XmlElement;
                // Other element names and non-element nodes are kept out of the grid, and OK
                // leaves them in the element.
                if (item == null || item.Name != itemTag)
                    continue;
                if (valueAttr != null)
                    uGrid.Rows.Add(item.GetAttribute(keyAttr), item.GetAttribute(valueAttr));
                else
                    uGrid.Rows.Add(item.GetAttribute(keyAttr));
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited, so its text is in the row values before they are
            // read.
            uGrid.EndEdit();
            // The indexer returns the first child element with this name, so matches are removed
            // one at a time until none is left. The new items are then appended after any other
            // children.
            for (XmlElement item = mRoot[mItemTag]; item != null; item = mRoot[mItemTag])
                mRoot.RemoveChild(item);
            foreach (DataGridViewRow row in uGrid.Rows)
            {
                // Convert.ToString gives an empty string for a null cell. An unfilled cell, such
                // as one in the grid's blank new row, therefore fails the key check and the row is
                // skipped.
                string key = Convert.ToString(row.Cells[0].Value);
                string value = (mValueAttr != null) ? Convert.ToString(row.Cells[1].Value) : null;
                // For example, a key "x" with an empty value is dropped when a value column exists
                // and empty values are not allowed. When they are allowed, it is written with
                // value "".
                if (string.IsNullOrEmpty(key) || (mValueAttr != null && !mAllowEmptyValues && string.IsNullOrEmpty(value)))
                    continue;
                XmlElement item = mRoot.OwnerDocument.CreateElement(mItemTag);
                item.SetAttribute(mKeyAttr, key);
                if (mValueAttr != null)
                    item.SetAttribute(mValueAttr, value);
                mRoot.AppendChild(item);
            }
        }

        private void InitializeComponent()
        {
            this.uDescription = new System.Windows.Forms.Label();
            this.uGrid = new System.Windows.Forms.DataGridView();
            this.uOkButton = new System.Windows.Forms.Button();
            this.uCancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.uGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // uDescription
            // 
            this.uDescription.Location = new System.Drawing.Point(12, 9);
            this.uDescription.Name = "uDescription";
            this.uDescription.Size = new System.Drawing.Size(520, 44);
            // 
            // uGrid
            // 
            this.uGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.uGrid.Location = new System.Drawing.Point(12, 56);
            this.uGrid.Name = "uGrid";
            this.uGrid.Size = new System.Drawing.Size(520, 330);
            this.uGrid.TabIndex = 0;
            // 
            // uOkButton
            // 
            this.uOkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uOkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.uOkButton.Location = new System.Drawing.Point(376, 396);
            this.uOkButton.Name = "uOkButton";
            this.uOkButton.Size = new System.Drawing.Size(75, 23);
            this.uOkButton.TabIndex = 1;
            this.uOkButton.Text = "OK";
            this.uOkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // uCancelButton
            // 
            this.uCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uCancelButton.Location = new System.Drawing.Point(457, 396);
            this.uCancelButton.Name = "uCancelButton";
            this.uCancelButton.Size = new System.Drawing.Size(75, 23);
            this.uCancelButton.TabIndex = 2;
            this.uCancelButton.Text = "Cancel";
            // 
            // EditListDialog
            // 
            this.AcceptButton = this.uOkButton;
            this.CancelButton = this.uCancelButton;
            this.ClientSize = new System.Drawing.Size(544, 431);
            this.Controls.Add(this.uDescription);
            this.Controls.Add(this.uGrid);
            this.Controls.Add(this.uOkButton);
            this.Controls.Add(this.uCancelButton);
            this.MinimizeBox = false;
            this.Name = "EditListDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Elrevan";
            ((System.ComponentModel.ISupportInitialize)(this.uGrid)).EndInit();
            this.ResumeLayout(false);
        }

        private Label uDescription;
        private DataGridView uGrid;
        private Button uOkButton;
        private Button uCancelButton;
    }
}
