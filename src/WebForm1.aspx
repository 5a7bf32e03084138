<%@ Page language="c#" Codebehind="WebForm1.aspx.cs" AutoEventWireup="false" Inherits="fotogor.WebForm1" %>
<html>
	<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>WebForm1</title></head>
	<body>
	</body>
</html>
