/*
 * Applies an attribute selection to a WinForms grid. With a provider, SelectColumns hides every
 * column, then shows, orders and captions only those whose names match descriptor field names.
 * Without a provider, every column is shown and captioned with its own name.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Plux {
    public class DataGridViewSupport {
        public static void SetAttributes(DataGridView dataGridView, IAttributeProvider attributes) {
            if (attributes != null) {
                SelectColumns(dataGridView, attributes.SelectedAttributes);
            } else {
                foreach (DataGridViewColumn column in dataGridView.Columns) {
                    column.Visible = true;
                    column.HeaderText = column.Name;
                }
            }
        }

        public static void SelectColumns(DataGridView dataGridView, IEnumerable<IAttributeDescriptor> attrList) {
            if (dataGridView == null)
                return;
            if (dataGridView.Columns == null)
                return;

            int index = 0;

            foreach (DataGridViewColumn column in dataGridView.Columns)
                column.Visible = false;

            foreach (IAttributeDescriptor descriptor in attrList) {
                // The name indexer yields null for an unknown name, so descriptors without a
                // matching column are skipped.
                DataGridViewColumn column = dataGridView.Columns[descriptor.FieldName];
                if (column == null)
                    continue;
                // The index counts only matched columns, so descriptors A, missing, B give A
                // position 0 and B position 1.
                column.DisplayIndex = index++;
                column.HeaderText = descriptor.ListCaption;
                // A width of -1 keeps the column's current width.
                if (descriptor.Width != -1)
                    column.Width = descriptor.Width;
                column.Visible = true;
            }
        }
    }
}
