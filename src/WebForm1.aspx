<%@ Page Title="همه اخبار" Language="C#" MasterPageFile="~/ClassicMaster.master" AutoEventWireup="true" CodeBehind="WebForm1.aspx.cs" Inherits="MySite.WebForm1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:DataList ID="DataList2" runat="server" Width="100%" OnSelectedIndexChanged="DataList2_SelectedIndexChanged">
        <ItemTemplate>
            <div class="box">
                <a class="title" href='WebForm2.aspx?id=<%# Eval("id") %>'><%# Eval("subject") %></a> (<%# Eval("collection") %>)<br />
                <%# Eval("mark") %><br />
                بازدید: <%# Eval("visit") %> | تاریخ: <%# Eval("now") %>
            </div>
        </ItemTemplate>
    </asp:DataList>
</asp:Content>
