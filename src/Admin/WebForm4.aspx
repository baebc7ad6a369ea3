<%@ Page Title="پس زمینه سایت" Language="C#" MasterPageFile="~/Admin/Site1.Master" AutoEventWireup="true" CodeBehind="WebForm4.aspx.cs" Inherits="MySite.Admin.WebForm4" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>پس زمینه سایت</h3>
    <asp:Image ID="Image1" runat="server" ImageUrl="~/Master/Css/Body.jpg" Width="200px" /><br />
    تصویر پس زمینه (jpg، حداکثر 100 کیلو بایت): <asp:FileUpload ID="FileUpload1" runat="server" />
    <asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="~/Images/button.gif" AlternateText="ثبت" ToolTip="ثبت" OnClick="ImageButton1_Click" /><br />
    <asp:Label ID="lblmsg" runat="server" ForeColor="Red"></asp:Label>
</asp:Content>
