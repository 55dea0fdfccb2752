// A plain stand-in for the host's types that src/ uses; it is not the host.
using System;
using System.Linq;
using System.Web.UI;
using Sitecore.Install.Utils;
using Sitecore.Web.UI.HtmlControls;

namespace Sitecore
{
  public static class StringUtil
  {
    public static string GetString(object value, string defaultValue)
    {
      string text = Convert.ToString(value);
      return string.IsNullOrEmpty(text) ? defaultValue : text;
    }
  }
}

namespace Sitecore.Diagnostics { }
namespace Sitecore.Text { }
namespace Sitecore.Web.UI.XamlSharp.Xaml { }
namespace Sitecore.Shell.Applications.Install.Dialogs.ConfigureBehaviourOptions { }

namespace Sitecore.Install.Utils
{
  public enum InstallMode { Undefined, Overwrite, Merge, Skip, SideBySide }
  public enum MergeMode { Undefined, Clear, Append, Merge }
}

namespace Sitecore.Web.UI.HtmlControls
{
  public class Radiobutton : Control
  {
    public string Header { get; set; }
    public event EventHandler OnClick;

    public void Click()
    {
      OnClick?.Invoke(this, EventArgs.Empty);
    }
  }

  public class Listbox : Control
  {
    public string Value { get; set; }
    public event EventHandler OnChange;
    public ListItem[] Items => Controls.OfType<ListItem>().ToArray();

    public void Change()
    {
      OnChange?.Invoke(this, EventArgs.Empty);
    }
  }

  public class ListItem : Control
  {
    public string Value { get; set; }
  }
}

namespace Sitecore.Shell.Applications.Install.Controls
{
  public class BehaviourOptionEditor : Control
  {
    protected Radiobutton OverwriteItems, MergeItems, SkipItems, SideBySideItems, AskUser;
    protected Listbox MergeOptions = new Listbox();

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      foreach (MergeMode mode in Enum.GetValues(typeof(MergeMode)))
      {
        if (mode != MergeMode.Undefined)
        {
          MergeOptions.Controls.Add(new ListItem { Value = mode.ToString() });
        }
      }
    }

    protected void OptionChanged(object sender, EventArgs e)
    {
      if (sender == MergeOptions)
      {
        ViewState["__ItemMergeMode"] = MergeOptions.Value;
        return;
      }
      InstallMode mode = sender == OverwriteItems ? InstallMode.Overwrite
        : sender == MergeItems ? InstallMode.Merge
        : sender == SkipItems ? InstallMode.Skip
        : sender == SideBySideItems ? InstallMode.SideBySide
        : InstallMode.Undefined;
      ViewState["__ItemMode"] = mode.ToString();
    }
  }
}
