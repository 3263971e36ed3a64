<%@ Page Language="C#" Inherits="WebApplication1._Default" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Easyclip</title>
</head>
<body>
    <form id="form1" runat="server">
        <a href="JobMonitoring.aspx">Suivi des jobs</a>
    </form>
</body>
</html>
