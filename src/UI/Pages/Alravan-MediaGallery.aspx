<%@ Page Language="C#" MasterPageFile="~/Site.master" Src="Alravan-MediaGallery.aspx.cs" Inherits="UI_Pages_Alravan_MediaGallery" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:DataList ID="rptgallery" runat="server">
        <ItemTemplate>
            <asp:ImageButton runat="server" ImageUrl='<%# Eval("ImageUrl") %>' EventId='<%# Eval("EventId") %>' OnClick="btnpopup_click" />
            <%# Eval("EventName") %>
        </ItemTemplate>
    </asp:DataList>
</asp:Content>
