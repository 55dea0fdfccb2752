// Plays the host: lays out the editor's page, loads it and raises the user's picks.
using System;
using System.Linq;
using Sitecore.Web.UI.HtmlControls;

class Program : Sitecore.Support.Shell.Applications.Install.Controls.BehaviourOptionEditor
{
  static void Main(string[] args)
  {
    var page = new Program();
    var list = new Listbox();
    // The headers are the labels args[0] is matched against when the button to click is picked
    // below.
    foreach (string header in new[] { "Overwrite", "Merge", "Skip", "Side-by-Side", "Ask User" })
    {
      page.Controls.Add(new Radiobutton { Header = header });
    }
    // The list is added after the buttons, so it is the page's last list box.
    page.Controls.Add(list);
    // Loading has to come before the check below, because a new list box has no entries.
    page.OnLoad(EventArgs.Empty);
    // The value is set and the change is raised only when args[1] names an entry. An unknown name
    // leaves the merge mode unrecorded.
    if (list.Items.Any(i => i.Value == args[1]))
    {
      list.Value = args[1];
      list.Change();
    }
    // Every button whose header equals args[0] is clicked. A header that matches none clicks
    // nothing.
    foreach (Radiobutton button in page.Controls.OfType<Radiobutton>().Where(b => b.Header == args[0]))
    {
      button.Click();
    }
    Console.WriteLine("Entries: " + string.Join(", ", list.Items.Select(i => i.Value)));
    Console.WriteLine("Item mode: " + page.ItemModeForFix);
    Console.WriteLine("Merge mode: " + page.ItemMergeModeForFix);
  }
}
