<%@ Page Title="متن ایمیل عضویت" Language="C#" MasterPageFile="~/Admin/Site1.Master" AutoEventWireup="true" CodeBehind="mailmsg.aspx.cs" Inherits="MySite.Admin.WebForm7" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>متن ایمیل عضویت</h3>
    <asp:Label ID="Label1" runat="server"></asp:Label><br />
    متن جدید:<br /><asp:TextBox ID="TextBox1" runat="server" TextMode="MultiLine" Rows="6" Width="400px"></asp:TextBox><br />
    <asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="~/Images/button.gif" AlternateText="ثبت" ToolTip="ثبت" OnClick="ImageButton1_Click" /><br />
    <asp:Label ID="lblmsg" runat="server" ForeColor="Green"></asp:Label>
</asp:Content>
