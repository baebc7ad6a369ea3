<%@ Page Title="ورود به سایت" Language="C#" MasterPageFile="~/ClassicMaster.master" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="MySite.WebForm3" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div class="box">
        <div class="title">ورود اعضا</div>
        نام کاربری: <asp:TextBox ID="txtuser" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtuser" ErrorMessage="*"></asp:RequiredFieldValidator><br />
        رمز عبور: <asp:TextBox ID="txtpass" runat="server" TextMode="Password"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtpass" ErrorMessage="*"></asp:RequiredFieldValidator><br />
        <asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="~/Images/button.gif" AlternateText="ورود" ToolTip="ورود" OnClick="ImageButton1_Click" /><br />
        <asp:Label ID="lblerror" runat="server" ForeColor="Red"></asp:Label>
        <asp:HyperLink ID="HyperLink2" runat="server" NavigateUrl="~/WebForm4.aspx">عضویت در سایت</asp:HyperLink>
    </div>
</asp:Content>
