<%@ Page Title="Change Password" Language="C#" MasterPageFile="~/SiteMaster.master" AutoEventWireup="true" CodeBehind="ChangePassword.aspx.cs" Inherits="Sample.Web.NonMVC.Account.ChangePassword" %>
<script runat="server">
    // Mono's ChangePassword shows its success view instead of going to SuccessPageUrl by itself.
    void ChangeUserPassword_ChangedPassword(object sender, EventArgs e) { Response.Redirect(ChangeUserPassword.SuccessPageUrl); }
</script>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ChangePassword ID="ChangeUserPassword" runat="server" SuccessPageUrl="~/Account/ChangePasswordSuccess.aspx" OnChangedPassword="ChangeUserPassword_ChangedPassword" />
</asp:Content>
