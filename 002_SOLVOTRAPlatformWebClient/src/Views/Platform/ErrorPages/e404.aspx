<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="e404.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.ErrorPages.e404" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>404</title><link rel="stylesheet" type="text/css" href="/Styles/solvotra.css" /></head>
<body>
    <div class="login">
        <h2>404</h2>
        <p>您访问的页面不存在。 The page was not found.</p>
        <p><a href="/MainForm.aspx">返回首页 / Main page</a></p>
    </div>
</body>
</html>
