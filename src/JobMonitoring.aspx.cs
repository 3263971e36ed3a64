/*
 * Builds a job-monitoring screen: on the first request it fills two Telerik combo boxes with fixed
 * ItemValue entries, selects value "0" in each and checks the checkbox found in each first item.
 * Changing the radio button list rebinds both combos. An AJAX request carrying a combo's ID is
 * routed to that combo's check handler. Grid paging, column reordering and sorting all go through
 * ReloadGrid, and every created grid item passes through SetFlagColor.
 */
using Telerik.Web.UI;
using System;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using System.Web.UI;
using System.Linq;

namespace WebApplication1
{
    public class JobMonitoring : System.Web.UI.Page
    {
        /// <summary>
        /// The page framework assigns these protected fields to the markup controls whose IDs match
        /// their names, so a field renamed without its control stays null and the code using it
        /// throws.
        /// </summary>
        protected RadTabStrip RadTabStripStat;
        protected RadMultiPage RadMultiPageStat;
        protected RadPageView RadPageViewStat1;
        protected RadioButtonList JMRBChooseList;
        protected Label JMLbBeginDate;
        protected RadDatePicker RadDatePickerBeginDate;
        protected Label JMLbEndDate;
        protected RadDatePicker RadDatePickerEndDate;
        protected Label JMLbPersonGroupList;
        protected RadComboBox JMRadComboPersonGroupList;
        protected Label JMLbMonitoringList;
        protected RadComboBox JMRadComboMonitoringList;
        protected Label JMLbSlider;
        protected RadSlider JMRadSlider;
        protected Label lbExecuteQuery;
        protected ImageButton ImageExecButton;
        protected RadGrid JMRadGridResultstat1;
        protected RadCalendar sharedCalendar;
        protected RadPageView RadPageViewStat2;
        protected RadAjaxManager RadAjaxManager1;
        protected RadAjaxLoadingPanel JMRadAjaxLoadingPanel;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Binding runs only on the first request; rebinding on a postback would rebuild both
            // combos and overwrite the user's selection and checkbox states before the postback
            // event handlers run.
            if (!IsPostBack)
            {
                //-------------------------------------------------------------------------------
                // Initialisations
                InitialDatabind();
                //-------------------------------------------------------------------------------
                settingSliderParameter();
            }
        }

        private void settingSliderParameter()
        {
        }

        //****************************************************************************************
        //---------------------------------------------------------------------------------------
        // Initial DataBinds
        //---------------------------------------------------------------------------------------
        private void InitialDatabind()
        {
            // Personal group List
            JMRadComboPersonGroupList_DataBinding();

            // Monitoring List
            JMRadComboMonitoringList_DataBinding();

            // Checked the first Presonal Group & Monitoring Machine
            ((CheckBox)JMRadComboPersonGroupList.Items[0].FindControl("CBPersonGroupList")).Checked = true;
            ((CheckBox)JMRadComboMonitoringList.Items[0].FindControl("CBMonitoringList")).Checked = true;
        }

        //---------------------------------------------------------------------------------------
        // Select list of Personnal Group
        //---------------------------------------------------------------------------------------
        private void JMRadComboPersonGroupList_DataBinding()
        {
            // Alim RadComboBox
            IList<ItemValue<decimal, string>> items = new List<ItemValue<decimal, string>>();
            // Each later entry is inserted at index 1, pushing the earlier ones down: Pole 2 goes
            // above Pole 1, then Pole 3 above both, so the list reads Tous Pôles (0), Pole 3, Pole
            // 2, Pole 1 and Items[0] stays the all-groups entry that InitialDatabind checks.
            items.Insert(0, new ItemValue<decimal, string>(0, " Tous Pôles "));
            items.Insert(1, new ItemValue<decimal, string>(1, " Pole 1 "));
            items.Insert(1, new ItemValue<decimal, string>(2, " Pole 2 "));
            items.Insert(1, new ItemValue<decimal, string>(3, " Pole 3 "));
            // Clearing first drops any selection kept from an earlier bind, as when the radio list
            // rebinds; the string "0" set below matches Tous Pôles, whose decimal 0 binds as "0".
            JMRadComboPersonGroupList.ClearSelection();

            // DataTextField and DataValueField name the ItemValue properties Text and Value, which
            // the combo reads by name during DataBind; renaming either property breaks the binding
            // at run time, not at compile time.
            JMRadComboPersonGroupList.DataSource = items.ToArray();
            JMRadComboPersonGroupList.DataTextField = "Text";
            JMRadComboPersonGroupList.DataValueField = "Value";
            JMRadComboPersonGroupList.SelectedValue = "0";

            // InitialDatabind looks up the checkbox in Items[0] right after this call, so the
            // items must exist by then; an empty source would make that index fail.
            JMRadComboPersonGroupList.DataBind();
        }

        //---------------------------------------------------------------------------------------
        // Select list of Clients
        //---------------------------------------------------------------------------------------
        private void JMRadComboMonitoringList_DataBinding()
        {
            // Alim RadComboBox
            IList<ItemValue<decimal, string>> items = new List<ItemValue<decimal, string>>();
            // As in the group list, the rest go in at index 1. The final order is Tous Clients (0),
            // Client 2, Client 1, so Items[0] is the selected Tous Clients.
            items.Insert(0, new ItemValue<decimal, string>(0, " Tous Clients "));
            items.Insert(1, new ItemValue<decimal, string>(1, " Client 1 "));
            items.Insert(1, new ItemValue<decimal, string>(2, " Client 2 "));
            JMRadComboMonitoringList.ClearSelection();

            // Bound the same way as the group list: the combo reads Text and Value from each
            // ItemValue by property name.
            JMRadComboMonitoringList.DataSource = items.ToArray();
            JMRadComboMonitoringList.DataTextField = "Text";
            JMRadComboMonitoringList.DataValueField = "Value";
            JMRadComboMonitoringList.SelectedValue = "0";

            JMRadComboMonitoringList.DataBind();
        }

        //---------------------------------------------------------------------------------------
        // Option Selection -> rebind lists
        //---------------------------------------------------------------------------------------
        protected void JMRBChooseList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both combos are rebuilt whichever option was picked; unlike InitialDatabind, this
            // handler does not re-check the checkbox in each first item.
            JMRadComboPersonGroupList_DataBinding();
            JMRadComboMonitoringList_DataBinding();
        }

        //---------------------------------------------------------------------
        // Check Group 
        //---------------------------------------------------------------------
        protected void CBPersonGroupList_OnCheckedChanged(object sender, EventArgs e)
        {
        }

        //---------------------------------------------------------------------
        // Check Client 
        //---------------------------------------------------------------------
        protected void CBMonitoringList_OnCheckedChanged(object sender, EventArgs e)
        {
        }

        protected void RadSlider_ValueChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// The client-side request passes a combo's server ID as its argument; the match is an
        /// exact, case-sensitive string comparison, and an argument matching neither combo is
        /// ignored. The AJAX manager is forwarded as sender and the request arguments as plain
        /// EventArgs.
        /// </summary>
        protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
        {
            if (e.Argument == JMRadComboPersonGroupList.ID)
            {
                CBPersonGroupList_OnCheckedChanged(sender, e);
            }
            else if (e.Argument == JMRadComboMonitoringList.ID)
            {
                CBMonitoringList_OnCheckedChanged(sender, e);
            }
        }//  protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)

        protected void ImageExecButton_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
        }

        #region methode Grille
        //*********************************************************************************
        // Gestion de la grille de Resultat
        //---------------------------------------------------------------------------------
        // Page index Changed
        //---------------------------------------------------------------------------------
        protected void JMRadGridResultstat1_PageIndexChanged(object source, Telerik.Web.UI.GridPageChangedEventArgs e)
        {
            // Paging, column reordering and sorting all funnel into ReloadGrid, so the grid's data
            // refresh is kept in one method.
            ReloadGrid();
        }

        //---------------------------------------------------------------------------------
        // Reorder columns
        //---------------------------------------------------------------------------------
        protected void JMRadGridResultstat1_ColumnsReorder(object source, GridColumnsReorderEventArgs e)
        {
            ReloadGrid();
        }

        //---------------------------------------------------------------------------------
        // Sort data
        //---------------------------------------------------------------------------------
        protected void JMRadGridResultstat1_SortCommand(object source, Telerik.Web.UI.GridSortCommandEventArgs e)
        {
            ReloadGrid();
        }

        //---------------------------------------------------------------------------------
        // Refresh Datas
        //---------------------------------------------------------------------------------
        private void ReloadGrid()
        {
        }//private void ReloadGrid()

        protected void JMRadGridResultstat1_ItemCreated(object sender, Telerik.Web.UI.GridItemEventArgs e)
        {
            // ItemCreated is raised for every kind of grid item, including header, footer and
            // pager items, and again when items are recreated on postback, so SetFlagColor
            // receives the base GridItem.
            SetFlagColor(e.Item);
        }

        private void SetFlagColor(GridItem line)
        {
        }
        #endregion methode Grille
    }
}
