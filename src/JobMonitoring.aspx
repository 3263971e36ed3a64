<%@ Page Language="C#" MasterPageFile="~/Easyclip.Master" Inherits="WebApplication1.JobMonitoring" Title="Suivi des jobs" EnableEventValidation="false" %>
<%-- Event validation is off: under Mono, a box unticked in the postback whose option change rebinds the lists raises its changed event from the discarded box, which fails validation. --%>
<asp:Content ID="ContentWebSite" ContentPlaceHolderID="CPH_WebSite" runat="server">
    <script type="text/javascript">
        // The group and client check boxes send an AJAX request with their combo's ID.
        function ajaxRequest(argument)
        {
            __doPostBack('<%= RadAjaxManager1.UniqueID %>', argument);
        }
    </script>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    <telerik:RadAjaxLoadingPanel ID="JMRadAjaxLoadingPanel" runat="server" />
    <telerik:RadTabStrip ID="RadTabStripStat" runat="server" />
    <telerik:RadMultiPage ID="RadMultiPageStat" runat="server" ActiveViewIndex="0">
        <telerik:RadPageView ID="RadPageViewStat1" runat="server">
            <asp:RadioButtonList ID="JMRBChooseList" runat="server" AutoPostBack="true" OnSelectedIndexChanged="JMRBChooseList_SelectedIndexChanged">
                <asp:ListItem Selected="True">Option 1</asp:ListItem>
                <asp:ListItem>Option 2</asp:ListItem>
            </asp:RadioButtonList>
            <asp:Label ID="JMLbBeginDate" runat="server" Text="Date de début" />
            <telerik:RadDatePicker ID="RadDatePickerBeginDate" runat="server" SharedCalendarID="sharedCalendar" />
            <asp:Label ID="JMLbEndDate" runat="server" Text="Date de fin" />
            <telerik:RadDatePicker ID="RadDatePickerEndDate" runat="server" SharedCalendarID="sharedCalendar" />
            <asp:Label ID="JMLbPersonGroupList" runat="server" Text="Pôles" />
            <telerik:RadComboBox ID="JMRadComboPersonGroupList" runat="server">
                <ItemTemplate>
                    <asp:CheckBox ID="CBPersonGroupList" runat="server" Text='<%# Container.Text %>' OnCheckedChanged="CBPersonGroupList_OnCheckedChanged" onclick="ajaxRequest('JMRadComboPersonGroupList')" />
                </ItemTemplate>
            </telerik:RadComboBox>
            <asp:Label ID="JMLbMonitoringList" runat="server" Text="Clients" />
            <telerik:RadComboBox ID="JMRadComboMonitoringList" runat="server">
                <ItemTemplate>
                    <asp:CheckBox ID="CBMonitoringList" runat="server" Text='<%# Container.Text %>' OnCheckedChanged="CBMonitoringList_OnCheckedChanged" onclick="ajaxRequest('JMRadComboMonitoringList')" />
                </ItemTemplate>
            </telerik:RadComboBox>
            <asp:Label ID="JMLbSlider" runat="server" Text="Curseur" />
            <telerik:RadSlider ID="JMRadSlider" runat="server" OnValueChanged="RadSlider_ValueChanged" />
            <asp:Label ID="lbExecuteQuery" runat="server" Text="Exécuter" />
            <asp:ImageButton ID="ImageExecButton" runat="server" ImageUrl="~/images/execute.png" OnClick="ImageExecButton_Click" />
            <telerik:RadGrid ID="JMRadGridResultstat1" runat="server" OnPageIndexChanged="JMRadGridResultstat1_PageIndexChanged" OnColumnsReorder="JMRadGridResultstat1_ColumnsReorder" OnSortCommand="JMRadGridResultstat1_SortCommand" OnItemCreated="JMRadGridResultstat1_ItemCreated" />
        </telerik:RadPageView>
        <telerik:RadPageView ID="RadPageViewStat2" runat="server" />
    </telerik:RadMultiPage>
    <telerik:RadCalendar ID="sharedCalendar" runat="server" />
</asp:Content>
