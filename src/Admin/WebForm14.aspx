<%@ Page Title="لینک ها" Language="C#" MasterPageFile="~/Admin/Site1.Master" AutoEventWireup="true" CodeBehind="WebForm14.aspx.cs" Inherits="MySite.Admin.WebForm14" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>لینک ها</h3>
    توضیح لینک: <asp:TextBox ID="TextBox1" runat="server"></asp:TextBox>
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBox1" ErrorMessage="*" ValidationGroup="add"></asp:RequiredFieldValidator><br />
    مسیر لینک: <asp:TextBox ID="TextBox2" runat="server" dir="ltr"></asp:TextBox>
    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TextBox2" ErrorMessage="*" ValidationGroup="add"></asp:RequiredFieldValidator>
    <asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="~/Images/button.gif" AlternateText="افزودن" ToolTip="افزودن" ValidationGroup="add" OnClick="ImageButton1_Click" /><br />
    کد لینک برای حذف: <asp:TextBox ID="TextBox3" runat="server"></asp:TextBox>
    <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="TextBox3" ErrorMessage="*" ValidationGroup="delete"></asp:RequiredFieldValidator>
    <asp:Button ID="Button1" runat="server" Text="حذف" ValidationGroup="delete" OnClick="Button1_Click" />
    <asp:GridView ID="GridView1" runat="server" CellPadding="4">
    </asp:GridView>
</asp:Content>
