<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head><title>BRADENO result</title></head>
<body>
<% foreach (string key in Request.QueryString) { %>
<p><%= Server.HtmlEncode(key + ": " + Request.QueryString[key]) %></p>
<% } %>
</body>
</html>
