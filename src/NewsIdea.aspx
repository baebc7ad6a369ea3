<%@ Page Title="نظرات خبر" Language="C#" MasterPageFile="~/ClassicMaster.master" AutoEventWireup="true" CodeBehind="NewsIdea.aspx.cs" Inherits="MySite.WebForm13" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div class="box">
        نام: <asp:TextBox ID="TextBox1" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBox1" ErrorMessage="*"></asp:RequiredFieldValidator><br />
        نظر: <asp:TextBox ID="TextBox2" runat="server" TextMode="MultiLine" Rows="5" Width="400px"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TextBox2" ErrorMessage="*"></asp:RequiredFieldValidator><br />
        <asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="~/Images/button.gif" AlternateText="ثبت" ToolTip="ثبت" OnClick="ImageButton1_Click" />
    </div>
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" Width="100%">
        <Columns>
            <asp:BoundField DataField="username" HeaderText="نام" />
            <asp:BoundField DataField="note" HeaderText="نظر" HtmlEncode="False" />
            <asp:BoundField DataField="now" HeaderText="تاریخ" />
        </Columns>
    </asp:GridView>
</asp:Content>
