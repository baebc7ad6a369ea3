<%@ Page Title="کتاب" Language="C#" MasterPageFile="~/Admin/Site1.Master" AutoEventWireup="true" CodeBehind="Book.aspx.cs" Inherits="MySite.Admin.WebForm17" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>کتاب</h3>
    <asp:FileUpload ID="FileUpload1" runat="server" />
</asp:Content>
