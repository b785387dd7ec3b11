<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="BlankTab.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.BlankTab" %>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server"></asp:Content>
