<%@ Page Title="پروفایل کاربری" Language="C#" MasterPageFile="~/ClassicMaster.master" AutoEventWireup="true" CodeBehind="ProfileWeb.aspx.cs" Inherits="MySite.WebForm10" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div class="box">
        <div class="title">پروفایل کاربری</div>
        <asp:Image ID="Image7" runat="server" ImageUrl="~/Images/news.jpg" Width="100px" /><br />
        <asp:Label ID="Label1" runat="server" Text="تصویر (jpg):"></asp:Label> <asp:FileUpload ID="FileUpload1" runat="server" /><br />
        <asp:Label ID="lblmsg" runat="server" ForeColor="Red"></asp:Label><br />
        نام کاربری: <asp:TextBox ID="txtusername" runat="server" ReadOnly="True"></asp:TextBox><br />
        ایمیل: <asp:TextBox ID="txtemail" runat="server" ReadOnly="True" dir="ltr"></asp:TextBox><br />
        تلفن همراه: <asp:TextBox ID="txtmobil" runat="server" dir="ltr"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtmobil" ErrorMessage="*" ValidationGroup="profile"></asp:RequiredFieldValidator><br />
        نام خانوادگی: <asp:TextBox ID="txtfamily" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtfamily" ErrorMessage="*" ValidationGroup="profile"></asp:RequiredFieldValidator><br />
        <asp:ImageButton ID="ImageButton2" runat="server" ImageUrl="~/Images/button.gif" AlternateText="ذخیره" ToolTip="ذخیره" ValidationGroup="profile" OnClick="ImageButton2_Click" />
    </div>
    <div class="box">
        <div class="title">تغییر رمز عبور</div>
        رمز فعلی: <asp:TextBox ID="oldpass" runat="server" TextMode="Password"></asp:TextBox>
        <asp:Label ID="checkpass" runat="server" ForeColor="Red" Visible="False"></asp:Label><br />
        رمز جدید: <asp:TextBox ID="newpass" runat="server" TextMode="Password"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="newpass" ErrorMessage="*" ValidationGroup="pass"></asp:RequiredFieldValidator>
        <asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="newpass" Type="String" MinimumValue="0" MaximumValue="zzzzzzzzzzzzzzzzzzzz" ErrorMessage="رمز عبور با حرف یا عدد لاتین آغاز شود" ValidationGroup="pass"></asp:RangeValidator><br />
        تکرار رمز جدید: <asp:TextBox ID="treypass" runat="server" TextMode="Password"></asp:TextBox>
        <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="treypass" ControlToCompare="newpass" ErrorMessage="تکرار رمز یکسان نیست" ValidationGroup="pass"></asp:CompareValidator><br />
        <asp:Button ID="Button1" runat="server" Text="تغییر رمز" ValidationGroup="pass" OnClick="Button1_Click" />
    </div>
</asp:Content>
