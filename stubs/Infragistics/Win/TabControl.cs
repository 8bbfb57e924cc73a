// Stands in for the Infragistics WinForms controls: the tab control of
// Infragistics.Win.UltraWinTabControl, built on a System.Windows.Forms TabControl. Each UltraTab
// shows its UltraTabPageControl as a tab page.
namespace Infragistics.Win.UltraWinTabControl
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Windows.Forms;

    public enum ViewStyle { Default, Office2007 }

    public enum UltraTabControlStyle { Default, Wizard, NotePageFlat, PropertyPage2003, Office2007Ribbon }

    public class SelectedTabChangedEventArgs : EventArgs
    {
    }

    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

    public class UltraTabPageControl : TabPage
    {
        public UltraTab Tab { get; internal set; }
    }

    /// <summary>Holds controls shown on every page; kept by the tab control, not shown as a tab.</summary>
    public class UltraTabSharedControlsPage : Panel
    {
    }

    public class UltraTab
    {
        private UltraTabPageControl tabPage;
        private string text;

        internal UltraTabControl Owner { get; set; }

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                if (tabPage != null)
                {
                    tabPage.Text = value;
                }
            }
        }

        public UltraTabPageControl TabPage
        {
            get { return tabPage; }
            set
            {
                tabPage = value;
                if (value != null)
                {
                    value.Tab = this;
                    value.Text = text;
                }

                Owner?.ShowTabs();
            }
        }

        public string ForceApplyResources { get; set; }

        /// <summary>Whether the tab is shown; a hidden tab's page leaves the tab control.</summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                Owner?.ShowTabs();
            }
        }

        private bool visible = true;

        public bool Selected
        {
            get { return Owner != null && Owner.SelectedTab == this; }
            set
            {
                if (value && Owner != null)
                {
                    Owner.SelectedTab = this;
                }
            }
        }
    }

    public class UltraTabsCollection : Collection<UltraTab>
    {
        private readonly UltraTabControl owner;

        internal UltraTabsCollection(UltraTabControl owner)
        {
            this.owner = owner;
        }

        public void AddRange(UltraTab[] tabs)
        {
            foreach (var tab in tabs)
            {
                Items.Add(tab);
                tab.Owner = owner;
            }

            owner.ShowTabs();
        }

        protected override void InsertItem(int index, UltraTab item)
        {
            base.InsertItem(index, item);
            item.Owner = owner;
            owner.ShowTabs();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
            owner.ShowTabs();
        }
    }

    public class UltraTabControl : TabControl, ISupportInitialize
    {
        public UltraTabControl()
        {
            Tabs = new UltraTabsCollection(this);
        }

        public event SelectedTabChangedEventHandler SelectedTabChanged;

        public UltraTabsCollection Tabs { get; }

        public UltraTabSharedControlsPage SharedControlsPage { get; set; }

        public new UltraTab SelectedTab
        {
            get { return (base.SelectedTab as UltraTabPageControl)?.Tab; }
            set
            {
                if (value?.TabPage != null)
                {
                    base.SelectedTab = value.TabPage;
                }
            }
        }

        /// <summary>
        /// Style, ViewStyle and TabButtonStyle are only kept here. The tabs are drawn as plain
        /// WinForms tabs whatever their values, while the real control draws them in the chosen
        /// style.
        /// </summary>
        public UltraTabControlStyle Style { get; set; }

        public ViewStyle ViewStyle { get; set; }

        public UIElementButtonStyle TabButtonStyle { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            ShowTabs();
        }

        /// <summary>Shows the pages of the tabs, in the order of Tabs.</summary>
        internal void ShowTabs()
        {
            var selected = base.SelectedTab;
            TabPages.Clear();
            foreach (var tab in Tabs)
            {
                if (tab.TabPage != null && tab.Visible)
                {
                    TabPages.Add(tab.TabPage);
                }
            }

            if (selected != null && TabPages.Contains(selected))
            {
                base.SelectedTab = selected;
            }
        }

        protected override Control.ControlCollection CreateControlsInstance()
        {
            return new TabControlCollection(this);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedTabChanged?.Invoke(this, new SelectedTabChangedEventArgs());
        }

        /// <summary>Takes the shared controls page aside; tab pages go in as usual.</summary>
        private sealed class TabControlCollection : TabControl.ControlCollection
        {
            private readonly UltraTabControl owner;

            public TabControlCollection(UltraTabControl owner) : base(owner)
            {
                this.owner = owner;
            }

            public override void Add(Control value)
            {
                // The shared page is only stored in SharedControlsPage and never becomes a child
                // control, so in this stub its controls show on no tab. The real control shows
                // them on every tab.
                if (value is UltraTabSharedControlsPage page)
                {
                    owner.SharedControlsPage = page;
                    return;
                }

                base.Add(value);
            }
        }
    }
}
