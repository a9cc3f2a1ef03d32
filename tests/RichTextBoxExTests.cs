/*
 * Tests RichTextBoxEx on a created control: its OLE and Text Object Model interfaces come back
 * non-null, and PrintPage, called once with true and once with false, reports where printing would
 * continue before PrintEnd is called.
 */
using System.Drawing;
using System.Drawing.Printing;
using Privivio.Forms;
using Privivio.Forms.TextObjectModel;
using Xunit;

public class RichTextBoxExTests {
  [Fact]
  public void OleAndTextObjectModelInterfacesComeFromTheControl() {
    using (RichTextBoxEx box = new RichTextBoxEx()) {
      box.CreateControl();
      IRichEditOle richEditOle = box.RichEditOle;
      Assert.NotNull(richEditOle);
      // A new, empty box holds no embedded objects.
      Assert.Equal(0, richEditOle.GetObjectCount());
      Assert.NotNull(box.TextDocument);
    }
  }

  [Fact]
  public void PrintPageReturnsTheNextCharacterAndPrintEndFreesTheCache() {
    using (RichTextBoxEx box = new RichTextBoxEx())
    using (Bitmap page = new Bitmap(850, 1100))
    using (Graphics graphics = Graphics.FromImage(page)) {
      box.Text = "A page of notes.";
      box.CreateControl();
      PrintPageEventArgs args = new PrintPageEventArgs(graphics, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), null);
      // The margin area is 650 by 900 pixels on an 850 by 1100 page; the short text fits, so the
      // next character is the text length and nothing remains.
      Assert.Equal(box.TextLength, box.PrintPage(args, true, 0, box.TextLength));
      Assert.Equal(box.TextLength, box.PrintPage(args, false, 0, box.TextLength));
      box.PrintEnd();
    }
  }
}
