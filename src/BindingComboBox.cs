/*
 * Makes a ComboBox's items follow an IBindingList. Setting DataSource passes the list to the base
 * control and subscribes to its ListChanged event. Each change then refreshes either the affected
 * items or the whole list. The subscription moves to the new list when the source is replaced and
 * is dropped on Dispose, so an old list keeps no handler on this control.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Privivio.Forms
{
    public class BindingComboBox : ComboBox
    {
        private IBindingList _dataSource;

        public BindingComboBox()
        { }

        public BindingComboBox(IContainer container)
        {
            container.Add(this);
        }

        public new IBindingList DataSource
        {
            get
            {
                return _dataSource;
            }
            set
            {
                // The handler is detached from the previous list before replacing it, so that
                // list's changes stop reaching this control.
                if (_dataSource != null)
                    _dataSource.ListChanged -= DataSource_ListChanged;

                // Selection is cleared before the new list is bound, so no index from the old list
                // stays selected.
                this.SelectedIndex = -1;
                _dataSource = value;
                base.DataSource = value;

                if (_dataSource != null)
                {
                    _dataSource.ListChanged += DataSource_ListChanged;

                    this.RefreshItems();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _dataSource != null)
                _dataSource.ListChanged -= DataSource_ListChanged;

            base.Dispose(disposing);
        }

        private void DataSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    this.RefreshItems();
                    break;
                case ListChangedType.ItemChanged:
                    // Only the changed row is redrawn, not the whole list.
                    this.RefreshItem(e.NewIndex);
                    break;
                case ListChangedType.ItemDeleted:
                    this.RefreshItems();
                    break;
                case ListChangedType.ItemMoved:
                    // A selected item that moves keeps its selection by following it to the new
                    // index. Then both positions are redrawn, since each now shows a different
                    // item.
                    if (this.SelectedIndex == e.OldIndex)
                        this.SelectedIndex = e.NewIndex;

                    this.RefreshItem(e.NewIndex);
                    this.RefreshItem(e.OldIndex);
                    break;
                case ListChangedType.Reset:
                    this.RefreshItems();
                    break;
                default:
                    this.RefreshItems();
                    break;
            }
        }
    }
}
