<%@ Page Title="صفحه اصلی مدیریت" Language="C#" MasterPageFile="~/Admin/Site1.Master" AutoEventWireup="true" CodeBehind="WebForm10.aspx.cs" Inherits="MySite.Admin.WebForm10" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>صفحه اصلی مدیریت</h3>
    <p>تنظیمات سایت، اخبار، اعضا و نظرات از فهرست کنار صفحه در دسترس هستند.</p>
</asp:Content>
