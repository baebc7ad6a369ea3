<%@ Page Title="لوگوی سایت" Language="C#" MasterPageFile="~/Admin/Site1.Master" AutoEventWireup="true" CodeBehind="Image.aspx.cs" Inherits="MySite.Admin.WebForm3" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>لوگوی سایت</h3>
    <asp:Image ID="Image1" runat="server" ImageUrl="~/Master/Css/top.jpg" Width="450px" /><br />
    تصویر لوگو (jpg): <asp:FileUpload ID="FileUpload1" runat="server" />
    <asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="~/Images/button.gif" AlternateText="ثبت" ToolTip="ثبت" OnClick="ImageButton1_Click" /><br />
    <asp:Label ID="lblmsg" runat="server" ForeColor="Red"></asp:Label>
</asp:Content>
