/*
 * Keeps a ListBox in step with an IBindingList. The DataSource setter binds the list and
 * subscribes to ListChanged. The handler redraws one row or all rows depending on the change, and
 * Dispose removes the subscription.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Privivio.Forms {
  public class BindingListBox: ListBox {
   
    private IBindingList _dataSource;

    private void DataSource_ListChanged(object sender, ListChangedEventArgs e) {
      // A changed item redraws only its own row. Additions, deletions, resets and any other change
      // redraw every row, since later positions may have shifted.
      switch (e.ListChangedType) {
        case ListChangedType.ItemAdded:
          RefreshItems();
          break;
        
        case ListChangedType.ItemChanged:
          RefreshItem(e.NewIndex);
          break;

        case ListChangedType.ItemDeleted:
          RefreshItems();
          break;
        
        case ListChangedType.ItemMoved:
          // If the moved item was selected, the selection follows it: moving row 2 to row 5 while
          // row 2 is selected selects row 5. Both positions are then redrawn.
          if (SelectedIndex == e.OldIndex) {
            SelectedIndex = e.NewIndex;
          }
          RefreshItem(e.NewIndex);
          RefreshItem(e.OldIndex);
          break;
        
        case ListChangedType.Reset:
          RefreshItems();
          break;

        default:
          RefreshItems();
          break;
      }
    }

    public BindingListBox() { }

    public BindingListBox(IContainer container) {
      container.Add(this);
    }

    public IBindingList DataSource {
      get {
        return _dataSource;
      }
      set {
        if (_dataSource != null) {
          _dataSource.ListChanged -= DataSource_ListChanged;
        }
        SelectedIndex = -1;
        _dataSource = value;
        base.DataSource = value;
        if (_dataSource != null) {
          _dataSource.ListChanged += DataSource_ListChanged;
          RefreshItems();
        }
      }
    }

    protected override void Dispose(bool disposing) {
      if (disposing && _dataSource != null) {
        _dataSource.ListChanged -= DataSource_ListChanged;
      }
      base.Dispose(disposing);
    }

  }
}
