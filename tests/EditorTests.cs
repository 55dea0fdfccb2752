/*
 * These tests run as the editor page itself. Each one builds its own controls on the page, calls
 * OnLoad, then raises a click or a change and reads the mode back through ItemModeForFix or
 * ItemMergeModeForFix. The last test writes view state directly to check the Undefined default and
 * the failure on an unknown name.
 */
using System;
using System.Linq;
using System.Web.UI;
using Sitecore.Install.Utils;
using Sitecore.Web.UI.HtmlControls;
using Xunit;

public class EditorTests : Sitecore.Support.Shell.Applications.Install.Controls.BehaviourOptionEditor
{
  /// <summary>
  /// xUnit makes a new instance for each test, so controls and view state never carry over between
  /// tests.
  /// </summary>
  [Fact]
  public void PageButtonClickRecordsItemMode()
  {
    var panel = new Control();
    var skip = new Radiobutton { Header = "Skip" };
    // The button sits inside a panel, so this checks that buttons nested below the page's direct
    // children are still wired.
    Controls.Add(panel);
    panel.Controls.Add(new Radiobutton { Header = "Overwrite" });
    panel.Controls.Add(skip);
    OnLoad(EventArgs.Empty);
    skip.Click();
    Assert.Equal(InstallMode.Skip, ItemModeForFix);
  }

  [Fact]
  public void LastPageListGetsEntriesAndRecordsChange()
  {
    var first = new Listbox();
    var last = new Listbox();
    Controls.Add(first);
    Controls.Add(last);
    OnLoad(EventArgs.Empty);
    Assert.Empty(first.Items);
    Assert.Equal(new[] { "Clear", "Append", "Merge" }, last.Items.Select(i => i.Value));
    last.Value = "Append";
    last.Change();
    Assert.Equal(MergeMode.Append, ItemMergeModeForFix);
  }

  [Fact]
  public void ReadBackIsUndefinedUntilRecordedAndThrowsOnUnknownName()
  {
    OnLoad(EventArgs.Empty);
    Assert.Equal(InstallMode.Undefined, ItemModeForFix);
    Assert.Equal(MergeMode.Undefined, ItemMergeModeForFix);
    // This writes an unknown name straight under the view state key that holds the merge mode.
    ViewState["__ItemMergeMode"] = "Bogus";
    Assert.Throws<ArgumentException>(() => ItemMergeModeForFix);
  }
}
