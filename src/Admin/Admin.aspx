<%@ Page Title="مدیریت سایت" Language="C#" MasterPageFile="~/Admin/Site1.Master" AutoEventWireup="true" CodeBehind="Admin.aspx.cs" Inherits="MySite.Admin.WebForm1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>به بخش مدیریت سایت خوش آمدید</h3>
    <p>برای مدیریت هر بخش، آن را از فهرست کنار صفحه انتخاب کنید.</p>
</asp:Content>
