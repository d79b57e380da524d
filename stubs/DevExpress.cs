// Stand-in for the DevExpress WinForms controls (XtraBars ribbon, XtraEditors list box), which no
// registry here serves: only the members the program's forms use. The ribbon is a plain control
// that shows nothing; the list box is a WinForms ListBox.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
}

namespace DevExpress.XtraBars
{
    public class BarItem
    {
        public int Id { get; set; }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum ShowPageHeadersMode { Default, Show, Hide, ShowOnMultiplePages }

    public class RibbonForm : Form
    {
        public RibbonControl Ribbon { get; set; }
    }

    public class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; }
    }

    public class RibbonControl : Control, ISupportInitialize
    {
        public RibbonControl()
        {
            ExpandCollapseItem = new BarItem();
            Items = new List<BarItem>();
            Toolbar = new RibbonQuickAccessToolbar();
        }

        public BarItem ExpandCollapseItem { get; private set; }
        public List<BarItem> Items { get; private set; }
        public RibbonQuickAccessToolbar Toolbar { get; private set; }
        public int MaxItemId { get; set; }
        public DevExpress.Utils.DefaultBoolean ShowApplicationButton { get; set; }
        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraEditors
{
    public class ListBoxControl : ListBox
    {
    }
}
