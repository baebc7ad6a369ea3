<%@ Page Title="مجموعه های خبری" Language="C#" MasterPageFile="~/Admin/Site1.Master" AutoEventWireup="true" CodeBehind="WebForm15.aspx.cs" Inherits="MySite.Admin.WebForm15" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>مجموعه های خبری</h3>
    <asp:Label ID="Label1" runat="server" ForeColor="Green"></asp:Label><br />
    کد مجموعه: <asp:DropDownList ID="DropDownList1" runat="server">
        <asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem>
        <asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem>
        <asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem>
    </asp:DropDownList>
    نام مجموعه: <asp:TextBox ID="TextBox1" runat="server"></asp:TextBox>
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBox1" ErrorMessage="*" ValidationGroup="add"></asp:RequiredFieldValidator>
    <asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="~/Images/button.gif" AlternateText="افزودن" ToolTip="افزودن" ValidationGroup="add" OnClick="ImageButton1_Click" /><br />
    کد مجموعه برای حذف: <asp:TextBox ID="TextBox3" runat="server"></asp:TextBox>
    <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="TextBox3" ErrorMessage="*" ValidationGroup="delete"></asp:RequiredFieldValidator>
    <asp:Button ID="Button1" runat="server" Text="حذف" ValidationGroup="delete" OnClick="Button1_Click" />
    <asp:GridView ID="GridView1" runat="server" CellPadding="4">
    </asp:GridView>
</asp:Content>
