// Stand-in for the Telerik UI for ASP.NET AJAX controls, which no registry here serves. Each
// control has only the members that the site's pages use, written from those callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    //---------------------------------------------------------------------------------------
    // Plain controls
    //---------------------------------------------------------------------------------------
    public class RadScriptManager : Control
    {
    }

    /// <summary>
    /// RadTabStrip has no members and renders as an empty span, unlike Telerik's tab strip, which
    /// holds a Tabs collection and renders those tabs.
    /// </summary>
    public class RadTabStrip : WebControl
    {
    }

    public class RadMultiPage : MultiView
    {
    }

    public class RadPageView : View
    {
    }

    public class RadCalendar : WebControl
    {
    }

    public class RadAjaxLoadingPanel : Panel
    {
    }

    public class RadDatePicker : TextBox
    {
        public string SharedCalendarID { get; set; }
    }

    //---------------------------------------------------------------------------------------
    // Combo box: one item per data item, each holding an instance of the item template
    //---------------------------------------------------------------------------------------
    public class RadComboBoxItem : WebControl, INamingContainer
    {
        public RadComboBoxItem() : base(HtmlTextWriterTag.Div)
        {
        }

        public string Text
        {
            get { return (string)ViewState["Text"]; }
            set { ViewState["Text"] = value; }
        }

        public string Value
        {
            get { return (string)ViewState["Value"]; }
            set { ViewState["Value"] = value; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute("data-value", Value);
            base.AddAttributesToRender(writer);
        }
    }

    public class RadComboBox : CompositeDataBoundControl
    {
        private List<RadComboBoxItem> items = new List<RadComboBoxItem>();

        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(RadComboBoxItem))]
        public ITemplate ItemTemplate { get; set; }

        public string DataTextField { get; set; }

        public string DataValueField { get; set; }

        /// <summary>
        /// Items is a plain List here, not Telerik's RadComboBoxItemCollection, so adding an item
        /// to it creates no child control.
        /// </summary>
        public List<RadComboBoxItem> Items
        {
            get
            {
                EnsureChildControls();
                return items;
            }
        }

        /// <summary>
        /// The selected item is the one with this value, so a value set before DataBind selects
        /// its item once the items exist.
        /// </summary>
        public string SelectedValue
        {
            get { return (string)ViewState["SelectedValue"]; }
            set { ViewState["SelectedValue"] = value; }
        }

        public void ClearSelection()
        {
            SelectedValue = null;
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        protected override int CreateChildControls(IEnumerable dataSource, bool dataBinding)
        {
            items.Clear();
            foreach (object data in dataSource)
            {
                RadComboBoxItem item = new RadComboBoxItem();
                item.ID = "i" + items.Count;
                ItemTemplate.InstantiateIn(item);
                Controls.Add(item);
                if (dataBinding)
                {
                    item.Text = DataBinder.GetPropertyValue(data, DataTextField, null);
                    item.Value = DataBinder.GetPropertyValue(data, DataValueField, null);
                    item.DataBind();
                }
                items.Add(item);
            }
            return items.Count;
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            RadComboBoxItem selected = Items.Find(item => item.Value == SelectedValue);
            writer.RenderBeginTag(HtmlTextWriterTag.Span);
            writer.WriteEncodedText(selected == null ? "" : selected.Text);
            writer.RenderEndTag();
            base.RenderContents(writer);
        }
    }

    //---------------------------------------------------------------------------------------
    // AJAX manager: a postback aimed at it raises AjaxRequest with the posted argument
    //---------------------------------------------------------------------------------------
    public class AjaxRequestEventArgs : EventArgs
    {
        public AjaxRequestEventArgs(string argument)
        {
            Argument = argument;
        }

        public string Argument { get; private set; }
    }

    public class RadAjaxManager : Control, IPostBackEventHandler
    {
        public event EventHandler<AjaxRequestEventArgs> AjaxRequest;

        protected override void OnPreRender(EventArgs e)
        {
            // Makes the page emit __doPostBack, which the client script calls with this control.
            Page.ClientScript.GetPostBackEventReference(this, "");
            base.OnPreRender(e);
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            if (AjaxRequest != null)
            {
                AjaxRequest(this, new AjaxRequestEventArgs(eventArgument));
            }
        }
    }

    //---------------------------------------------------------------------------------------
    // Slider: raises ValueChanged when its posted value changes
    //---------------------------------------------------------------------------------------
    public class RadSlider : WebControl, IPostBackDataHandler
    {
        public event EventHandler ValueChanged;

        /// <summary>
        /// Value is a string here that defaults to "0", and the slider renders as one HTML range
        /// input; Telerik's RadSlider.Value is a decimal.
        /// </summary>
        public string Value
        {
            get { return (string)ViewState["Value"] ?? "0"; }
            set { ViewState["Value"] = value; }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Input; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "range");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, Value);
            base.AddAttributesToRender(writer);
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            if (posted == null || posted == Value)
            {
                return false;
            }
            Value = posted;
            return true;
        }

        public void RaisePostDataChangedEvent()
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, EventArgs.Empty);
            }
        }
    }

    //---------------------------------------------------------------------------------------
    // Grid: raises ItemCreated for each item it creates, and its commands when posted back
    //---------------------------------------------------------------------------------------
    public class GridItem : TableRow
    {
    }

    public class GridItemEventArgs : EventArgs
    {
        public GridItemEventArgs(GridItem item)
        {
            Item = item;
        }

        public GridItem Item { get; private set; }
    }

    /// <summary>
    /// This carries no page index, unlike Telerik's GridPageChangedEventArgs, which gives
    /// NewPageIndex.
    /// </summary>
    public class GridPageChangedEventArgs : EventArgs
    {
    }

    public class GridSortCommandEventArgs : EventArgs
    {
    }

    public class GridColumnsReorderEventArgs : EventArgs
    {
    }

    public class RadGrid : WebControl, IPostBackEventHandler
    {
        public event EventHandler<GridItemEventArgs> ItemCreated;
        public event EventHandler<GridPageChangedEventArgs> PageIndexChanged;
        public event EventHandler<GridSortCommandEventArgs> SortCommand;
        public event EventHandler<GridColumnsReorderEventArgs> ColumnsReorder;

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Table; }
        }

        /// <summary>
        /// This grid never binds data, so ItemCreated fires once, for this header; Telerik's
        /// RadGrid raises it for each item of its table views, data rows included.
        /// </summary>
        protected override void CreateChildControls()
        {
            // With no data source the header is the only item.
            GridItem header = new GridItem();
            Controls.Add(header);
            if (ItemCreated != null)
            {
                ItemCreated(this, new GridItemEventArgs(header));
            }
        }

        /// <summary>
        /// The posted argument names the command: Page, Sort or ColumnsReorder.
        /// </summary>
        public void RaisePostBackEvent(string eventArgument)
        {
            if (eventArgument == "Page" && PageIndexChanged != null)
            {
                PageIndexChanged(this, new GridPageChangedEventArgs());
            }
            else if (eventArgument == "Sort" && SortCommand != null)
            {
                SortCommand(this, new GridSortCommandEventArgs());
            }
            else if (eventArgument == "ColumnsReorder" && ColumnsReorder != null)
            {
                ColumnsReorder(this, new GridColumnsReorderEventArgs());
            }
        }
    }
}
