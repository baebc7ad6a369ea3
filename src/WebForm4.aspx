<%@ Page Title="عضویت در سایت" Language="C#" MasterPageFile="~/ClassicMaster.master" AutoEventWireup="true" CodeBehind="WebForm4.aspx.cs" Inherits="MySite.WebForm4" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div class="box">
        <div class="title">عضویت در سایت</div>
        نام کاربری: <asp:TextBox ID="txtuser" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtuser" ErrorMessage="*"></asp:RequiredFieldValidator><br />
        رمز عبور: <asp:TextBox ID="txtpass" runat="server" TextMode="Password"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtpass" ErrorMessage="*"></asp:RequiredFieldValidator><br />
        تکرار رمز عبور: <asp:TextBox ID="txtpass1" runat="server" TextMode="Password"></asp:TextBox>
        <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="txtpass1" ControlToCompare="txtpass" ErrorMessage="تکرار رمز عبور یکسان نیست"></asp:CompareValidator><br />
        ایمیل: <asp:TextBox ID="txtemail" runat="server" dir="ltr"></asp:TextBox>
        <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtemail" ErrorMessage="ایمیل معتبر نیست" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*"></asp:RegularExpressionValidator><br />
        <asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="~/Images/button.gif" AlternateText="عضویت" ToolTip="عضویت" OnClick="ImageButton1_Click" /><br />
        <asp:Label ID="lblerror" runat="server" ForeColor="Red"></asp:Label>
    </div>
</asp:Content>
