<%@ Page Title="گروه های خبری" Language="C#" MasterPageFile="~/ClassicMaster.master" AutoEventWireup="true" CodeBehind="WebForm17.aspx.cs" Inherits="MySite.WebForm17" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:DataList ID="DataList1" runat="server" Width="100%">
        <ItemTemplate>
            <div class="box">
                <a class="title" href='WebForm2.aspx?id=<%# Eval("id") %>'><%# Eval("subject") %></a><br />
                <%# Eval("mark") %><br />
                بازدید: <%# Eval("visit") %> | تاریخ: <%# Eval("now") %>
            </div>
        </ItemTemplate>
    </asp:DataList>
</asp:Content>
