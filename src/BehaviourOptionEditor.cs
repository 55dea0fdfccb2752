/*
 * Extends the installer's behaviour-option editor so that, after the base load, the radio buttons
 * and list box found anywhere in its control tree are bound to the inherited option fields and
 * wired to OptionChanged. Radio buttons are matched by their header text. The list box found
 * receives the existing merge option items and replaces MergeOptions. Two properties read the item
 * merge mode and item install mode back from view state.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sitecore;
using Sitecore.Diagnostics;
using Sitecore.Install.Utils;
using Sitecore.Shell.Applications.Install.Dialogs.ConfigureBehaviourOptions;
using Sitecore.Web.UI.HtmlControls;
using System.Web;
using Sitecore.Text;
using Sitecore.Web;
using Sitecore.Web.UI.XamlSharp.Xaml;
using System.Web.UI;

namespace Sitecore.Support.Shell.Applications.Install.Controls
{
  public class BehaviourOptionEditor : Sitecore.Shell.Applications.Install.Controls.BehaviourOptionEditor
  {
    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      List<Radiobutton> rbuttons = new List<Radiobutton>();
      FindRadiobuttons( this, rbuttons);
      foreach( var rbutton in rbuttons)
      {
        // Every radio button found gets the handler, including ones whose header matches no case
        // below.
        rbutton.OnClick += OptionChanged;
        switch (rbutton.Header)
        {
          case "Overwrite":
            this.OverwriteItems = rbutton;
            break;
          case "Merge":
            this.MergeItems = rbutton;
            break;
          case "Skip":
            this.SkipItems = rbutton;
            break;
          case "Side-by-Side":
            this.SideBySideItems = rbutton;
            break;
          case "Ask User":
            AskUser = rbutton;
            break;
        }
      }
      // If the search finds no list box, this new empty one stays and becomes MergeOptions.
      Listbox lbox = new Listbox();
      FindListbox(this, ref lbox);
      lbox.OnChange += OptionChanged;
      foreach (ListItem li in MergeOptions.Items)
      {
        lbox.Controls.Add(li);
      }
      MergeOptions = lbox;

    }
     protected virtual void FindRadiobuttons(Control control, List<Radiobutton> rbuttons)
    {
      // Recursion stops at a radio button, so its own children are not searched.
      if (control is Radiobutton)
      {
        rbuttons.Add(control as Radiobutton);
        return;
      }
      foreach (Control child in control.Controls)
      {
        FindRadiobuttons(child, rbuttons);
      }
    }
    protected virtual void FindListbox(Control control, ref Listbox lbox)
    {
      if (control is Listbox)
      {
        // The search does not stop after a match, so with several list boxes the last one in
        // depth-first order is kept.
        lbox = control as Listbox;
        return;
      }
      foreach (Control child in control.Controls)
      {
        FindListbox(child, ref lbox);
      }
    }

    protected MergeMode ItemMergeModeForFix
    {
      get
      {
        // Missing view state falls back to the name of Undefined, and Enum.Parse throws on text
        // that names no member.
        string text = StringUtil.GetString(ViewState["__ItemMergeMode"], MergeMode.Undefined.ToString());
        return (MergeMode)Enum.Parse(typeof(MergeMode), text);
      }
    }
    protected InstallMode ItemModeForFix
    {
      get
      {
        string text = StringUtil.GetString(ViewState["__ItemMode"], InstallMode.Undefined.ToString());
        return (InstallMode)Enum.Parse(typeof(InstallMode), text);
      }
    }
  }
}
