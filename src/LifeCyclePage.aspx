<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="LifeCyclePage.aspx.cs" Inherits="LifeCycle.LifeCyclePage" %>

<!DOCTYPE html>
<html>
<head>
    <title>LifeCycle</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Button ID="Button1" runat="server" Text="Post back" OnClick="Button1_Click" OnInit="Button1_Init"
            OnLoad="Button1_Load" OnPreRender="Button1_PreRender" OnUnload="Button1_Unload" OnDisposed="Button1_Disposed" />
    </form>
</body>
</html>
