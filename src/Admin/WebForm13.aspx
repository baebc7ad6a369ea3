<%@ Page Title="حذف خبر" Language="C#" MasterPageFile="~/Admin/Site1.Master" AutoEventWireup="true" CodeBehind="WebForm13.aspx.cs" Inherits="MySite.Admin.WebForm13" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>حذف خبر</h3>
    کد خبر: <asp:TextBox ID="TextBox1" runat="server"></asp:TextBox>
    <asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="~/Images/button.gif" AlternateText="حذف" ToolTip="حذف" OnClick="ImageButton1_Click" /><br />
    <asp:Label ID="lblmsg" runat="server" ForeColor="Green"></asp:Label>
    <asp:GridView ID="GridView1" runat="server" CellPadding="4">
    </asp:GridView>
</asp:Content>
