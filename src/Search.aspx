<%@ Page Title="نتیجه جستجو" Language="C#" MasterPageFile="~/ClassicMaster.master" AutoEventWireup="true" CodeBehind="Search.aspx.cs" Inherits="MySite.WebForm18" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="Label5" runat="server" CssClass="title"></asp:Label>
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" ShowHeader="False" GridLines="None" Width="100%">
        <Columns>
            <asp:TemplateField>
                <ItemTemplate>
                    <div class="box"><a class="title" href='WebForm2.aspx?id=<%# Eval("id") %>'><%# Eval("subject") %></a><br /><%# Eval("mark") %></div>
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:Content>
