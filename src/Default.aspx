<%@ Page Title="صفحه اصلی" Language="C#" MasterPageFile="~/ClassicMaster.master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="MySite.WebForm11" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:DataList ID="DataList1" runat="server" Width="100%">
        <ItemTemplate>
            <div class="box">
                <img src='<%# Eval("image") %>' alt="" style="float: left; width: 80px" />
                <a class="title" href='WebForm2.aspx?id=<%# Eval("id") %>'><%# Eval("subject") %></a><br />
                <%# Eval("note") %>...<br />
                بازدید: <%# Eval("visit") %> | تاریخ: <%# Eval("now") %>
            </div>
        </ItemTemplate>
    </asp:DataList>
</asp:Content>
