<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CPanel.aspx.cs" Inherits="MySite.CPanel" %>

<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta charset="utf-8" />
    <title>ورود به بخش مدیریت</title>
</head>
<body dir="rtl" style="font-family: Tahoma; font-size: 9pt">
    <form id="form1" runat="server">
    <div style="width: 400px; margin: 40px auto; border: 1px solid #9fb4cc; padding: 10px; background-color: #f4f7fb">
        <asp:Image ID="Image1" runat="server" ImageUrl="~/Master/Css/top.jpg" Width="380px" /><br />
        <b>ورود به بخش مدیریت</b><br />
        نام کاربری: <asp:TextBox ID="txtuser" runat="server"></asp:TextBox><br />
        رمز عبور: <asp:TextBox ID="txtpass" runat="server" TextMode="Password"></asp:TextBox><br />
        <asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="~/Images/button.gif" AlternateText="ورود" ToolTip="ورود" OnClick="ImageButton1_Click" /><br />
        <asp:Label ID="lblerror" runat="server" ForeColor="Red"></asp:Label>
    </div>
    </form>
</body>
</html>
