<%@ Page Title="ارسال خبر" Language="C#" MasterPageFile="~/ClassicMaster.master" AutoEventWireup="true" CodeBehind="NewsPage.aspx.cs" Inherits="MySite.WebForm6" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div class="box">
        مجموعه: <asp:DropDownList ID="DropDownList1" runat="server"></asp:DropDownList>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="DropDownList1" ErrorMessage="ابتدا یک مجموعه خبری بسازید"></asp:RequiredFieldValidator><br />
        عنوان خبر: <asp:TextBox ID="subject" runat="server" Width="400px"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="subject" ErrorMessage="*"></asp:RequiredFieldValidator><br />
        <asp:TextBox ID="TextBox1" runat="server" TextMode="MultiLine" Rows="10" Width="500px"></asp:TextBox><br />
        <asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="~/Images/button.gif" AlternateText="ثبت" ToolTip="ثبت" OnClick="ImageButton1_Click" /><br />
        <asp:Label ID="lblmsg" runat="server" ForeColor="Green"></asp:Label>
    </div>
</asp:Content>
