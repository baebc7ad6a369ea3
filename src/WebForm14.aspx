<%@ Page Title="مطلب" Language="C#" MasterPageFile="~/ClassicMaster.master" AutoEventWireup="true" CodeBehind="WebForm14.aspx.cs" Inherits="MySite.WebForm14" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblmsg" runat="server" ForeColor="Red"></asp:Label>
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" ShowHeader="False" GridLines="None" Width="100%">
        <Columns>
            <asp:TemplateField>
                <ItemTemplate>
                    <%# Eval("note") %><br />
                    بازدید: <%# Eval("visit") %> | تاریخ: <%# Eval("now") %>
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:Content>
