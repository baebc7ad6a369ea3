<%@ Page Title="ارسال نظر" Language="C#" MasterPageFile="~/ClassicMaster.master" AutoEventWireup="true" CodeBehind="WebForm15.aspx.cs" Inherits="MySite.WebForm15" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div class="box">
        <asp:Label ID="Label1" runat="server" Text="نظر خود را درباره سایت بنویسید"></asp:Label><br />
        نام و نام خانوادگی: <asp:TextBox ID="txtuser" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtuser" ErrorMessage="*"></asp:RequiredFieldValidator><br />
        <asp:TextBox ID="txtpass" runat="server" TextMode="MultiLine" Rows="6" Width="450px"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtpass" ErrorMessage="*"></asp:RequiredFieldValidator><br />
        <asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="~/Images/button.gif" AlternateText="ثبت" ToolTip="ثبت" OnClick="ImageButton1_Click" />
    </div>
</asp:Content>
