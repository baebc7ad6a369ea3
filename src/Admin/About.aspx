<%@ Page Title="عنوان سایت" Language="C#" MasterPageFile="~/Admin/Site1.Master" AutoEventWireup="true" CodeBehind="About.aspx.cs" Inherits="MySite.Admin.WebForm6" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>عنوان سایت</h3>
    <asp:Label ID="Label1" runat="server"></asp:Label><br />
    عنوان جدید: <asp:TextBox ID="TextBox1" runat="server" Width="300px"></asp:TextBox>
    <asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="~/Images/button.gif" AlternateText="ثبت" ToolTip="ثبت" OnClick="ImageButton1_Click" /><br />
    <asp:Label ID="lblmsg" runat="server" ForeColor="Green"></asp:Label>
</asp:Content>
