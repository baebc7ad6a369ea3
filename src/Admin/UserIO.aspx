<%@ Page Title="ورود و خروج کاربران" Language="C#" MasterPageFile="~/Admin/Site1.Master" AutoEventWireup="true" CodeBehind="UserIO.aspx.cs" Inherits="MySite.Admin.WebForm12" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>ورود و خروج کاربران</h3>
    <asp:GridView ID="GridView1" runat="server" CellPadding="4">
    </asp:GridView>
</asp:Content>
