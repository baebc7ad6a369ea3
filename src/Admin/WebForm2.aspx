<%@ Page Title="ارسال ایمیل به اعضا" Language="C#" MasterPageFile="~/Admin/Site1.Master" AutoEventWireup="true" CodeBehind="WebForm2.aspx.cs" Inherits="MySite.Admin.WebForm2" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>ارسال ایمیل به اعضا</h3>
    <asp:TextBox ID="txtresiver" runat="server" ReadOnly="True" Width="300px" OnTextChanged="txtresiver_TextChanged"></asp:TextBox>
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="DropDownList1" ErrorMessage="عضوی برای ارسال نیست"></asp:RequiredFieldValidator><br />
    گیرندگان: <asp:DropDownList ID="DropDownList1" runat="server"></asp:DropDownList><br />
    موضوع: <asp:TextBox ID="txtsubject" runat="server" Width="300px"></asp:TextBox>
    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtsubject" ErrorMessage="*"></asp:RequiredFieldValidator><br />
    <asp:TextBox ID="txtnote" runat="server" TextMode="MultiLine" Rows="8" Width="500px"></asp:TextBox>
    <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtnote" ErrorMessage="*"></asp:RequiredFieldValidator><br />
    <asp:Button ID="Button1" runat="server" Text="ارسال به همه اعضا" OnClick="Button1_Click" />
</asp:Content>
