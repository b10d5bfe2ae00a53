<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head><title>Error</title></head>
<body><p>The page could not be shown.</p></body>
</html>
