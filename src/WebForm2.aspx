<%@ Page Title="خبر" Language="C#" MasterPageFile="~/ClassicMaster.master" AutoEventWireup="true" CodeBehind="WebForm2.aspx.cs" Inherits="MySite.WebForm2" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:HyperLink ID="lblerroe" runat="server" ForeColor="Red" NavigateUrl="~/Default.aspx"></asp:HyperLink>
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" ShowHeader="False" GridLines="None" Width="100%">
        <Columns>
            <asp:TemplateField>
                <ItemTemplate>
                    <div class="title"><%# Eval("subject") %></div>
                    <%# Eval("mark") %><br />
                    کد خبر: <%# Eval("id") %> | بازدید: <%# Eval("visit") %> | تاریخ: <%# Eval("now") %>
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Button ID="Button1" runat="server" Text="نظرات این خبر" OnClick="Button1_Click" />
</asp:Content>
