<%@ WebHandler Language="C#" CodeBehind="treegrid_data1.ashx.cs" Class="SOLVOTRA.Platform.WebClient.Testing.jeasyui_talbetec_test.treegrid_data1" %>
