/*
 * Stand-in for the VSTO runtime (Microsoft.Office.Tools, Microsoft.Office.Tools.Ribbon), which no
 * registry serves: the add-in base class and the ribbon controls that the add-in uses, and what a
 * host needs to start the add-in as Excel does, fire the ribbon's Load, set an edit box's text,
 * choose a drop-down item and click a button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.Office.Tools
{
    public abstract class AddInBase
    {
        private readonly RibbonFactory ribbonFactory = new RibbonFactory();
        private object hostApplication;

        public event EventHandler Startup;

        protected virtual void Initialize()
        {
        }

        protected T GetHostItem<T>(Type type, string name) => (T)hostApplication;

        protected RibbonFactory GetRibbonFactory() => ribbonFactory;

        protected virtual IRibbonExtension[] CreateRibbonObjects() => new IRibbonExtension[0];

        /// <summary>
        /// For the host: starts the add-in in the given Excel application as Excel does (initialise,
        /// Startup, create the ribbons, fire their Load) and returns its ribbons.
        /// </summary>
        public RibbonBase[] Start(object application)
        {
            hostApplication = application;
            Initialize();
            Startup?.Invoke(this, EventArgs.Empty);
            RibbonBase[] ribbons = CreateRibbonObjects().Cast<RibbonBase>().ToArray();
            foreach (RibbonBase ribbon in ribbons)
                ribbon.PerformLoad();
            return ribbons;
        }
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);

    public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);

    public class RibbonControlEventArgs : EventArgs
    {
    }

    public class RibbonUIEventArgs : EventArgs
    {
    }

    public interface IRibbonExtension
    {
    }

    public class RibbonFactory
    {
        internal readonly List<RibbonBase> ribbons = new List<RibbonBase>();

        public RibbonTab CreateRibbonTab() => new RibbonTab();
        public RibbonGroup CreateRibbonGroup() => new RibbonGroup();
        public RibbonBox CreateRibbonBox() => new RibbonBox();
        public RibbonEditBox CreateRibbonEditBox() => new RibbonEditBox();
        public RibbonLabel CreateRibbonLabel() => new RibbonLabel();
        public RibbonButton CreateRibbonButton() => new RibbonButton();
        public RibbonDropDown CreateRibbonDropDown() => new RibbonDropDown();
        public RibbonDropDownItem CreateRibbonDropDownItem() => new RibbonDropDownItem();
    }

    /// <summary>What every ribbon component has; the layout calls have nothing to do here.</summary>
    public class RibbonComponent
    {
        public string Name { get; set; }
        public string Label { get; set; }
        public string KeyTip { get; set; }
        public object Tag { get; set; }

        /// <summary>The components it holds.</summary>
        public virtual IEnumerable<RibbonComponent> Children => Enumerable.Empty<RibbonComponent>();

        public void SuspendLayout()
        {
        }

        public void ResumeLayout(bool performLayout)
        {
        }

        public void PerformLayout()
        {
        }
    }

    public class RibbonTab : RibbonComponent
    {
        public List<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
        public override IEnumerable<RibbonComponent> Children => Groups;
    }

    public class RibbonGroup : RibbonComponent
    {
        public List<RibbonComponent> Items { get; } = new List<RibbonComponent>();
        public override IEnumerable<RibbonComponent> Children => Items;
    }

    public class RibbonBox : RibbonGroup
    {
    }

    public class RibbonLabel : RibbonComponent
    {
    }

    public class RibbonEditBox : RibbonComponent
    {
        private string text = "";

        /// <summary>"" when empty, also after null is set, as in Office.</summary>
        public string Text
        {
            get => text;
            set => text = value ?? "";
        }
    }

    public class RibbonButton : RibbonComponent
    {
        public System.Drawing.Image Image { get; set; }
        public bool ShowImage { get; set; }

        public event RibbonControlEventHandler Click;

        public void PerformClick() => Click?.Invoke(this, new RibbonControlEventArgs());
    }

    public class RibbonDropDownItem : RibbonComponent
    {
    }

    public class RibbonDropDown : RibbonComponent
    {
        private RibbonDropDownItem selectedItem;

        public List<RibbonDropDownItem> Items { get; } = new List<RibbonDropDownItem>();

        /// <summary>The first item until another is chosen.</summary>
        public RibbonDropDownItem SelectedItem
        {
            get => selectedItem ?? Items.FirstOrDefault();
            set => selectedItem = value;
        }
    }

    public class RibbonBase : System.ComponentModel.Component, IRibbonExtension
    {
        public RibbonBase(RibbonFactory factory)
        {
            Factory = factory;
            factory.ribbons.Add(this);
        }

        public RibbonFactory Factory { get; }
        public string Name { get; set; }
        public string RibbonType { get; set; }
        public List<RibbonTab> Tabs { get; } = new List<RibbonTab>();

        public event RibbonUIEventHandler Load;

        public void PerformLoad() => Load?.Invoke(this, new RibbonUIEventArgs());

        /// <summary>Every component of the ribbon, each followed by those it holds.</summary>
        public IEnumerable<RibbonComponent> AllComponents()
        {
            Stack<RibbonComponent> offen = new Stack<RibbonComponent>(Enumerable.Reverse<RibbonComponent>(Tabs));
            while (offen.Count > 0)
            {
                RibbonComponent komponente = offen.Pop();
                yield return komponente;
                foreach (RibbonComponent kind in komponente.Children.Reverse())
                    offen.Push(kind);
            }
        }

        public void SuspendLayout()
        {
        }

        public void ResumeLayout(bool performLayout)
        {
        }
    }

    public class RibbonCollectionBase
    {
        private readonly RibbonFactory factory;

        public RibbonCollectionBase(RibbonFactory factory)
        {
            this.factory = factory;
        }

        public T GetRibbon<T>() where T : RibbonBase => factory.ribbons.OfType<T>().FirstOrDefault();
    }
}
