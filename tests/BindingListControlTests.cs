/*
 * Runs the same tests against a BindingListBox and a BindingComboBox. They check that the items
 * each control shows follow a bound BindingList through adds, removals, a reset and a rebind, and
 * that moving the selected item keeps the selection on it. Each test first adds the control to a
 * form and creates it, so it has a handle before it is bound.
 */
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Privivio.Forms;
using Xunit;

public class BindingListControlTests {
  /// <summary>
  /// A BindingList that can move an item and say so, as a sorted or reordered list does.
  /// </summary>
  private class MovingList: BindingList<string> {
    public MovingList(params string[] items): base(items.ToList()) { }

    /// <summary>
    /// Turns list events off while the item is removed and reinserted, so bound controls see no
    /// separate delete and add, then raises one ItemMoved with the new index first and the old
    /// index second. Move(0, 2) on a, b, c gives b, c, a.
    /// </summary>
    public void Move(int oldIndex, int newIndex) {
      RaiseListChangedEvents = false;
      string item = this[oldIndex];
      RemoveAt(oldIndex);
      Insert(newIndex, item);
      RaiseListChangedEvents = true;
      OnListChanged(new ListChangedEventArgs(ListChangedType.ItemMoved, newIndex, oldIndex));
    }
  }

  public static TheoryData<ListControl> Controls() {
    return new TheoryData<ListControl> { new BindingListBox(), new BindingComboBox() };
  }

  private static string[] ItemsOf(ListControl control) {
    // ListBox and ComboBox keep their items in different collection types, so the cast picks the
    // matching one; GetItemText gives the shown text of each item.
    IList items = control is ListBox ? (IList)((ListBox)control).Items : ((ComboBox)control).Items;
    return items.Cast<object>().Select(item => control.GetItemText(item)).ToArray();
  }

  private static void Bind(ListControl control, IBindingList list) {
    if (control is BindingListBox) {
      ((BindingListBox)control).DataSource = list;
    } else {
      ((BindingComboBox)control).DataSource = list;
    }
  }

  [Theory, MemberData(nameof(Controls))]
  public void ItemsFollowTheBoundList(ListControl control) {
    using (Form form = new Form()) {
      form.Controls.Add(control);
      form.CreateControl();
      MovingList list = new MovingList("a", "b");
      Bind(control, list);
      Assert.Equal(new[] { "a", "b" }, ItemsOf(control));

      list.Add("c");
      list.RemoveAt(0);
      Assert.Equal(new[] { "b", "c" }, ItemsOf(control));
      list[0] = "B";
      // ResetBindings raises a Reset, after which the control is expected to show the replaced
      // "B".
      list.ResetBindings();
      Assert.Equal(new[] { "B", "c" }, ItemsOf(control));

      Bind(control, new MovingList("x"));
      Assert.Equal(new[] { "x" }, ItemsOf(control));
    }
  }

  [Theory, MemberData(nameof(Controls))]
  public void AMovedItemKeepsTheSelection(ListControl control) {
    using (Form form = new Form()) {
      form.Controls.Add(control);
      form.CreateControl();
      MovingList list = new MovingList("a", "b", "c");
      Bind(control, list);
      control.SelectedIndex = 0;

      list.Move(0, 2);
      // After Move(0, 2), "a" sits at index 2, so this lookup gives "a" only if the selection
      // followed it from index 0.
      Assert.Equal("a", list[control.SelectedIndex]);
    }
  }
}
